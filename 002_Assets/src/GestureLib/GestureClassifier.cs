using UnityEngine;
using System;
using System.Collections.Generic;

using Frontier.Containers;

namespace GestureLib
{
	public class GestureClassifier
	{
		private const int c_numSamplePoints = 20;
		private const float c_standardSizeX = 960.0f;
		private const float c_standardSizeY = 640.0f;

		private const int c_shapeSampleSize = 5;

		private const float c_maxSearchDist	= 798720.0f;
		private const float c_idealSearchDist	= 292864.0f;

		/* DEBUG */
		public static float t_preProcessTime;
		public static float t_preProcessTime_raw;
		public static float t_classifyTime;

		//===========================================================================================
		/// Preprocesses the input points down to the gesture library standard.
		//======================================================================
		public static GesturePointCollection PreprocessPoints( GesturePointCollection _inputPoints, int _startPointIdx, int _endPointIdx, bool _generateEqualisedPoints, out GesturePointCollection _debugEqualisedPoints )
		{
			long tick = DateTime.Now.Ticks;
			_debugEqualisedPoints = null;

			//----------------------------------
			// Compute the final points
			//----------------------------------
			GesturePointCollection finalPoints = null;
			{
				int pointCount = (_endPointIdx - _startPointIdx) + 1;
				int targetPointCount = c_numSamplePoints;

				//----------------------------------
				// Create a LinkedList from the source points so that we can modify the positions without directly changing the internal shape.
				//----------------------------------
				LinkedList<Vector2> linePath = new LinkedList<Vector2>();
				{
					for ( int idx = _startPointIdx; idx <= _endPointIdx; ++idx )
					{
						linePath.AddLast( _inputPoints[idx] );
					}
				}

				//---------------------------------------
				// Resample the points according to c_numSamplePoints
				//---------------------------------------
				if ( ( pointCount < targetPointCount ) )
				{
					// Build a priority queue, so that we can find out which nodes to split first.
					PriorityQueue<EdgeHeapEntry> nodeHeap = new PriorityQueue<EdgeHeapEntry>( new EdgeHeapEntry.MaxComparer(), targetPointCount );
					for ( LinkedListNode<Vector2> linkedListNode = linePath.First.Next; linkedListNode != null; linkedListNode = linkedListNode.Next )
					{
						nodeHeap.Enqueue( new EdgeHeapEntry( linkedListNode.Previous, linkedListNode ) );
					}

					// Perform splits.
					{
						int splitCount = targetPointCount - pointCount;
						for ( int idx = 0; idx < splitCount; ++idx )
						{
							// Get longest segment
							EdgeHeapEntry entry;
							nodeHeap.Dequeue( out entry );

							// Add point
							entry.AddPoint();

							// Push back onto nodeHeap.
							nodeHeap.Enqueue( entry );
						}
					}

					// Insert points.
					{
						for ( EdgeHeapEntry entry; nodeHeap.Dequeue( out entry ); )
						{
							int addCount = entry.m_numAdditionalPoints;

							if ( addCount > 0 )
							{
								float segmentFraction = 1.0f / ( addCount + 1 );
								Vector2 diffVector = ( entry.m_endNode.Value - entry.m_startNode.Value ) * segmentFraction;

								Vector2 currentPosition = entry.m_endNode.Value - diffVector;

								for ( int addIdx = 0; addIdx < addCount; ++addIdx )
								{
									linePath.AddAfter( entry.m_startNode, currentPosition );
									currentPosition -= diffVector;
								}
							}
						}
					}

				}
				//---------------------------------------
				// We need to remove some points to get to the required amount
				//---------------------------------------
				else if ( ( pointCount > targetPointCount ) )
				{
					//---------------------------------------
					// Build a priority queue, so that we can find out which nodes to remove first.
					//---------------------------------------
					PriorityQueue<EdgeHeapEntry> nodeHeap = new PriorityQueue<EdgeHeapEntry>( new EdgeHeapEntry.MinComparer(), pointCount );
					for ( LinkedListNode<Vector2> linkedListNode = linePath.First.Next; linkedListNode != null; linkedListNode = linkedListNode.Next )
					{
						nodeHeap.Enqueue( new EdgeHeapEntry( linkedListNode.Previous, linkedListNode ) );
					}

					//---------------------------------------
					// Perform removes...
					//---------------------------------------
					int removeCount = pointCount - targetPointCount;
					for ( int idx = 0; idx < removeCount; ++idx )
					{
						EdgeHeapEntry nextMin;

						// The heap could include resampled points, which have effectively moved, so just discard them
						do
						{
							nodeHeap.Dequeue( out nextMin );
						}
						while ( nextMin.m_endNode != nextMin.m_startNode.Next );

						// Check which pair of points it should be removed from.
						LinkedListNode<Vector2> node = nextMin.m_startNode;
						LinkedListNode<Vector2> nextNode = nextMin.m_endNode;

						float distA = ( node.Previous != null ) ? ( node.Value - node.Previous.Value ).sqrMagnitude : float.MaxValue;
						float distB = ( nextNode.Next != null ) ? ( nextNode.Next.Value - nextNode.Value ).sqrMagnitude : float.MaxValue;

						// Pick the one that preserves the line the best...
						if ( distA < distB )
						{
							nextMin.m_startNode = node.Previous;
							linePath.Remove( node );
						}
						else
						{
							nextMin.m_endNode = nextNode.Next;
							linePath.Remove( nextNode );
						}

						// Push it back onto the heap still with the updated start/end node.
						nextMin = new EdgeHeapEntry( nextMin.m_startNode, nextMin.m_endNode );
						nodeHeap.Enqueue( nextMin );
					}
				}

				//---------------------------------------
				// Save out the equalised points if we want them in the debug container
				//---------------------------------------
				if ( _generateEqualisedPoints )
				{
					_debugEqualisedPoints = new GesturePointCollection( c_numSamplePoints );
					_debugEqualisedPoints.AddRange( linePath );
				}

				//----------------------------------
				// Put into standard size
				//----------------------------------
				ScalePointCollection( linePath );

				//----------------------------------
				// Add the new points into a gesture container, which we can return back
				//----------------------------------
				finalPoints = new GesturePointCollection( c_numSamplePoints );
				finalPoints.AddRange( linePath );
			}

			//----------------------------------
			// Record the timings and return the points.
			//----------------------------------
			t_preProcessTime_raw = (float)( DateTime.Now.Ticks - tick );
			t_preProcessTime = t_preProcessTime_raw / 1e4f;

			return finalPoints;
		}

		//===========================================================================================
		//	Classifies the input shape and returns the relevant gesture.
		//=============================
		public static bool Classify( out Gesture _outGesture, out Gesture _outPossibleGesture, Gesture.Shape _inputShape, float _holdTime, GestureSet _gestureSet )
		{
			long classifyStartTick = DateTime.Now.Ticks;

			// Get the total number of shapes in the set
			int totalShapes = 0;
			foreach ( Gesture gesture in _gestureSet.Gestures )
			{
				totalShapes += gesture.Shapes.Count;
			}

			// Create the result queues, ordered by smallest distance
			PriorityQueue<ShapeResult> prioritisedShapeResults	= new PriorityQueue<ShapeResult>( new ShapeResult.MinDistanceComparer(), totalShapes );
			PriorityQueue<ShapeResult> secondaryShapeResults	= new PriorityQueue<ShapeResult>( new ShapeResult.MinDistanceComparer(), totalShapes );

			// Iterate through the gesture set
			foreach ( Gesture gesture in _gestureSet.Gestures )
			{
				//-------------- HOLD TIME CHECK

				// Hold time may be 0 for gestures that might register instantly when they're a strong match candidate.
				if ( ( _holdTime > gesture.MinHoldTime ) || ( gesture.MinHoldTime == 0 ) )
				{
					// Compare the current gesture shape against the shapes in the set
					foreach ( Gesture.Shape shape in gesture.Shapes )
					{
						//-------------- DISTANCE CALCULATION
						float measuredDistance = CalculateDistance( _inputShape, gesture, shape );

						if ( measuredDistance < c_idealSearchDist )
						{
							prioritisedShapeResults.Enqueue( new ShapeResult( gesture, shape, measuredDistance ) );
						}
						else if ( measuredDistance < c_maxSearchDist )
						{
							secondaryShapeResults.Enqueue( new ShapeResult( gesture, shape, measuredDistance ) );
						}
					}
				}
			}

			// Pull out the shapes we want
			ShapeResult[] sampleShapes	= new ShapeResult[c_shapeSampleSize];
			int shapeCount				= 0;

			// Get values from prioritised...
			{
				for ( ShapeResult shapeResult; ( shapeCount < c_shapeSampleSize ) && prioritisedShapeResults.Dequeue( out shapeResult ); )
				{
					sampleShapes[shapeCount++] = shapeResult;
				}
			}

			// If the prioritised shape queue is out, add the remaining of the sample space from the secondary results.
			bool searchFailed = ( shapeCount == 0 );
			if ( searchFailed )
			{
				for ( ShapeResult shapeResult; ( shapeCount < c_shapeSampleSize ) && secondaryShapeResults.Dequeue( out shapeResult ); )
				{
					sampleShapes[shapeCount++] = shapeResult;
				}
			}

			//----------------------- Count up the gestures and throw out the weakest matches ------------------------
			Gesture mostMatchingGesture = null;
			if ( shapeCount > 0 )
			{
				// Get a dictionary of the count instances of each 'winner', choosing the largest count at the end
				float weakestDistance = sampleShapes[shapeCount - 1].m_distance;
				Dictionary<Gesture, GestureCount> gestureCountMap = new Dictionary<Gesture, GestureCount>();

				float maxCount = 0;
				for ( int idx = 0; idx < shapeCount; ++idx )
				{
					// Current gesture and its entry
					Gesture currentGesture			= sampleShapes[idx].m_gesture;
					GestureCount gestureCountEntry;

					float currentCount;

					// Need to value distance more significantly than direct consensus count...
					float effectiveCount = weakestDistance / sampleShapes[idx].m_distance;

					if ( gestureCountMap.TryGetValue( currentGesture, out gestureCountEntry ) )
					{
						currentCount = ( gestureCountEntry.m_count += effectiveCount );
					}
					else
					{
						currentCount = effectiveCount;
						gestureCountMap[currentGesture] = new GestureCount( effectiveCount );
					}

					// Check if we should consider it the winner, I.E, we've got a larger matching count.
					if ( currentCount > maxCount )
					{
						mostMatchingGesture = currentGesture;
						maxCount = currentCount;
					}
				}
			}

			t_classifyTime = ( DateTime.Now.Ticks - classifyStartTick ) / 1e4f;

			// Return the result
			{
				if ( searchFailed )
				{
					_outGesture = null;
					_outPossibleGesture = mostMatchingGesture;
				}
				else
				{
					_outGesture = mostMatchingGesture;
					_outPossibleGesture = null;
				}

				return _outGesture != null;
			}
		}

		//===========================================================================================
		private static void ScalePointCollection( LinkedList<Vector2> _points )
		{
			// Scale point collection
			Vector2 boundsMin		= new Vector2( float.MaxValue, float.MaxValue );
			Vector2 boundsMax		= new Vector2( float.MinValue, float.MinValue );
			int		pointCount		= 0;
			foreach ( Vector2 point in _points )
			{
				// Find the bounds first, for scaling.
				boundsMin = Vector2.Min( boundsMin, point );
				boundsMax = Vector2.Max( boundsMax, point );
				++pointCount;
			}

			Vector2 boundsCentre = ( boundsMin + boundsMax ) * 0.5f;

			// Better scale the whole thing by a constant factor to preserve aspect ratio.
			float scaleX = c_standardSizeX / ( boundsMax.x - boundsMin.x );
			float scaleY = c_standardSizeY / ( boundsMax.y - boundsMin.y );

			float minScale = Math.Min( scaleX, scaleY );

			for ( LinkedListNode<Vector2> linkedListNode = _points.First; linkedListNode != null; linkedListNode = linkedListNode.Next )
			{
				Vector2 position = linkedListNode.Value - boundsCentre;

				// Alter the actual linked list value
				linkedListNode.Value = new Vector2( position.x * minScale, position.y * minScale );
			}
		}

		//==========================================
		//	Function calculates the distance between the input and gesture point collection simultaneously.
		//	NOTE: Precondition is that both sets are the same number of points and rotation aligned!
		//=============================================
		private static float AccumulateDistances( GesturePointCollection _inputPoints, GesturePointCollection _gesturePoints, int _firstGesturePointIdx, bool _searchForward )
		{
			int pointCount = _gesturePoints.Count;
			int inputIdx = -1;

			float dist = 0.0f;
			if ( _searchForward )
			{
				for ( int gestureIdx = _firstGesturePointIdx; gestureIdx < pointCount; ++gestureIdx )
				{
					dist += ( _inputPoints[++inputIdx] - _gesturePoints[gestureIdx] ).sqrMagnitude;
				}

				for ( int gestureIdx = 0; gestureIdx < _firstGesturePointIdx; ++gestureIdx )
				{
					dist += ( _inputPoints[++inputIdx] - _gesturePoints[gestureIdx] ).sqrMagnitude;
				}
			}
			else
			{
				for ( int gestureIdx = _firstGesturePointIdx; gestureIdx >= 0; --gestureIdx )
				{
					dist += ( _inputPoints[++inputIdx] - _gesturePoints[gestureIdx] ).sqrMagnitude;
				}

				pointCount -= 1;
				for ( int gestureIdx = pointCount; gestureIdx > _firstGesturePointIdx; --gestureIdx )
				{
					dist += ( _inputPoints[++inputIdx] - _gesturePoints[gestureIdx] ).sqrMagnitude;
				}
			}

			return dist;
		}

		//==========================================
		//	Function returns the index of the nearest point to the target position.
		//=============================================
		private static int FindNearestPoint( Vector2 _pos, GesturePointCollection _points )
		{
			float  dist		= float.MaxValue;
			int    retIdx	= -1;
			int    count	= _points.Count;

			for ( int idx = 0; idx < count; ++idx )
			{
				float currentDist = (_pos - _points[idx]).sqrMagnitude;
				if ( currentDist < dist )
				{
					dist = currentDist;
					retIdx = idx;
				}
			}

			return retIdx;
		}

		//===========================================================================================
		//	Calculates the summed squared distance between the input and gesture shape points,
		//	starting from the first point
		//====================================
		private static float CalculateDistance( Gesture.Shape _inputShape, Gesture _gesture, Gesture.Shape _gestureShape )
		{
			int point0Count = _inputShape.Points.Count;

			int startIdx = 0;

			float dist = AccumulateDistances( _inputShape.Points, _gestureShape.Points, startIdx, true );

			return dist;
		}

		//===========================================================================================
		//	Structure for a comparer of GestureResults, for sorting the final set
		//===========================================
		private struct ShapeResult
		{
			public ShapeResult( Gesture _gesture, Gesture.Shape _shape, float _distance )
			{
				m_gesture	= _gesture;
				m_shape		= _shape;
				m_distance	= _distance;
			}

			public Gesture m_gesture;
			public Gesture.Shape m_shape;
			public float m_distance;

			public class MinDistanceComparer : Comparer<ShapeResult>
			{
				public override int Compare( ShapeResult _a, ShapeResult _b ) { return ( _a.m_distance < _b.m_distance ) ? -1 : ( _a.m_distance == _b.m_distance ) ? 0 : 1; }
			}
		}

		//===========================================================================================
		//	Gesture count class used for counting up which matched result is more relative
		//================================
		private class GestureCount
		{
			public GestureCount( float _c ) { m_count = _c; }

			public float m_count;
		}

		//===========================================================================================
		//	Data structure for heap entry
		//================================
		private struct EdgeHeapEntry
		{
			public EdgeHeapEntry( LinkedListNode<Vector2> _startNode, LinkedListNode<Vector2> _endNode )
			{
				m_startNode				= _startNode;
				m_endNode				= _endNode;
				m_lengthSq				= ( _endNode.Value - _startNode.Value ).sqrMagnitude;
				m_segmentLengthSq		= m_lengthSq; // Because this is just initialisation
				m_numAdditionalPoints	= 0;
			}

			public void AddPoint()
			{
				++m_numAdditionalPoints;
				m_segmentLengthSq = m_lengthSq / ( m_numAdditionalPoints + 1 );
			}

			public LinkedListNode<Vector2>	m_startNode;
			public LinkedListNode<Vector2>	m_endNode;
			public float					m_lengthSq;			// Length currently
			public float					m_segmentLengthSq;	// The length of the segments it splits into if we add this many additional points
			public int						m_numAdditionalPoints;

			public class MinComparer : Comparer<EdgeHeapEntry> { public override int Compare( EdgeHeapEntry _a, EdgeHeapEntry _b ) { return ( _a.m_segmentLengthSq < _b.m_segmentLengthSq ) ? -1 : ( _a.m_segmentLengthSq == _b.m_segmentLengthSq ) ? 0 : 1; } }
			public class MaxComparer : Comparer<EdgeHeapEntry> { public override int Compare( EdgeHeapEntry _a, EdgeHeapEntry _b ) { return ( _a.m_segmentLengthSq > _b.m_segmentLengthSq ) ? -1 : ( _a.m_segmentLengthSq == _b.m_segmentLengthSq ) ? 0 : 1; } }
		}
	}
}
