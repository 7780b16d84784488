/*
 * Gesture, a named list of shapes with a minimum hold time, reads and writes itself as XML with a
 * Gesture root, name and minHoldInSeconds attributes, Shape children and Point grandchildren.
 * Shape keeps three point sets: the resampled, scaled points used for matching, the raw source
 * points that are written back to XML, and optional simplified corner points for debug drawing.
 * Shape.Builder receives raw positions one at a time through AddPoint and keeps only those where
 * the path turns by more than 20 degrees. Its CreateShape hands those corners to
 * GestureClassifier.PreprocessPoints. Loading runs Create, CreateFromXml, Shape.CreateFromXml and
 * then the Builder, so shapes read from file pass through the same simplification as live input.
 */
using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Globalization;
using System.Collections.Generic;

namespace GestureLib
{
	//======================================================================================================================
	/////	GESTURE //////////////////////
	//======================================================================================================================
	public class Gesture
	{
		public class ShapeCollection : List<Shape> { }

		private string m_name;
		/// <summary>
		/// Each shape is one alternative form of the gesture; Classify compares an input against
		/// every shape of every eligible gesture.
		/// </summary>
		private ShapeCollection m_shapes;
		/// <summary>
		/// In seconds; GestureClassifier.Classify only considers this gesture when the hold time
		/// passed to it exceeds this value, or when this value is exactly 0.
		/// </summary>
		private float m_minHoldTime;

		public const string c_xml_elementName_gesture = "Gesture";
		public const string c_xml_attrName_gesture_name = "name";
		public const string c_xml_attrName_gesture_type = "type";
		public const string c_xml_attrName_gesture_minHoldInSeconds = "minHoldInSeconds";
		public const string c_xml_elementName_shape = "Shape";

		//===========================================================================================
		public Gesture( string _name, float _minHoldTime )
		{
			m_name = _name;
			m_shapes = new ShapeCollection();
			m_minHoldTime = _minHoldTime;
		}

		//===========================================================================================
		public Gesture() : this( string.Empty, 0f ) { }

		//===========================================================================================
		public void AddShape( Shape _shape ) { m_shapes.Add( _shape ); }

		//===========================================================================================
		public void DeleteShape( Shape _shape )
		{
			// Shape does not override Equals, so matching is by reference; a shape not in the list
			// leaves it unchanged.
			m_shapes.Remove( _shape );
		}

		//===========================================================================================
		public void DrawDebug( IGestureDebugRenderer _renderer )
		{
			foreach ( Shape shape in m_shapes )
			{
				shape.DrawDebug( _renderer );
			}
		}

		//===========================================================================================
		public ShapeCollection Shapes	{ get { return m_shapes; } }
		public string Name				{ get { return m_name; } }
		public float MinHoldTime		{ get { return m_minHoldTime; } }

		//===========================================================================================
		public void OutputToDebugConsole()
		{
			StringBuilder builder = new StringBuilder();

			// Two-space indentation, with newlines replaced by a single "\n" so the resulting
			// string splits on that one character.
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = Encoding.UTF8;
			settings.Indent = true;
			settings.IndentChars = "  ";
			settings.NewLineChars = "\n";
			settings.NewLineHandling = NewLineHandling.Replace;

			using ( XmlWriter writer = XmlWriter.Create( builder, settings ) )
			{
				WriteXml( writer );
			}

			string xml = builder.ToString();

			int startIdx = 0;
			int xmlLength = xml.Length;
			while ( startIdx < xmlLength )
			{
				int endIdx = xml.IndexOf( '\n', startIdx );
				endIdx = ( endIdx >= 0 ) ? endIdx : xmlLength;
				startIdx = endIdx + 1;
			}
		}

		//===========================================================================================
		public void WriteXml( XmlWriter _writer )
		{
			// Writes a complete document including the XML declaration, so the writer must not
			// already hold content; only each shape's raw source points are saved, not the
			// preprocessed ones.
			_writer.WriteStartDocument();

			// Write the Gesture start element
			_writer.WriteStartElement( c_xml_elementName_gesture );

			_writer.WriteAttributeString( c_xml_attrName_gesture_name, Name );
			// Invariant culture keeps a decimal point regardless of device locale, matching the
			// invariant parse in CreateFromXml.
			_writer.WriteAttributeString( c_xml_attrName_gesture_minHoldInSeconds, m_minHoldTime.ToString( CultureInfo.InvariantCulture ) );

			// Write out all shapes
			foreach ( Shape shape in m_shapes )
			{
				// The Shape element is opened and closed here, so Shape.WriteXml only emits the
				// Point children.
				_writer.WriteStartElement( c_xml_elementName_shape );
				shape.WriteXml( _writer );
				_writer.WriteEndElement(); // c_xml_elementName_shape
			}

			_writer.WriteEndElement(); // Gesture
			_writer.WriteEndDocument();
		}

		//===========================================================================================
		public static Gesture CreateFromXml( XmlReader _reader, bool _generateDebugData )
		{
			// Move to the xml contents
			bool success = false;
			// MoveToContent skips the declaration, whitespace and comments; malformed XML throws
			// here and is turned into a null result.
			try
			{
				success = ( _reader.MoveToContent() == XmlNodeType.Element );
			}
			catch ( Exception )
			{
				return null;
			}

			// Sanity check that it's a gesture xml file
			Gesture createdGesture = null;
			// The root element name is matched ignoring case, but the attribute names below are
			// matched exactly.
			if ( success && _reader.Name.Equals( c_xml_elementName_gesture, StringComparison.CurrentCultureIgnoreCase ) )
			{
				string gestureName = null;
				float gestureMinHoldTime = 0f;

				// Read all the gesture attributes
				for ( bool hasAttribute = _reader.MoveToFirstAttribute(); hasAttribute; hasAttribute = _reader.MoveToNextAttribute() )
				{
					string name = _reader.Name;
					switch ( name )
					{
						case c_xml_attrName_gesture_name:
							{
								gestureName	= _reader.Value;	
							}
							break;

						case c_xml_attrName_gesture_minHoldInSeconds:
							{
								// An unparsable value makes TryParse yield 0, so the gesture then
								// counts as having no hold requirement.
								float.TryParse( _reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out gestureMinHoldTime );
							}
							break;
					}
				}

				// Create the gesture object
				if ( gestureName != null )
				{
					// Without a name attribute no gesture is created and null is returned; an
					// empty name is still accepted.
					createdGesture = new Gesture( gestureName, gestureMinHoldTime );

					// The attribute loop left the reader on the last attribute; returning to the
					// element lets ReadToDescendant find the Shape children.
					_reader.MoveToElement();

					// Read through the shapes we've got.
					if ( _reader.ReadToDescendant( c_xml_elementName_shape ) )
					{
						do
						{
							// Shapes with no Point children, or too few points after
							// simplification, come back null and are dropped, so a gesture can
							// load with no shapes.
							Shape shape = Shape.CreateFromXml( _reader, _generateDebugData );
							if ( shape != null )
							{
								createdGesture.AddShape( shape );
							}
						
						} while ( _reader.ReadToNextSibling( c_xml_elementName_shape ) );
					}
				}
			}

			return createdGesture;
		}

		//===========================================================================================
		public static Gesture Create( string _path, bool _validateXML, bool _generateDebugData )
		{
			// The reader is disposed once parsing ends; a null reader from OpenFileAsXmlReader
			// gives a null gesture.
			using ( XmlReader reader = XmlFileUtils.OpenFileAsXmlReader( _path, _validateXML ) )
			{
				if ( reader == null )
					return null;

				return CreateFromXml( reader, _generateDebugData );
			}
		}

		//======================================================================================================================
		/////	SHAPE //////////////////////
		//======================================================================================================================
		//===========================================================================================
		public class Shape
		{
			private const string c_xml_elementName_point = "Point";
			private const string c_xml_attrName_point_x = "x";
			private const string c_xml_attrName_point_y = "y";

			/// <summary>
			/// Resampled and scaled points that GestureClassifier compares; Builder.CreateShape
			/// replaces this list outright.
			/// </summary>
			private GesturePointCollection m_points;
			/// <summary>
			/// Raw positions as given to the builder; these are what WriteXml saves.
			/// </summary>
			private GesturePointCollection m_sourcePoints;
			/// <summary>
			/// Stays null unless the builder was asked for simplified points, hence the check in
			/// DrawDebug.
			/// </summary>
			private GesturePointCollection m_simplifiedPoints;

			//===========================================================================================
			public Shape()
			{
				m_points = new GesturePointCollection();
				m_sourcePoints = new GesturePointCollection();
			}

			//===========================================================================================
			public GesturePointCollection Points { get { return m_points; } }
			public GesturePointCollection SimplifiedPoints { get { return m_simplifiedPoints; } }
			public GesturePointCollection SourcePoints { get { return m_sourcePoints; } }

			//===========================================================================================
			public void DrawDebug( IGestureDebugRenderer _renderer )
			{
				// Draw visualisation
				_renderer.DrawPointCollection( m_sourcePoints, GestureDebugColour.Magenta, GestureDebugColour.Blue );

				if ( m_simplifiedPoints != null )
					_renderer.DrawPointCollection( m_simplifiedPoints, GestureDebugColour.Black, GestureDebugColour.Red );
			}

			//===========================================================================================
			public void WriteXml( XmlWriter _writer )
			{
				// Write each point
				foreach ( Vector2 point in m_sourcePoints )
				{
					_writer.WriteStartElement( c_xml_elementName_point );

					_writer.WriteAttributeString( c_xml_attrName_point_x, point.x.ToString( CultureInfo.InvariantCulture ) );
					_writer.WriteAttributeString( c_xml_attrName_point_y, point.y.ToString( CultureInfo.InvariantCulture ) );

					_writer.WriteEndElement();
				}
			}

			//===========================================================================================
			public static Shape CreateFromXml( XmlReader _reader, bool _generateDebugData )
			{
				Shape createdShape = null;

				// parse the points
				if ( _reader.ReadToDescendant( c_xml_elementName_point ) )
				{
					// Every Point of this Shape is fed through a Builder, so the file holds raw
					// points and the matching form is rebuilt on each load.
					Builder shapeBuilder = new Builder();

					do
					{
						if ( _reader.MoveToFirstAttribute() )
						{
							// A missing attribute leaves these sentinels in place, while a present
							// but unparsable one becomes 0 through TryParse.
							float x = float.MaxValue;
							float y = float.MinValue;

							do
							{
								string name = _reader.Name;
								switch ( name )
								{
									case c_xml_attrName_point_x:
										{
											float.TryParse( _reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out x );
										}
										break;

									case c_xml_attrName_point_y:
										{
											float.TryParse( _reader.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out y );
										}
										break;
								}
							} while( _reader.MoveToNextAttribute() );

							shapeBuilder.AddPoint( new Vector2( x, y ) );
							// Back on the element so ReadToNextSibling can reach the next Point; a
							// Point with no attributes is skipped entirely.
							_reader.MoveToElement();
						}

					} while ( _reader.ReadToNextSibling( c_xml_elementName_point ) );

					// The one debug flag drives both keeping the simplified points and requesting
					// equalised points.
					createdShape = shapeBuilder.CreateShape( _generateDebugData, _generateDebugData );
				}

				return createdShape;
			}

			//======================================================================================================================
			/////	SHAPE.BUILDER //////////////////////
			//======================================================================================================================
			//===========================================================================================
			public class Builder
			{
				/// <summary>
				/// Initial capacity for the source points; the simplified list starts at half of
				/// it.
				/// </summary>
				private const int c_typicalGestureSize = 128;
				private const float c_angleTolerance = 20.0f;		// In degrees
				private const float c_minEdgeLength = 10.0f;			// In pixels
				/// <summary>
				/// Used instead of c_minEdgeLength while only the start point is kept, so jitter
				/// near the start cannot create a corner.
				/// </summary>
				private const float c_minInitialEdgeLength = 40.0f;	// In pixels

				public Vector2 UnfilteredPosition;

				private GesturePointCollection m_points;
				private GesturePointCollection m_simplifiedPoints;

				// Index of the next edge end in the source points list
				private int m_lastSourceEdgeEndIdx;
				private int m_nextSourceEdgeEndIdx;

				//===========================================================================================
				public Builder()
				{
					m_points = new GesturePointCollection( c_typicalGestureSize );
					m_simplifiedPoints = new GesturePointCollection( c_typicalGestureSize / 2 );

					m_lastSourceEdgeEndIdx = -1;
					m_nextSourceEdgeEndIdx = -1;

					m_lastSourceEdgeEndIdx = -1;
					m_nextSourceEdgeEndIdx = -1;
				}
				/// <summary>
				/// cos(20°) is about 0.94; a dot product of unit directions below this means the
				/// path turned by more than 20 degrees.
				/// </summary>
				static readonly float c_minEdgeAngleCos = Mathf.Cos( c_angleTolerance * Mathf.Deg2Rad );

				//===========================================================================================
				public GesturePointCollection SimplifiedPoints	{ get { return m_simplifiedPoints; } }
				public GesturePointCollection SourcePoints		{ get { return m_points; } }
				public Vector2 StartPosition					{ get { return m_points[0]; } }
				public Vector2 EndPosition						{ get { return m_points[m_points.Count - 1]; } }

				//===========================================================================================
				public void AddPoint( Vector2 _touchPos )
				{
					m_points.Add( _touchPos );

					if ( m_simplifiedPoints.Count == 0 )
					{
						// The first position is always kept as the start of the simplified path.
						m_simplifiedPoints.Add( _touchPos );

						// Store the index a minimum distance down the shape away.
						m_lastSourceEdgeEndIdx = 1;
						// Candidate indices start past the first point; the loops below only read
						// them while they are below the source count.
						m_nextSourceEdgeEndIdx = 2;
					}
					else
					{
						int sourcePointCount = m_points.Count;
						// Squared thresholds: 1600 (40 px) from the start point, 100 (10 px) from
						// any later corner.
						int simplifiedPointCount = m_simplifiedPoints.Count;

						// Min squared distance
						float minSqrEdgeLength = ( simplifiedPointCount == 1 ) ? ( c_minInitialEdgeLength * c_minInitialEdgeLength ) : ( c_minEdgeLength * c_minEdgeLength );

						// Get current edge start pos
						Vector2 lastSimplifiedEndPos = m_simplifiedPoints[simplifiedPointCount - 1];

						// Move forward until we're a minimum distance away from the current edge start.
						while ( ( m_lastSourceEdgeEndIdx < sourcePointCount ) && ( (m_points[m_lastSourceEdgeEndIdx] - lastSimplifiedEndPos).sqrMagnitude < minSqrEdgeLength ) )
						{
							// Skips source points still too close to the last corner; if all are
							// too close, nothing more happens until more points arrive.
							m_lastSourceEdgeEndIdx++;
						}

						// The next index is raised to at least one past the candidate but never
						// moved back, so points examined on earlier calls are not rescanned.
						if ( m_lastSourceEdgeEndIdx < sourcePointCount )
						{
							// Loop until we've got a point to use.
							m_nextSourceEdgeEndIdx = Math.Max( m_nextSourceEdgeEndIdx, m_lastSourceEdgeEndIdx + 1 );
							while ( m_nextSourceEdgeEndIdx < sourcePointCount )
							{
								// Start at the last point that didn't pass, and move down the line until we're a minimum distance away from it
								Vector2 prevCandidatePos = m_points[m_lastSourceEdgeEndIdx];
								// The outgoing direction is measured to the first point at least
								// 10 px past the candidate, so tiny wobbles do not produce false
								// angles.
								while ( ( m_nextSourceEdgeEndIdx < sourcePointCount ) && ( ( m_points[m_nextSourceEdgeEndIdx] - prevCandidatePos ).sqrMagnitude < c_minEdgeLength * c_minEdgeLength ) )
								{
									m_nextSourceEdgeEndIdx++;
								}

								if ( m_nextSourceEdgeEndIdx < sourcePointCount )
								{
									Vector2 nextSimplifiedEndPos = m_points[m_nextSourceEdgeEndIdx];

									// Angle check
									Vector2 vectorA = ( prevCandidatePos - lastSimplifiedEndPos ).normalized;
									// Example: incoming direction (1,0) and outgoing (0,1) give a
									// dot of 0, below 0.94, so the candidate becomes a corner; a
									// straight continuation gives 1 and is passed over.
									Vector2 vectorB = ( nextSimplifiedEndPos - prevCandidatePos ).normalized;

									float dot = Vector2.Dot( vectorA, vectorB );

									if ( dot < c_minEdgeAngleCos )
									{
										m_simplifiedPoints.Add( prevCandidatePos );

										// After the increments below, the candidate index lands on
										// the old next index and the next index moves one past it,
										// so measuring restarts from the new corner.
										m_lastSourceEdgeEndIdx = m_nextSourceEdgeEndIdx - 1;

										// prepare for next iteration.
										simplifiedPointCount = m_simplifiedPoints.Count;
										lastSimplifiedEndPos = m_simplifiedPoints[simplifiedPointCount - 1];
									}

									// Bump up the min/max points
									m_lastSourceEdgeEndIdx++;
									// Without a corner both indices slide forward by one, testing
									// the following source point as the candidate.
									m_nextSourceEdgeEndIdx++;
								}
							}
						}
					}
				}

				//===========================================================================================
				public Shape CreateShape( int _simplifiedStartIdx, int _simplifiedEndIdx, bool _generateSimplifiedPoints, bool _generateEqualisedPoints )
				{
					Shape createdShape = null;

					// Get the number of points to choose from...
					int numSimplifiedPoints = (_simplifiedEndIdx - _simplifiedStartIdx) + 1;

					// See if we need to append the end of the gesture onto a decent distance from the last simplified point
					// - This will prevent taps being messed up, as we don't want to add a simplified point in this case.
					bool removeLastPoint = false;
					// The raw end point is only considered when the range ends at the last corner,
					// since the rest of the stroke lies beyond it.
					if ( ( numSimplifiedPoints > 0 ) && ( _simplifiedEndIdx == m_simplifiedPoints.Count - 1 ) )
					{
						// 100 (10 px) with several corners, 1600 (40 px) with just one, so a tap
						// that drifts under 40 px stays a single point and yields no shape.
						float lowestSqrDist = ( numSimplifiedPoints > 1 ) ? ( c_minEdgeLength * c_minEdgeLength ) : ( c_minEdgeLength * c_minEdgeLength * 16.0f );

						// The distance is measured from the range's first corner to the last raw
						// position.
						if ( ( m_simplifiedPoints[_simplifiedStartIdx] - m_points[m_points.Count - 1] ).sqrMagnitude > lowestSqrDist )
						{
							removeLastPoint = true;
							// The append is temporary and undone below, so later AddPoint calls
							// see the corner list unchanged.
							m_simplifiedPoints.Add( m_points[m_points.Count - 1] );

							// Update stuff
							numSimplifiedPoints++;
							_simplifiedEndIdx++;
						}
					}

					// Fewer than three points, counting any appended end point, give a null shape.
					if ( numSimplifiedPoints > 2 )
					{
						GesturePointCollection debugEqualisedPoints = null;
						GesturePointCollection finalPoints = GestureClassifier.PreprocessPoints( m_simplifiedPoints, _simplifiedStartIdx, _simplifiedEndIdx, _generateEqualisedPoints, out debugEqualisedPoints );

						if ( finalPoints != null )
						{
							// Create final shape
							createdShape = new Shape();
							createdShape.m_points = finalPoints;
							// Source and simplified lists are copied, so the builder can keep
							// adding points without altering this shape.
							createdShape.m_sourcePoints = new GesturePointCollection( m_points );

							if ( _generateSimplifiedPoints )
								createdShape.m_simplifiedPoints = new GesturePointCollection( m_simplifiedPoints );
						}
					}

					if ( removeLastPoint )
						m_simplifiedPoints.RemoveAt( m_simplifiedPoints.Count - 1 );

					return createdShape;
				}

				//===========================================================================================
				public Shape CreateShape( bool _generateSimplifiedPoints, bool _generateEqualisedPoints )
				{
					// Covers the whole corner list; with no points this gives the range 0 to -1, a
					// count of 0, and a null result.
					return CreateShape( 0, m_simplifiedPoints.Count - 1, _generateSimplifiedPoints, _generateEqualisedPoints );
				}

				public GesturePointCollection Points { get { return m_points;}}
			}
		}
	}
}
