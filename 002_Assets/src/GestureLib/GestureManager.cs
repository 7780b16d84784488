using UnityEngine;
using System.Collections.Generic;
using System;
using System.Diagnostics;

namespace GestureLib
{
	/// ////////////////////////////////////////////////////////////
	/// <summary>Detector for touch gestures on the screen. Uses
	/// recordings imported by the GestureRecordingImporter, and 
	/// thereafter processes input using the GestureClassifier.
	/// 
	/// Allows a client to register a delegate to be informed about
	/// updates to gestures on the screen
	/// </summary>
	public class GestureSystem
	{
		internal const int c_maxActiveTouches = 11;

		internal const float c_maxTouchLength          = 30.0f;
		internal const float c_minInitialSwipeLength   = 100.0f;
 		internal const float c_swipeMinInflectionAngle = 165.0f;

		internal const float c_maxCircleEdgeAngle      = 80.0f;
		


		/// ////////////////////////////////////////////////////////////
		/// <summary>Informs the delegate about the current touches 
		/// active on the screen.
		/// </summary>
		public delegate void NewGestureHandler(List<GestureState> _newGestures);


		/// ////////////////////////////////////////////////////////////
		/// <summary>Manages state about touches on the screen, and informs the
		/// user about these touches, by calling their GestureChanging and 
		/// GestureChanged functions. Note that pausing the app is also kept track
		/// of to prevent issues arising from touches not finishing due to pausing
		/// the app.
		/// </summary>
		public GestureSystem()
		{
			m_timeStamp = 0;
			m_touchProcessors = new TouchProcessor[c_maxActiveTouches];
			
			m_touchCount = 0;
			m_newGestureHandlers = new List<NewGestureHandler>();


			m_baseTickCount = System.DateTime.Now.Ticks;
			m_newGestureStates = new List<GestureState>(c_maxActiveTouches);
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Add a delegate to be informed about new touch input
		/// </summary>
		public void AddNewGestureHandler(NewGestureHandler _handler)
		{
			m_newGestureHandlers.Add(_handler);
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Explicitly remove a touch input delegate from the
		/// collection of delegates.
		/// </summary>
		public void RemoveNewGestureHandler(NewGestureHandler _handler)
		{
			m_newGestureHandlers.Remove(_handler);
		}

		/// ////////////////////////////////////////////////////////////
		/// <summary>Clear delegates to be informed about new touch
		/// input.
		/// </summary>
		public void ClearInputHandlers()
		{
			m_newGestureHandlers.Clear();
		}




		/// ////////////////////////////////////////////////////////////
		/// <summary>Information about the recorded gestures.
		/// 
		/// At present, this can be specified by assigning the "System.Array"
		/// returned by 'GestureXmlReader.Read' to this field, which most
		/// recently contains information about the gestures available for
		///	gesture recognition.
		/// </summary>
		public GestureSet GestureSet
		{
			get { return m_gestureSet; }
			set { m_gestureSet = value; }
		}
		private GestureSet m_gestureSet = new GestureSet();

		
		
		// ///////////////////////////////////////////////////////
		/// <summary>
		/// Advance the gesture system.
		/// Processes the inputs over the current frame, translating the input pressure points into
		/// velocities and unrecognised continuous gestures, which it issues to the assigned delegate.
		/// </summary>
		/// 
		public void Advance()
		{
			++m_timeStamp;
			
			int timeNow = (int)((System.DateTime.Now.Ticks - m_baseTickCount) / 10000);
			
			if (Input.touchCount > 0)
			{
				Touch[] touches = Input.touches;

				for (int i = 0, iend = touches.Length; i < iend; ++i)
				{
					Touch touch = touches[i];
					if(touch.phase == TouchPhase.Ended)
					{
						continue;
					}

					int touchID = touch.fingerId;
					Vector2 touchPos = touch.position;
					touchPos.y = Screen.height - touchPos.y;


					ProcessTouch(touchID, touchPos, timeNow, ref m_newGestureStates);
				}
			}
			else if (Input.GetMouseButton(0))
			{
				Vector2 touchPos = Input.mousePosition;
				touchPos.y = Screen.height - touchPos.y;

				ProcessTouch(0, touchPos, timeNow, ref m_newGestureStates);
			}
			
			
			// process touches           
			if(m_touchCount > 0)
			{
				for (int i = 0, iend = m_touchProcessors.Length; i < iend; ++i)
				{
					TouchProcessor processor = m_touchProcessors[i];
					if(processor == null)
					{
						continue;
					}
					else if(processor.TimeStamp != m_timeStamp)
					{
						processor.SetCompleted();
						
						// handle completed 
						if(processor.Type == GestureState.Types.Gesture)
						{		
							processor.UpdateGesture(m_gestureSet, false);
						}

						// for the gesture recording playback script
						if (processor.TouchDuration < 0.25)
						{
							GUIEngine.GUICrawlerScriptRecorder.Instance.AddTap(processor.Builder.EndPosition);
						}
						
						m_touchProcessors[i] = null; 
						--m_touchCount;
					}
				}
			}
			

			// issue recognised gestures/unrecognised inputs
			for(int i = 0, iend = m_newGestureHandlers.Count; i < iend; ++i)
			{
				NewGestureHandler handler = m_newGestureHandlers[i];
				
				handler(m_newGestureStates);
				
				// remove all the captured gestures from the list
				int j = 0;
				while(j < m_newGestureStates.Count)
				{
					if(m_newGestureStates[j].IsCaptured)
					{
						m_newGestureStates.RemoveAt(j);
					}
					else
					{
						++j;
					}
				}
			}
			
			
			m_newGestureStates.Clear();
		}
		

		/// ////////////////////////////////////////////////////////////
		void ProcessTouch(int _touchID, Vector2 _touchPos, int _timeNow, 
			ref List<GestureState> _newGestureStates)
		{
			if (_touchID >= c_maxActiveTouches)
			{
				UnityEngine.Debug.LogWarning(
					"Touch index exceeds max touch count. "+
					"Ignoring touch (with id == " + _touchID + ")."
				);
				
				return;
			}
			
			
			bool isNewInput = false;
			
			TouchProcessor processor = m_touchProcessors[_touchID];
			if(processor == null)
			{
				// if no existing processor for this touch id, create a new one
				processor = new TouchProcessor(_touchID, _timeNow);
				m_touchProcessors[_touchID] = processor;
				++m_touchCount;
				
				isNewInput = true;
				_newGestureStates.Add(new GestureState(processor));
			}
			else
			{
				// don't add big jumps in position, unless it is deliberate (ie there 
				// was a hold period first)
				const float c_minTouchMoveLengthForNoise = 100.0f;
				const float c_minTouchMoveLengthForHold = 
					c_minTouchMoveLengthForNoise * c_minTouchMoveLengthForNoise;
				const float c_minPrecedingHoldToInflectGesture = 0.1f;
				
				float sqrTouchMoveLength = (_touchPos - processor.Builder.EndPosition).sqrMagnitude;
				bool didTouchHold = processor.LastHoldDuration > c_minPrecedingHoldToInflectGesture;
				
				isNewInput = sqrTouchMoveLength >
					(didTouchHold ? c_minTouchMoveLengthForHold : c_minInitialSwipeLength);
			}
		
			
			processor.BeginUpdate();
			processor.Builder.UnfilteredPosition = _touchPos;
			
			if (isNewInput)
			{							
				GestureState.Types type = processor.Type;
				
				processor.AddPoint(_touchPos, _timeNow);				

                GestureState.Types next_type = processor.Type;
				if (next_type != type && type == GestureState.Types.Gesture)
				{
					processor.UpdateGesture(m_gestureSet, true);
				}
			}
			
			processor.EndUpdate(m_timeStamp, _timeNow);
		}

		
	

		/// ////////////////////////////////////////////////////////////
		/// <summary>Handles a single touch
		/// </summary>
		internal class TouchProcessor
		{
			public TouchProcessor(int _touchID, int _timeNow)
			{
				m_touchID = _touchID;
				m_isActive = true;
				
				m_initialTouchTime  = _timeNow;
				m_lastMoveTime      = _timeNow;
				m_lastTouchTime     = _timeNow;
				
				m_lastMoveStartTime = _timeNow;
				m_lastMoveStartIdx  = 0;


				m_builder = new Gesture.Shape.Builder();
			}

			private static readonly float c_swipeMinInflectionAngleCos =
				(float)System.Math.Cos(c_swipeMinInflectionAngle*Mathf.Deg2Rad);

			private static readonly float c_maxCircleEdgeAngleCos =
				(float)System.Math.Cos(c_maxCircleEdgeAngle*Mathf.Deg2Rad);




			/// ////////////////////////////////////////////////////////////
			/// <summary>
			/// Gets the type of the input
			/// </summary>
			public GestureState.Types Type { get { return m_type;  } }
			private GestureState.Types m_type = GestureState.Types.Gesture;	



			/// ////////////////////////////////////////////////////////////
			/// <summary>Get the ID of the touch (corresponds to the index in
			/// the Input.touches array
			/// </summary>
			public int   TouchID         { get { return m_touchID;  } }

			/// ////////////////////////////////////////////////////////////
			/// <summary>Returns true whilst the touch is still active
			/// </summary>
			public bool  IsActive        { get { return m_isActive; } }
			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get the number of holding seconds between the last 
			/// movement of the touch and now
			/// </summary>
			public float LastHoldDuration { 
				get {
					return (float)(System.TimeSpan.FromMilliseconds(m_lastTouchTime - m_lastMoveTime).TotalSeconds);
				}
			}
			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get the number of holding seconds between the last 
			/// time the touch was active and the first time it was active
			/// </summary>
			public float TouchDuration { 
				get {
					return (float)(System.TimeSpan.FromMilliseconds(m_lastTouchTime - m_initialTouchTime).TotalSeconds);
				}
			}
			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get the number of milliseconds between the last 
			/// pause and the last move
			/// </summary>
			public float LastMoveDuration { 
				get {
					return (float)(System.TimeSpan.FromMilliseconds(m_lastMoveTime - m_lastMoveStartTime).TotalSeconds);
				}
			}
			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get the length/direction of the latest move
			/// </summary>
			public Vector2 LastMoveVector { 
				get { 			
					return m_builder.EndPosition - m_builder.SourcePoints[m_lastMoveStartIdx]; 
				}
			}
		
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get the start index of the latest move, in points
			/// </summary>
			public int LastMoveStartIdx { 
				get {
					return m_lastMoveStartIdx; 
				}
			}
			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get the number holding seconds just before the last inflection
			/// </summary>
			public float LongestHoldAtInflection { 
				get {
					return m_longestHoldAtInflection; 
				}
			}
			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get the number holding seconds just after the last inflection
			/// </summary>
			public float LongestHoldMidLine      { 
				get {
					return m_longestHoldMidLine; 
				}
			}
			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get data about the current repeated-swipe gesture
			/// only valid if TouchHandler.Type == RepeatedSwipe
			/// </summary>
			public int   SwipeCount       { get {
				return m_type == GestureState.Types.RepeatedSwipe ? m_activeSwipeCount: 0; }
			}
			public float SwipeAngle       { get {
                return m_type == GestureState.Types.RepeatedSwipe ? (float)(Math.Acos(Vector2.Dot(Vector2.up, m_prevEdgeVect))/Math.PI*180.0) : float.NaN; }
			}
			public Vector2 SwipeStartPos  { get {
				return m_type == GestureState.Types.RepeatedSwipe ? m_swipeStartPos : new Vector2(float.NaN, float.NaN); }
			}
			public Vector2 SwipeEndPos    { get {
				return m_type == GestureState.Types.RepeatedSwipe ? m_swipeEndPos   : new Vector2(float.NaN, float.NaN); }
			}
			public Vector2 SwipeVector    { get {
				return m_type == GestureState.Types.RepeatedSwipe ? m_prevEdgeVect : new Vector2(float.NaN, float.NaN); }
			}
			public float SwipeLength      { get {
				return m_type == GestureState.Types.RepeatedSwipe ? Vector2.Distance(m_swipeStartPos, m_swipeEndPos) : float.NaN; }
			}
			public float SwipeDuration    { get {
				return m_type == GestureState.Types.RepeatedSwipe ? (m_swipeEndTime-m_swipeStartTime)*0.001f : float.NaN; }
			}
			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get data about the current circular swipe gesture
			/// only valid if TouchHandler.Type == CircularSwipe
			/// </summary>
			public Vector2 CircleCentre        { get {
				return m_type == GestureState.Types.CircularSwipe ? 
					m_circleCentre : new Vector2(float.NaN, float.NaN); }
			}
			
			public float CircleRadiusSqr       { get {
				return m_type == GestureState.Types.CircularSwipe ? m_circleRadiusSqr : float.NaN; }
			}
			public bool  CircleIsClockwise     { get { 
				return m_type == GestureState.Types.CircularSwipe ? m_circleIsClockwise : false; }
			}
			public int   CircleRotationCount   { get { 
				return m_type == GestureState.Types.CircularSwipe ? m_circleRotationCount : 0; }
			}
			public int   CircleRotationDuration { get {
				return m_type == GestureState.Types.CircularSwipe ? m_circleRotationDuration: 0; }
			}
			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get the builder object for the touch gesture
			/// </summary>
			public Gesture.Shape.Builder Builder { get { return m_builder; } }


			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Get the current touch processing timestep (not the same
			/// as unity's time step, the timestep gets updated every frame).
			/// </summary>
			public int   TimeStamp       { get {	return m_timeStamp;  } }

			
			/// ////////////////////////////////////////////////////////////
			/// <summary>Called when we start reprocessing the gesture. Clears 
			/// gesture information, and initialises data which would be odd
			/// to be stored in the core algorithm stuff (because it just makes
			/// it harder to debug)
			/// </summary>
			public void BeginUpdate()
			{
			}

			/// ////////////////////////////////////////////////////////////
			/// <summary>Called when we've finished reprocessing the gesture.
			/// Initialises some 
			/// </summary>
			public void EndUpdate(int _timeStamp, int _timeNow)
			{
				m_timeStamp = _timeStamp;
				m_lastTouchTime = _timeNow;
			}


			/// ////////////////////////////////////////////////////////////
			/// <summary>Called in UpdateGestures when we detect that a touch has ended
			/// </summary>
			public void SetCompleted()
			{
				m_isActive = false;
			}

			/// ////////////////////////////////////////////////////////////
			/// <summary>Queries the history of the gesture to find out
			/// what the previous gesture for this touch was
			/// </summary>
			public bool GetPreviousGestureInfo(
				out GestureState.Types _rtnAction, out int _rtnStartIdx, out int _rtnEndIdx)
			{
				if (m_gestureStartIdx != m_prevGestureStartIdx)
				{
					_rtnAction = m_prevGestureType;
					_rtnStartIdx = m_prevGestureStartIdx;
					_rtnEndIdx = m_gestureStartIdx;
					
					return true;
				}
				
				_rtnAction = GestureState.Types.None;
				_rtnStartIdx = 0; 
				_rtnEndIdx = 0;
				
				return false;
			}

			/// ////////////////////////////////////////////////////////////
			/// <summary>Adds a pressure point, testing for repeated swipes
			/// and circular swipe gestures.
			/// </summary>
			public void AddPoint(Vector2 _pos, int _timeNow)
			{
				float preHoldTime = -1.0f;
				

				if (LastHoldDuration > m_minHoldTime)
				{
					// inflection point is always 
					m_lastMoveStartTime = m_lastTouchTime;
					m_lastMoveStartIdx  = m_builder.SourcePoints.Count-1;
					

					// this is the longest pause between the first touch and 
					// *this* pause, so don't count it for anything
					if (m_lastMoveTime != m_initialTouchTime)
					{
						preHoldTime = LastHoldDuration;
					}
				}

				
				m_lastMoveTime = _timeNow;
				
				
				// add to shape, breaking if necessary
				int lastSize = m_builder.SimplifiedPoints.Count;
				
				m_builder.AddPoint(_pos);

				bool isInflectionPoint = 
					lastSize != m_builder.SimplifiedPoints.Count;




				if(lastSize > 0 && preHoldTime > -0.01f)
				{
					// store longest pause points before relevant inflections 
					if(isInflectionPoint)
					{
						m_longestHoldAtInflection = Mathf.Max(
							m_longestHoldAtInflection, preHoldTime);
					}
					else
					{
						m_longestHoldMidLine = Mathf.Max(
							m_longestHoldMidLine, preHoldTime);
					}
				}


				// if we've added a new point, then we've stamped an inflection
				// point on the shape, and can therefore detect the action of 
				// that inflection point
				if(lastSize > 0 && isInflectionPoint)
				{
					GesturePointCollection points = m_builder.SimplifiedPoints;

					lastSize = points.Count;

					int timeNow = (int)(System.DateTime.Now.Ticks / 10000);
					
					Vector2 prevEndPoint = points[lastSize - 2];
					Vector2 currEndPoint = points[lastSize - 1];
					
					float edgeMagnitude = Vector2.Distance(prevEndPoint, currEndPoint);
					Vector2 currEdgeVect = (currEndPoint-prevEndPoint)/edgeMagnitude;
					
					float edgeDotCurrent = Vector2.Dot(m_prevEdgeVect, currEdgeVect);
					

					// test for repeated swipes
					if(m_activeSwipeCount == 0)
					{							
						if (edgeMagnitude >= c_minInitialSwipeLength)
						{
							// initiate a swipe gesture
							m_activeSwipeCount = 1;
							m_swipeSimplifiedStartIdx = lastSize - 2;
						}
					}
					else if (edgeDotCurrent < c_swipeMinInflectionAngleCos)
					{
						// continue the swipe gesture
						++m_activeSwipeCount;
						
						
						// insert a new gesture start point at the beginning of 
						// the swipe
						if(m_type != GestureState.Types.RepeatedSwipe)
						{
							BeginGestureType(
								GestureState.Types.RepeatedSwipe, 
								m_swipeSimplifiedStartIdx
							);
						}
					}
					else
					{
						// restart swipe counter
						m_activeSwipeCount = 0;
						
						
						// replace swipe gesture
						if(m_type == GestureState.Types.RepeatedSwipe)
						{
							BeginGestureType(
								GestureState.Types.Gesture, 
								lastSize - 2
							);
						}
					}
					
					

					// synchronise repeated-swipe variables
					m_swipeStartTime = m_swipeEndTime;
					m_swipeStartPos  = prevEndPoint;
					
					m_swipeEndPos  = currEndPoint;
					m_swipeEndTime = timeNow;




					// test for circular swipes
					bool stillDetectingCircleGesture = false;
					
					if (lastSize > 3 && edgeDotCurrent > c_maxCircleEdgeAngleCos)
					{
						Vector2 cross = _pos - points[lastSize-3];
						bool isClockwise = cross.x*m_prevEdgeVect.y - cross.y*m_prevEdgeVect.x < 0.0f;


						// if direction changed, then terminate this iteration 
						// of the circle gesture
						if (isClockwise == m_circleIsClockwise)
						{
							stillDetectingCircleGesture = true;

							
							// find length of circle and centre of circle
							Vector2 centre = _pos;
							
							int i = lastSize - 2;
							for(; i > m_circleSimplifiedStartIdx; --i)
							{
								Vector2 edge = points[i] - points[i - 1];
								cross   = _pos - points[i-1];

								isClockwise = cross.x*edge.y - cross.y*edge.x < 0.0f;
								centre += points[i];
								
								if(isClockwise != m_circleIsClockwise)
								{
									break;
								}
							}
							
							
							// end condition
							if(i > m_circleSimplifiedStartIdx)
							{
								// find the centre position of the circle
								m_circleCentre = centre/(lastSize-i);
						
								
								// find the radius of the circle, being the 
								// max distance from the centre			
								int startIdxForStart = i;

								float sqrDistanceMax = (m_circleCentre-_pos).sqrMagnitude;
									
								i=lastSize-2;
								for(; i >= startIdxForStart; --i)
								{	
									float sqrDistance = (m_circleCentre-points[i]).sqrMagnitude;
									sqrDistanceMax = Math.Max(sqrDistanceMax, sqrDistance);
								}
								
								m_circleRadiusSqr = sqrDistanceMax;
								
								
		
								// account for circle rotation increments
								if(startIdxForStart >= m_circleRotationStartIdx)
								{
									++m_circleRotationCount;

									if(m_type != GestureState.Types.CircularSwipe)
									{		
										// insert a new gesture start point at the 
										// beginning of the circle swipe
										BeginGestureType(
											GestureState.Types.CircularSwipe, 
											Math.Max(m_circleRotationStartIdx - 1, 0)
										);
									}		
									
									m_circleRotationStartIdx = lastSize - 1;
									
									m_circleRotationDuration = 
										timeNow - m_circleRotationStartTime;

									m_circleRotationStartTime = timeNow;
								}
							}
						}
					}

						

					if(!stillDetectingCircleGesture)
					{
						m_circleSimplifiedStartIdx = lastSize - 2;
						m_circleRotationStartIdx = m_circleSimplifiedStartIdx;
						
						m_circleRotationCount = 0;
						m_circleRadiusSqr = 0.0f;
						m_circleCentre = Vector2.zero;
						
						m_circleRotationStartTime = timeNow;

						if(lastSize > 2)
						{
							Vector2 cross = _pos - points[lastSize-3];
							m_circleIsClockwise =
								cross.x*m_prevEdgeVect.y - cross.y*m_prevEdgeVect.x < 0.0f;
						}

						// if we've transferred out of circle swipe gesture, then
						// revert to generic gesture (ie also insert a gesture start 
						// point at the beginning)
						if(m_type == GestureState.Types.CircularSwipe)
						{
							BeginGestureType(GestureState.Types.Gesture, lastSize - 2);
						}
					}


					m_prevEdgeVect = currEdgeVect;
				}
			}


			/// ////////////////////////////////////////////////////////////
			/// <summary>Update the ultimate gesture, which has been selected
			/// by this touch. If _usePrecedingGesture is false, then attempt to 
			/// identify the full trail leading up to the PossibleGesture, and 
			/// identify a sub-gesture. Otherwise, identify the last sub-gesture
			/// and the one before it.
			/// </summary>
			public void UpdateGesture(GestureSet _gestureSet, bool _usePrecedingGesture)
			{
				m_gesture = null;
				m_possibleGesture = null;

				GestureState.Types type;
				int startIdx, endIdx;

				bool precedingGestureIsValid = 
					GetPreviousGestureInfo(out type, out startIdx, out endIdx);


				Gesture.Shape createdShape = null;

				if (_usePrecedingGesture)
				{
					// if possible, create gesture from prior sub gesture to this sub gesture
					if(precedingGestureIsValid) 
					{
						createdShape = m_builder.CreateShape(startIdx, endIdx, true, false);
					}
				}
				// otherwise, create gesture from sub gesture to end
				else
				{
					createdShape = m_builder.CreateShape(
						endIdx, m_builder.SimplifiedPoints.Count - 1, true, false
					); 
				}


				if (createdShape != null)
				{
					GestureClassifier.Classify(
						out m_gesture, out m_possibleGesture,
						createdShape, LastHoldDuration, _gestureSet
					);
					
				}
			}


			/// ////////////////////////////////////////////////////////////
			/// <summary>Set the type of this gesture processor to a new type,
			/// outputting the effects of the gesture to the output logger script
			/// </summary>
			private void BeginGestureType(GestureState.Types _type, int _firstSimplifiedIdx)
			{
				m_prevGestureType     = m_type;
				m_prevGestureStartIdx = m_gestureStartIdx;
				m_type = _type;

				m_gestureStartIdx     = _firstSimplifiedIdx;
			}


			public enum States
			{	
				InProgress  = 0,
				Completed   = 1,
				Continuous  = 2,
				
				Paused      = 3,
				
				Unknown     = 4
			}
			
			public States State 
			{
				get {
					return m_state;
				}
				
				set {
					m_state = value;
				}
			}
			
			public Gesture Gesture
			{
				get {
					return m_gesture;
				}
				
				set {
					m_gesture = value;
				}
			}
			
			public Gesture PossibleGesture
			{
				get {
					return m_possibleGesture;
				}
				
				set {
					m_possibleGesture = value;
				}
			}
			
			public int GestureStartIdx
			{
				get { return m_gestureStartIdx; }
			}
			
			public int SwipeFirstSimplifiedPointIdx
			{
				get { return m_swipeSimplifiedStartIdx; }
			}

			
			
			private int m_touchID;
			private bool m_isActive;


			
			// when did touch start
			private int m_initialTouchTime;
			
			// when did touch pressure exceed threshold to cause next inflection
			// point to be stamped
			private int m_lastMoveStartTime;
			private int m_lastMoveTime;
			private int m_lastTouchTime;
			
			// what was the index of the point where above started
			private int m_lastMoveStartIdx;		

			private float m_longestHoldAtInflection;
			private float m_longestHoldMidLine;



			private Gesture.Shape.Builder m_builder;
			private int m_timeStamp;
			
			private States m_state;
			
			private Gesture m_gesture;
			private Gesture m_possibleGesture;


			// the most recent repeated-swipe edge vector
			private Vector2 m_prevEdgeVect;
			
			// this is the index, in the simplified points array, of the beginning of
			// the swipe action. when we replace the current swipe, we will just 
			// replace the end of its range in the points array. When we replace a 
			// generic action, we will replace all points following the start 
			// index of the swipe.
			private int m_gestureStartIdx;
			private int m_prevGestureStartIdx;
			

			// repeated swipe information...			
			private int m_activeSwipeCount;
			
			private Vector2 m_swipeStartPos;
			private Vector2 m_swipeEndPos;
			
			private int m_swipeStartTime;
			private int m_swipeEndTime;
			
			private int m_swipeSimplifiedStartIdx;

			
			// circle swipe information...			
			private Vector2 m_circleCentre;
			
			private float m_circleRadiusSqr;
			
			private int m_circleRotationStartTime;
			private int m_circleRotationDuration;
			
			private bool m_circleIsClockwise;
			
			// this gets move along the simplified point range until the radius and
			// centre to begin position converge
			private int m_circleSimplifiedStartIdx;

			// this is the simplified point index which started the last round
			private int m_circleRotationStartIdx;
			private int m_circleRotationCount;

			private GestureState.Types m_prevGestureType = GestureState.Types.Gesture;

			private float m_minHoldTime = 0.1f;
		}
		
		private class ActiveGestureCollection : List<TouchProcessor>
		{
			public ActiveGestureCollection(int _maxGestures)
			: base(_maxGestures)
			{
			}
		};
		
		
		private int m_timeStamp;
		private TouchProcessor[] m_touchProcessors;
		
		private int m_touchCount;
		
		private long m_baseTickCount;
	
		
		private List<NewGestureHandler>     m_newGestureHandlers;
		
		// this struct is sent to the delegate, so doesnt to be a member variable
		private List<GestureState> m_newGestureStates;
	}




	/// ////////////////////////////////////////////////////////////
	/// <summary>
	/// Encapsulates the state of the current touch in a public, lightweight 
	/// inteface.
	/// </summary>
	public class GestureState
	{
		private const float c_flingMaxHoldTime = 0.1f;


		public enum Types
		{
			None           = 0,
			Gesture        = 1,
			Touch          = 2,
			RepeatedSwipe  = 3,
			CircularSwipe  = 4
		}


		internal GestureState(GestureSystem.TouchProcessor _TouchHandler)
		{
			m_TouchHandler = _TouchHandler;
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>ID of the touch 
		/// </summary>
		public int TouchID
		{
			get { return m_TouchHandler.TouchID; }
		}

		/// ////////////////////////////////////////////////////////////
		/// <summary>Gesture created when this touch was released from the
		/// screen. Is only valid after 'IsActive' returns false
		/// </summary>
		public Gesture Gesture
		{
			get { return m_TouchHandler.Gesture; }
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns a partial gesture (possibly the same as can 
		/// be returned from the Gesture function) about this touch before 
		/// it has ended.
		/// </summary>
		public Gesture PossibleGesture
		{
			get { return m_TouchHandler.PossibleGesture; }
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns true whilst the touch is still active (ie it's
		/// finger is still in contact with the screen)
		/// </summary>
		public bool IsActive
		{
			get { return m_TouchHandler.IsActive; }
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns true when an input was a fling action. This
		/// only is able to be known after 'IsActive' returns false
		/// </summary>
		public bool IsFling
		{
			get
			{
				return !IsActive && HoldTime < c_flingMaxHoldTime;
			}
		}

		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns the type of the input. 'None' is only returned
		/// when IsActive is true. Previously, a member variable was used to
		/// do this, but this implementation is sufficiently correct, and 
		/// doesn't require mutable state
		/// </summary>
		public Types Type
		{
			get
			{
				if (!IsActive && m_TouchHandler.Builder.SimplifiedPoints.Count == 1)
				{
                    const float c_maxTouchLength = 30.0f;


					// if there's only one point after using the ramer douglas peucker algorithm,
					// and the finger was released, then the finger was static, rather than doing some interesting
					// gesture
					if ((
						    m_TouchHandler.Builder.Points[0] - 
						    m_TouchHandler.Builder.Points[m_TouchHandler.Builder.Points.Count-1]
					    ).sqrMagnitude <= c_maxTouchLength*c_maxTouchLength)
					{
						return Types.Touch;
					}
				}

				
				return m_TouchHandler.Type; 
			}

		}

		

		/// ////////////////////////////////////////////////////////////
		/// <summary>Capture this gesture state. This removes it from
		/// the gesture recogniser, so it will not recognise this same gesture
		/// in this place again.
		/// </summary>
		public void Capture()
		{
			m_isCaptured = true;
		}
		
		internal bool IsCaptured
		{
			get { return m_isCaptured; }
		}


		private bool m_isCaptured;



		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns the current unfiltered touch position.
		/// 
		/// This is always valid, regardless of whether the touch is in progress.
		/// </summary>
		public Vector2 UnfilteredTouchPosition
		{
			get { return Builder.UnfilteredPosition; }
		}

		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns the current touch position (in screen space,
		/// but in the UnityGUI flipped Y coordinates).
		/// 
		/// This is always valid, regardless of whether the touch is in progress.
		/// </summary>
		public Vector2 TouchPosition
		{
			get { return Builder.EndPosition; }
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns the amount of time the touch has been held, 
		/// in seconds. If the touch is active, then the return is the 
		/// current duration.
		/// 
		/// This is always valid, regardless of whether the touch is in progress.
		/// </summary>
		public float HoldTime
		{
			get { return m_TouchHandler.LastHoldDuration; }
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns the amount of time since the the touch was created.
		/// If the touch is still alive at the time of calling this member, then
		/// the time is returned from when the touch was created until now.
		/// 
		/// This is always valid, regardless of whether the touch is alive.
		/// </summary>
		public float TouchDuration
		{
			get { return m_TouchHandler.TouchDuration; }
		}

		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns the amount of time between moves after holding stops.
		/// </summary>
		public float LastMoveDuration
		{
			get { return m_TouchHandler.LastMoveDuration; }
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns the vector from the start of holding before the last 
		/// move, to the last touch position.
		/// </summary>
		public Vector2 LastMoveVector
		{
			get { return m_TouchHandler.LastMoveVector;	 }
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns index of the last point of the movement preceeding the 
	    /// last pause
		/// </summary>
		public int LastMoveStartIdx
		{
			get { return m_TouchHandler.LastMoveStartIdx; }
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>When the current gesture is the last move, returns
		/// the hold duration before the last inflection (or SwipeMinFlingHoldTime):
		/// Whichever is less. Otherwise returns 'SwipeMaxFlingHoldTime'
		/// </summary>
		public float LongestHoldAtInflection
		{
			get { return m_TouchHandler.LongestHoldAtInflection; }
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Returns the hold duration between the last 2 inflections
		/// Or SwipeMinFlingHoldTime, whichever is less. Otherwise returns 
		/// 'SwipeMaxFlingHoldTime'
		/// </summary>
		public float LongestHoldMidLine
		{
			get { return m_TouchHandler.LongestHoldMidLine; }
		}


		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Get a structure containing information about the current
		/// repeated swipe gesture, if the touch type is 'RepeatSwipe'
		/// 
		/// Will return null when the type is not 'RepeatedSwipe'
		/// </summary>
		public struct RepeatedSwipeState
		{
			private GestureSystem.TouchProcessor m_TouchHandler;

		    internal RepeatedSwipeState(GestureSystem.TouchProcessor _TouchHandler)
		    {
				m_TouchHandler = _TouchHandler;
		    }
			
			public int Count           { get { return m_TouchHandler.SwipeCount; } }
			public float Angle       
			{ 
				get {
					return m_TouchHandler.SwipeAngle;
				}
			}
			public Vector2 Vector    { get { return m_TouchHandler.SwipeVector; } }
			public Vector2 StartPos  { get { return m_TouchHandler.SwipeStartPos; } }
			public Vector2 EndPos    { get { return m_TouchHandler.SwipeEndPos; } }
			public float Duration      
			{
				get {
					return m_TouchHandler.SwipeDuration;
				}
			}
			public float Length {
			    get {
			        return Vector2.Distance(StartPos, EndPos);
			    }
			}
		}

		public RepeatedSwipeState? RepeatedSwipe { 
			get {
				return Type == Types.RepeatedSwipe ? 
					new RepeatedSwipeState(this.m_TouchHandler) : new RepeatedSwipeState?();
			}
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Get a structure containing information about the current
		/// circular swipe gesture, if the touch type is 'CircularSwipe'
		/// 
		/// Will return null when the type is not 'CircularSwipe'
		/// </summary>
		public struct CircularSwipeState
		{
			private GestureSystem.TouchProcessor m_TouchHandler;

		    internal CircularSwipeState(GestureSystem.TouchProcessor _TouchHandler)
		    {
				m_TouchHandler = _TouchHandler;
		    }
		    
			public Vector2 Centre         { get { return m_TouchHandler.CircleCentre; } }
			public float RadiusSqr        { get { return m_TouchHandler.CircleRadiusSqr; } }
			public bool IsClockwise       { get { return m_TouchHandler.CircleIsClockwise; } }

			public int   RotationCount    { get { return m_TouchHandler.CircleRotationCount; } }
			public int   RotationDuration {
				get {
					return m_TouchHandler.CircleRotationDuration;
				}
			}
		}
		
		public CircularSwipeState? CircularSwipe { 
			get {
				return Type == Types.CircularSwipe ?
					new CircularSwipeState(this.m_TouchHandler) : new CircularSwipeState?();
			}
		}


		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Get the points returned from the touch screen (filtered
		/// to remove the first point if there are more than 2 points, so that
		/// the ramer douglas peucker algorithm will always generate atleast 2
		/// points 
		/// </summary>
		public GesturePointCollection TouchPoints {
			get { return Builder.SourcePoints; }
		}

		/// ////////////////////////////////////////////////////////////
		/// <summary>Get the points returned from the touch screen (filtered
		/// to remove the first point if there are more than 2 points, so that
		/// the ramer douglas peucker algorithm will always generate atleast 2
		/// points 
		/// </summary>
		public GesturePointCollection SimplifiedPoints { 
			get {
				return Builder.SimplifiedPoints; 
			}
		}
		
		/// ////////////////////////////////////////////////////////////
		/// <summary>Get a reference to the builder which handles this gesture
		/// </summary>
		public Gesture.Shape.Builder Builder {
			get {
				return m_TouchHandler.Builder;
			}
		}
		

		private GestureSystem.TouchProcessor m_TouchHandler;
		
	}
}
