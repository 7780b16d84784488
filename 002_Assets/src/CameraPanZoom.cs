/*
 * Turns touch gestures and the mouse scroll wheel into camera pans, zooms and tap-area presses on
 * a map, and triggers plane manoeuvres on quick multi-finger taps. The gesture system pushes new
 * touches into HandleTouches, which records them and presses any tap area under them. Each Update
 * prunes finished touches, releasing the areas under them, then runs a finger-count state machine.
 * That state machine accumulates pan translation, which is eased into the camera position and
 * clamped so the view stays inside the map bounds.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using FrontEnd;
using GestureLib;
using static GestureLib.GestureSystem;
using GameCodeShared;
using UnityEngine;
using GUI = FrontEnd.GUI;

public class CameraPanZoom : MonoBehaviour
{	
	public float minOrtho = 8;
	public float maxOrtho = 40;
	public float minSwoopInOrtho = 16;
	public float maxSwoopOutOrtho = 36;
	public float zoomThreshold = 5;
	/// <summary>
	/// Fraction per second of the remaining accumulated pan that is applied each frame; see the
	/// easing at the end of Update.
	/// </summary>
	public float inertia = 8;
	private Vector3 _translationDelta = Vector3.zero;
	private Vector3 _accTranslationDelta = Vector3.zero;
	/// <summary>
	/// A two- or three-finger touch released within this many seconds counts as a tap that triggers
	/// a manoeuvre.
	/// </summary>
	private const float c_minHeldTime = 0.4f;
	
	public enum TouchState
	{
		Idle,
		OneFingerTouch,
		TwoFingerTouch,
		ThreeFingerTouch,
		PinchZoom,
	}
	/// <summary>
	/// Starts as Idle; Update calls the matching method once per frame, and every non-Idle state
	/// returns to Idle when the finger count no longer fits it.
	/// </summary>
	private TouchState _currentState;
	
	private float _oldFingerDistance;
	private float _newFingerDistance;
	private Vector2 _oldCentre;
	private float _oldZoom;
	
	private NewGestureHandler m_gestureHandler = null;
	private List<GestureState> m_activeGestures;
	private GestureState _firstFinger;
	private GestureState _secondFinger;
	private GestureState _thirdFinger;
	
	private MapLogic m_logicScript = null;
	private TapArea[] m_tappableAreas;
	private Camera m_mainCamera;
	
	/// <summary>
	/// Holds gestures to drop this frame; it is filled and cleared inside Update so
	/// m_activeGestures is not modified while it is being iterated.
	/// </summary>
	private List<GestureState> toRemove;
	
	
	private float m_screenAspectRatio = 0;
	
	public void Start()
	{	
		// Used by CorrectVectorToBounds to get the view's half-width from the orthographic
		// half-height.
		m_screenAspectRatio = GUI.Bounds.Width / GUI.Bounds.Height;
	
		toRemove = new List<GestureState>();
			
		m_mainCamera = gameObject.GetComponent<Camera>();
		
		m_logicScript = GameObject.Find("Script").GetComponent<MapLogic>();
		
		m_gestureHandler = HandleTouches;
		
		
		GlobalGestureSystem.Instance.AddNewGestureHandler(m_gestureHandler);
		
		m_activeGestures = new List<GestureState>();	
		
		GameObject[] tapAreaObjects = GameObject.FindGameObjectsWithTag("Tappable");
		m_tappableAreas = new TapArea[tapAreaObjects.Length];
		
		for (int i = 0, iMax = tapAreaObjects.Length; i < iMax; ++i)
		{
			m_tappableAreas[i] = tapAreaObjects[i].GetComponent<TapArea>();	
		}
	}
	
	
	
	
	public void OnDestroy()
	{
		GlobalGestureSystem.Instance.RemoveNewGestureHandler(m_gestureHandler);
	}
	
	/// <summary>
	/// The activities panel is hidden unless this touch lands on a tap area whose activities are
	/// showing; areas it misses have their activities flag cleared.
	/// </summary>
	public void HandleTouches(List<GestureState> _newGestures)
	{
		for (int i = 0, iMax = _newGestures.Count; i < iMax; ++i)
		{
			bool tappableFound = true;
			GestureState g = _newGestures[i];
			
			m_activeGestures.Add(g);
			
			Vector2 newTouch = g.UnfilteredTouchPosition;
			
			for (int j = 0, jMax = m_tappableAreas.Length; j < jMax; ++j)
			{
				TapArea t = m_tappableAreas[j];
				
				if (t == null) { continue; }
				
				if (TestIntersection(newTouch, t.transform))
				{
					t.PressDown();	
					if (t.ActivitiesAreShowing)
					{
						tappableFound = false;
					}
				}
				else
				{
					t.ActivitiesAreShowing = false;
				}
			}
			if (tappableFound)
			{
				GUI.HomeScreen.HideActivitiesPanel();
			}
		}
	}
	
	/// <summary>
	/// Touch y is measured from the top of the screen, so it is flipped before unprojecting; the
	/// hit test then compares the world point against the collider's x and z extents, with edges
	/// excluded.
	/// </summary>
	public bool TestIntersection(Vector2 _touchPosition, Transform _target)
	{
		if (m_mainCamera == null) { return false; }
		
		Vector3 aim = m_mainCamera.ScreenToWorldPoint(new Vector3(_touchPosition.x, Screen.height - _touchPosition.y, 0));
				
		float leftX = _target.position.x - _target.collider.bounds.extents.x;
		float rightX = _target.transform.position.x + _target.collider.bounds.extents.x;
		float aboveZ = _target.transform.position.z - _target.collider.bounds.extents.z;
		float belowZ = _target.transform.position.z + _target.collider.bounds.extents.z;
		
		if (aim.x > leftX && aim.x < rightX && aim.z > aboveZ && aim.z < belowZ) { return true; }
	
		return false;
	}
	
	public void Update()
	{
		if (!m_mainCamera) { return; }
		
		for (int i = 0, iMax = m_activeGestures.Count; i < iMax; ++i)
		{
			GestureState g = m_activeGestures[i];
			
			// Any touch at all, active or finishing, counts as user activity this frame.
			m_logicScript.lastActionTime = Time.time;
			
			if (!g.IsActive)
			{
				toRemove.Add(g);
			}
			
			Vector2 currentTouch = g.UnfilteredTouchPosition;
			
			for (int j = 0, jMax = m_tappableAreas.Length; j < jMax; ++j)
			{
				TapArea t = m_tappableAreas[j];
				
				if (t == null) { continue; }
					
				// A press slides off a button when the touch leaves its area, so the later release
				// will not land on it as selected.
				if (t.selected && !TestIntersection(currentTouch, t.transform))
				{
					t.selected = false;	// We've moved off the button. Deselect it.	
				}
			}
		}
	
		for (int i = 0, iMax = toRemove.Count; i < iMax; ++i)
		{			
			GestureState g = toRemove[i];
			
			Vector2 currentTouch = g.UnfilteredTouchPosition;
			
			for (int j = 0, jMax = m_tappableAreas.Length; j < jMax; ++j)
			{
				TapArea t = m_tappableAreas[j];
				
				if (t == null) { continue; }
				
				// A finished touch releases only the areas still under its last position.
				if (TestIntersection(currentTouch, t.transform))
				{
					t.PressUp();	
				}
			}

			m_activeGestures.Remove(g);
		}
		toRemove.Clear();
		
		if (Input.GetAxis("Mouse ScrollWheel") > 0 || Input.GetAxis("Mouse ScrollWheel") < 0 )
		{
			if (m_logicScript.state == CameraState.Idle)
			{
				// Scrolling up shrinks the orthographic size (zooms in); for example a scroll of
				// 0.1 reduces it by 2 before clamping to minOrtho and maxOrtho.
				m_mainCamera.orthographicSize += -Input.GetAxis("Mouse ScrollWheel") * 20;
					
				if (m_mainCamera.orthographicSize < minOrtho)
				{
					m_mainCamera.orthographicSize = minOrtho;
				}
				
				if (m_mainCamera.orthographicSize > maxOrtho)
				{
					m_mainCamera.orthographicSize = maxOrtho;
				}
			}
		}
		
		switch (_currentState)
		{
			case TouchState.Idle:
				Idle();
				break;
			case TouchState.OneFingerTouch:
				OneFingerTouch();
				break;
			case TouchState.TwoFingerTouch:
				TwoFingerTouch();
				break;
			case TouchState.ThreeFingerTouch:
				ThreeFingerTouch();
				break;
			case TouchState.PinchZoom:
				PinchZoom();
				break;
		}
		
		// Moves a fraction inertia*dt of the pending pan and removes it from the pending total, so
		// it eases out; at inertia 8 and 60 fps about 13% of what remains is applied each frame.
		_translationDelta = _accTranslationDelta * inertia * Time.deltaTime;
		_accTranslationDelta -= _accTranslationDelta * inertia * Time.deltaTime;
		// Subtracting the translation makes the map follow the finger.
		transform.position -= new Vector3(_translationDelta.x, 0, _translationDelta.z);
		transform.position = CorrectVectorToBounds(transform.position, m_mainCamera.orthographicSize);
	}
	
	public void Idle()
	{
		// Only exact counts of 1, 2 or 3 leave Idle; the two-finger branch snapshots distance,
		// zoom and midpoint as the baseline for a later pinch.
		if (m_activeGestures.Count == 3)
		{
			_firstFinger = m_activeGestures[0];
			_secondFinger = m_activeGestures[1];
			_thirdFinger = m_activeGestures[2];
			_currentState = TouchState.ThreeFingerTouch;
		}
		if (m_activeGestures.Count == 2)
		{
			_firstFinger = m_activeGestures[0];
			_secondFinger = m_activeGestures[1];
			_oldFingerDistance = (_firstFinger.UnfilteredTouchPosition - _secondFinger.UnfilteredTouchPosition).magnitude;
			_oldZoom = m_mainCamera.orthographicSize;
			_oldCentre = (_firstFinger.UnfilteredTouchPosition + _secondFinger.UnfilteredTouchPosition)/2f;
			_currentState = TouchState.TwoFingerTouch;
		}
		else if (m_activeGestures.Count == 1)
		{
			_firstFinger = m_activeGestures[0];
			_oldCentre = _firstFinger.UnfilteredTouchPosition;
			_currentState = TouchState.OneFingerTouch;
		}
		_translationDelta = Vector3.zero;
		
	}
	
	public void OneFingerTouch()
	{
		 // Any change in finger count ends the pan and resets the plane target.
		 if (m_activeGestures.Count != 1)
		 {
			_currentState = TouchState.Idle;
			m_logicScript.ResetPlaneTargetPosition();
		 }
		 else
		 {
			_firstFinger = m_activeGestures[0];
			Vector2 fingerPosition = _firstFinger.UnfilteredTouchPosition;
			Pan(fingerPosition);
		}
	}
	public void TwoFingerTouch()
	{
		// Lifting a finger early ends the gesture; if the second finger was held under
		// c_minHeldTime it counts as a quick two-finger tap.
		if (m_activeGestures.Count < 2)
		{
			_currentState = TouchState.Idle;
			if( _secondFinger.HoldTime < c_minHeldTime)
			{
				// Quick double-finger tap.
				m_logicScript.DoABarrelRoll();
			}
		}
		else if (m_activeGestures.Count > 2)
		{
			// A third finger drops back to Idle so that Idle can enter the three-finger state on
			// the next frame.
			_currentState = TouchState.Idle;
		}
		else
		{
			_firstFinger = m_activeGestures[0];
			_secondFinger = m_activeGestures[1];
			_newFingerDistance = (_firstFinger.UnfilteredTouchPosition - _secondFinger.UnfilteredTouchPosition).magnitude;
			// The pinch starts only once the spread differs from the baseline by more than
			// zoomThreshold; with the default of 5, a change from 100 to 106 pixels starts it.
			if (Mathf.Abs(_newFingerDistance - _oldFingerDistance) > zoomThreshold)
			{
				_currentState = TouchState.PinchZoom;
			}
		}
		
	}
	public void ThreeFingerTouch()
	{
		if (m_activeGestures.Count != 3)
		{
			_currentState = TouchState.Idle;
			// Releasing any finger ends the state, and a short hold of the third finger counts as
			// a three-finger tap.
			if (_thirdFinger.HoldTime < c_minHeldTime)
			{
				m_logicScript.DoAVerticalLoop();
			}
		}
		else
		{
			_firstFinger = m_activeGestures[0];
			_secondFinger = m_activeGestures[1];
			_thirdFinger = m_activeGestures[2];
		}
	}
	public void PinchZoom()
	{
		if (m_activeGestures.Count != 2)
		{
			_currentState = TouchState.Idle;
		}
		else
		{
			if (m_logicScript.state == CameraState.Idle)
			{
				_firstFinger = m_activeGestures[0];
				_secondFinger = m_activeGestures[1];
		
				_newFingerDistance = (_firstFinger.UnfilteredTouchPosition - _secondFinger.UnfilteredTouchPosition).magnitude;
				// Zoom is relative to the baseline taken in Idle, not the last frame: spreading
				// from 100 to 200 pixels at a starting size of 20 gives 10, then clamped.
				float distanceChangeRatio = _oldFingerDistance/_newFingerDistance;
				m_mainCamera.orthographicSize = _oldZoom * distanceChangeRatio;
				
				if (m_mainCamera.orthographicSize < minOrtho)
				{
					m_mainCamera.orthographicSize = minOrtho;
				}
				
				if (m_mainCamera.orthographicSize > maxOrtho)
				{
					m_mainCamera.orthographicSize = maxOrtho;
				}
				// Pan uses _oldCentre, which Idle set to the starting midpoint, so moving the
				// midpoint also pans during the pinch.
				Pan((_firstFinger.UnfilteredTouchPosition + _secondFinger.UnfilteredTouchPosition) / 2f);
			}
		}
	}
	
	private void Pan(Vector2 newCentre)
	{
		// Panning is ignored in any other camera state, so no translation builds up then.
		if (m_logicScript.state == CameraState.Idle || m_logicScript.state == CameraState.MiniGame)
		{
			Vector3 oldTouchWorldCoordinates = this.camera.ScreenToWorldPoint(new Vector3(_oldCentre.x, -_oldCentre.y, this.camera.nearClipPlane));
			Vector3 newTouchWorldCoordinates = this.camera.ScreenToWorldPoint(new Vector3(newCentre.x, -newCentre.y, this.camera.nearClipPlane));
			Vector3 translation = newTouchWorldCoordinates - oldTouchWorldCoordinates;
			
			_accTranslationDelta += translation;
			// Each call moves by the delta since the previous centre, not since the touch began.
			_oldCentre = newCentre;
			
			if (_firstFinger.HoldTime > 0.2f && _firstFinger != null)
			{
				Vector2 fingerPos = _firstFinger.UnfilteredTouchPosition;
				// After a hold longer than 0.2 seconds the plane is steered toward the finger,
				// with y flipped to bottom-origin screen coordinates.
				m_logicScript.SetPlaneTargePosition(new Vector3(fingerPos.x, Screen.height - fingerPos.y, UnityEngine.Camera.main.nearClipPlane));
			}
		}
	}

	/// <summary>
	/// Clamps the camera so the visible rectangle stays within ±MapBoundsX by ±MapBoundsY. For
	/// example, with size 10 and aspect 1.5 the half-width is 15, and with bounds of 50 an x of 40
	/// becomes 35.
	/// </summary>
	public Vector3 CorrectVectorToBounds(Vector3 _position, float _zoom)
	{
		float correction = 0;
		
		Vector3 correctedPosition = _position;
	
		float ZY = _zoom; // Note: This is orthographic size, which refers to half the screen height.
		float ZX = ZY * m_screenAspectRatio;
		
		if (correctedPosition.x + ZX > MapLogic.MapBoundsX)
		{
			correction = MapLogic.MapBoundsX - ZX;	
			correctedPosition = new Vector3(correction, correctedPosition.y, correctedPosition.z);
		}
		else if (correctedPosition.x - ZX < -MapLogic.MapBoundsX)
		{
			correction = -MapLogic.MapBoundsX + ZX;	
			correctedPosition = new Vector3(correction, correctedPosition.y, correctedPosition.z);
		}
		
		if (correctedPosition.z + ZY > MapLogic.MapBoundsY)
		{
			correction = MapLogic.MapBoundsY - ZY;
			correctedPosition = new Vector3(correctedPosition.x, correctedPosition.y, correction);
		}
		else if (correctedPosition.z - ZY < -MapLogic.MapBoundsY)
		{
			correction = -MapLogic.MapBoundsY + ZY;		
			correctedPosition = new Vector3(correctedPosition.x, correctedPosition.y, correction);
		}
	
		return correctedPosition;
	}
	
}
