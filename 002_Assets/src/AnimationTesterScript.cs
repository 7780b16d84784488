/*
 * Drives an interactive test scene for a cub character, using taps in screen corners and drags of
 * a single touch. Awake finds the cub, its animation queue, head-look, audio source and the
 * camera. Start registers a gesture handler and launches the coroutines. HandleButtonPresses runs
 * every frame: it clears three corner-button flags, then turns the tracked touch into a drag delta
 * or, when the touch ends, a corner press. The other coroutines poll those flags and the drag
 * state. Bottom-left steps sounds and animations, top-right toggles the animation queue, and
 * bottom-right ends the current camera or head-look mode.
 */
using UnityEngine;
using System.Collections;

public class AnimationTesterScript : MonoBehaviour
{
	/// <summary>
	/// Side in pixels of each square corner hot zone tested in HandleButtonPresses.
	/// </summary>
	private const int buttonSize = 40;

	/// <summary>
	/// World point the camera aims at. It starts at the cub but at the camera's height, so the
	/// first view is level. Rotate mode orbits around it and pan mode moves it with the camera.
	/// </summary>
	private Vector3 m_cameraLook;
	
	private GameObject m_cub;
	private AnimationQueue m_cubAnims;
	private HeadLookBehaviour m_cubHeadLook;
	
	private GameObject m_camera;
	
	/// <summary>
	/// The handler is kept so OnDestroy can unregister it. m_currentTouch is the one gesture being
	/// followed and is cleared when that gesture ends.
	/// </summary>
	private GestureLib.GestureSystem.NewGestureHandler m_gestureHandler;
	private GestureLib.GestureState m_currentTouch;
	
	/// <summary>
	/// Each flag is set for one pass of HandleButtonPresses and is reset at the start of its next
	/// pass.
	/// </summary>
	private bool m_trButtonPressed;
	private bool m_blButtonPressed;
	private bool m_brButtonPressed;
	
	/// <summary>
	/// m_touchDelta is the pixel movement since the previous frame and stays zero on the first
	/// active frame of a touch.
	/// </summary>
	private bool m_touchMoved;
	private Vector2 m_touchPos;
	private Vector2 m_touchDelta;
	
	private Utils.IAudioSource m_cubAudioSource;
	
	private HeadLookBehaviour.Target m_demoHeadLookTarget;
	private HeadLookBehaviour.Target m_leftEyeHeadLookTarget;
	private HeadLookBehaviour.Target m_rightEyeHeadLookTarget;
	
	/// <summary>
	/// Remembered so that UnsetAlert removes the same entry that SetAlert added.
	/// </summary>
	private string m_currentStatusAlert;
	
	public GameObject happyPFX;
	
	/// <summary>
	/// Played in order, one per bottom-left press, wrapping back to the first.
	/// </summary>
	private string[] c_sfxNameList = new string[] { "Growl_01", "Growl_02", "Growl_03" } ;

	public void Awake()
	{
		GameCodeShared.GameController.EnsureGameState();
		
		CatReplacer catReplacer = CatReplacer.Get();
		// A cat for the current breed is preferred, with the scene object named Cub as the
		// fallback. A cub must be found, because every later line dereferences m_cub.
		if (catReplacer)
		{
			m_cub = catReplacer.GetCat(GameCodeShared.GameState.Cat.Breed);
		}
		if (m_cub == null)
		{		
			m_cub = GameObject.Find("Cub");
		}
		
		m_cubAudioSource = Utils.AudioSourceWrapper.GetAudioSource(m_cub);
		
		m_cubAnims = m_cub.GetComponent<AnimationQueue>();
		m_cubHeadLook = m_cub.GetComponent<HeadLookBehaviour>();
		
		m_camera = GameObject.Find("Camera");
		m_cameraLook = m_cub.transform.position;
		m_cameraLook.y = m_camera.transform.position.y;
		UpdateCameraLookAt();
		
		ItemAttacher attacher = m_cub.GetComponent<ItemAttacher>(); 
		
		if (attacher != null && happyPFX != null)
		{
			attacher.AttachParticleSystem(happyPFX);
		}
	}

    public void OnDestroy()
    {
		// Releases the audio source, the gesture handler and any status alert left by a mode that
		// was still running.
		Utils.AudioSourceWrapper.ReturnAudioSource(ref m_cubAudioSource);
	
        if (m_gestureHandler != null)
        {
            GameCodeShared.GlobalGestureSystem.Instance.RemoveNewGestureHandler(m_gestureHandler);
            m_gestureHandler = null;
        }

        UnsetAlert();
    }
	
	public void Start()
	{
        m_gestureHandler = new GestureLib.GestureSystem.NewGestureHandler(HandleNewGesture);
        GameCodeShared.GlobalGestureSystem.Instance.AddNewGestureHandler(m_gestureHandler);


        Utils.MusicPlayer.PlayMenu();
        Utils.MusicPlayer.StopEnvironment();
		
		m_demoHeadLookTarget = m_cubHeadLook.AddTarget(new HeadLookBehaviour.Target(1.0f, 0.0f, Vector3.zero, 5, false), false);
		m_rightEyeHeadLookTarget = m_cubHeadLook.AddTarget(new HeadLookBehaviour.Target(1.5f, 1.5f, Vector3.zero, 1, false), false);
		m_leftEyeHeadLookTarget = m_cubHeadLook.AddTarget(new HeadLookBehaviour.Target(1.5f, 1.5f, Vector3.zero, 1, false), false);
		// When the null target is active, the head-look can also pick it, with a duration of 1.5
		// plus a random 1.5 and a selection weight of 1.
		m_cubHeadLook.NullTarget.MinDuration = 1.5f;
		m_cubHeadLook.NullTarget.RandDuration = 1.5f;
		m_cubHeadLook.NullTarget.SelectionWeight = 1;
			
		// HandleButtonPresses is started first because all of the other coroutines read the flags
		// and touch state it writes.
		StartCoroutine(HandleButtonPresses());
		StartCoroutine(CycleSounds());
		StartCoroutine(CycleAnims());
		StartCoroutine(CycleModes());
		StartCoroutine(TogglePause());
	}
	
	/// <summary>
	/// Waits for a bottom-left press, then plays the next clip if the library returns one.
	/// CycleAnims watches the same flag, so one press plays a sound and an animation together.
	/// </summary>
	private IEnumerator CycleSounds()
	{
		while (true)
		{
			foreach (string sfxName in c_sfxNameList)
			{
				while (!m_blButtonPressed)
				{
					yield return null;
				}
				AudioClip clip = AudioLibrary.GetClip(sfxName); 
				if (clip != null)
				{
					Utils.AudioSourceWrapper.PlayOneShot(m_cubAudioSource, clip);
				}
				yield return null;
			}
		}
	}
	
	/// <summary>
	/// Spins the cub through 360 degrees about X, then Y, then Z, at 180 degrees per second (about
	/// two seconds per axis). It then repeats the three spins while also writing the read-back
	/// euler angles each frame.
	/// </summary>
	private IEnumerator TestTranformFunctions()
	{
		while (true)
		{
			float angle = 0.0f;
			while (angle < 360.0f)
			{
				m_cub.transform.eulerAngles = new Vector3(angle, 0.0f, 0.0f);
				yield return null;
				angle += Time.deltaTime * 180.0f;
			}
			angle = 0.0f;
			while (angle < 360.0f)
			{
				m_cub.transform.eulerAngles = new Vector3(0.0f, angle, 0.0f);
				yield return null;
				angle += Time.deltaTime * 180.0f;
			}
			angle = 0.0f;
			while (angle < 360.0f)
			{
				m_cub.transform.eulerAngles = new Vector3(0.0f, 0.0f, angle);
				yield return null;
				angle += Time.deltaTime * 180.0f;
			}
			angle = 0.0f;
			while (angle < 360.0f)
			{
				m_cub.transform.eulerAngles = new Vector3(angle, 0.0f, 0.0f);
				m_cub.transform.eulerAngles = m_cub.transform.eulerAngles;
				yield return null;
				angle += Time.deltaTime * 180.0f;
			}
			angle = 0.0f;
			while (angle < 360.0f)
			{
				m_cub.transform.eulerAngles = new Vector3(0.0f, angle, 0.0f);
				m_cub.transform.eulerAngles = m_cub.transform.eulerAngles;
				yield return null;
				angle += Time.deltaTime * 180.0f;
			}
			angle = 0.0f;
			while (angle < 360.0f)
			{
				m_cub.transform.eulerAngles = new Vector3(0.0f, 0.0f, angle);
				m_cub.transform.eulerAngles = m_cub.transform.eulerAngles;
				yield return null;
				angle += Time.deltaTime * 180.0f;
			}	
		}
	}
	
	/// <summary>
	/// WaitForSeconds counts scaled time, so both logged differences are compared against two
	/// seconds of Time.time. The time scale is restored to 1 at the end.
	/// </summary>
	private IEnumerator TestTimeFunctions()
	{
		float lastTime = Time.time;
		Time.timeScale = 1.0f;
		yield return new WaitForSeconds(2.0f);
		Dbg.Log("WaitForSeconds(2.0) with timeScale=1.0 advanced Time.time by "+(Time.time - lastTime));
		lastTime = Time.time;
		Time.timeScale = 0.5f;
		yield return new WaitForSeconds(2.0f);
		Dbg.Log("WaitForSeconds(2.0) with timeScale=0.5 advanced Time.time by "+(Time.time - lastTime));
		Time.timeScale = 1.0f;
	}

	/// <summary>
	/// Enumerates the animation names in the queue and plays the next one on each bottom-left
	/// press. The yield after each play lets the flag be cleared before the next name is
	/// considered.
	/// </summary>
	private IEnumerator CycleAnims()
	{
		while (true)
		{
			yield return null;
			foreach (string anim in m_cubAnims)
			{
				while (!m_blButtonPressed)
				{
					yield return null;
				}
				m_cubAnims.PlayAnimNow(anim, 1.0f);
				yield return null;
			}
		}
	}

	/// <summary>
	/// A top-right press enables or disables the animation queue, pausing or resuming it.
	/// </summary>
	private IEnumerator TogglePause()
	{
		while (true)
		{
			while (!m_trButtonPressed)
			{
				yield return null;
			}
			m_cubAnims.enabled = !m_cubAnims.enabled;
			yield return null;
		}
	}
	
	/// <summary>
	/// Each mode runs until a bottom-right press. The extra yield between modes lets that press be
	/// cleared so it doesn't also end the next mode. Each mode switch emits a particle burst.
	/// </summary>
	private IEnumerator CycleModes()
	{
		while (true)
		{
			HappyTiger();
			yield return StartCoroutine(CameraScript());
			yield return null;
			HappyTiger();
			yield return StartCoroutine(CameraPanScript());
			yield return null;
			HappyTiger();
			yield return StartCoroutine(HeadLookScript());
			yield return null;
		}
	}
	
	private void HappyTiger()
	{
		if (happyPFX) 
		{
			happyPFX.particleEmitter.Emit(30);
		}
	}

    private void HandleNewGesture(System.Collections.Generic.List<GestureLib.GestureState> _newGestures)
    {
        // Only the first gesture of a batch is taken, and only when none is being tracked.
        if (m_currentTouch == null && _newGestures.Count > 0)
        {
            m_currentTouch = _newGestures[0];
        }
    }
	
	private IEnumerator HandleButtonPresses()
	{
		while (true)
		{
			m_trButtonPressed = false;
			m_blButtonPressed = false;
			m_brButtonPressed = false;
			
			// For example, with the cub 10 units away the eye targets sit 1 unit in front of the
			// camera.
			float projectDist = ((m_cub.transform.position - m_camera.transform.position).magnitude * 0.1f);
			
			// Dividing 0.25 by the aspect ratio keeps the eye targets a fixed fraction of screen
			// height apart. With aspect 1.5 they sit at viewport x 0.333 and 0.667.
			m_rightEyeHeadLookTarget.WorldPosition = m_camera.camera.ViewportToWorldPoint(new Vector3(0.5f + 0.25f/m_camera.camera.aspect, 0.6f, projectDist));
			m_leftEyeHeadLookTarget.WorldPosition = m_camera.camera.ViewportToWorldPoint(new Vector3(0.5f - 0.25f/m_camera.camera.aspect, 0.6f, projectDist));
			
            if (m_currentTouch != null)
            {
                if (m_currentTouch.IsActive)
                {
                    if (m_touchMoved)
                    {
                        m_touchDelta = (m_currentTouch.TouchPosition - m_touchPos);
                    }
                    else
                    {
                        m_touchDelta = Vector2.zero;
                    }

                    m_touchPos = m_currentTouch.TouchPosition;
                    m_touchMoved = true;
                }
                else
                {
                    // A press is decided when the touch ends, and only for gestures of type Touch.
                    m_touchMoved = false;

                    if (m_currentTouch.Type == GestureLib.GestureState.Types.Touch)
                    {
                        if (m_currentTouch.TouchPosition.x <= buttonSize)
                        {
                            // The top-left corner is tested but triggers nothing.
                            if (m_currentTouch.TouchPosition.y <= buttonSize)
                            {
                            }
                            else if (m_currentTouch.TouchPosition.y >= Screen.height - buttonSize)
                            {
                                m_blButtonPressed = true;
                            }
                        }
                        else if (m_currentTouch.TouchPosition.x >= Screen.width - buttonSize)
                        {
                            if (m_currentTouch.TouchPosition.y <= buttonSize)
                            {
                                m_trButtonPressed = true;
                            }
                            else if (m_currentTouch.TouchPosition.y >= Screen.height - buttonSize)
                            {
                                m_brButtonPressed = true;
                            }
                        }
                    }

                    // Forgetting the ended touch lets HandleNewGesture accept the next one.
                    m_currentTouch = null;
                }
            }
            
			yield return null;
		}
	}
	
	/// <summary>
	/// Both axes end up divided by screen height. With a height of 768, a delta of (76.8, 0)
	/// becomes (0.1, 0).
	/// </summary>
	private Vector2 NormaliseTouchDelta(Vector2 _touchPosition)
	{
		float x = _touchPosition.x / Screen.width;
		x *= (float)Screen.width / (float)Screen.height;
		float y = _touchPosition.y / Screen.height;
		
		return new Vector2(x, y);
	}
	
	private void SetAlert(string _alert)
	{
		m_currentStatusAlert = _alert;
		DebugUtils.StatusAlert.Add(_alert);
	}
	
	private void UnsetAlert()
	{
		DebugUtils.StatusAlert.Remove(m_currentStatusAlert);
		m_currentStatusAlert = null;
	}
	
	private IEnumerator CameraScript()
	{
		SetAlert("Camera Rotate");
		
		m_demoHeadLookTarget.Active = false;
		m_rightEyeHeadLookTarget.Active = true;
		m_leftEyeHeadLookTarget.Active = true;
		m_cubHeadLook.NullTarget.Active = true;
		
		while (!m_brButtonPressed)
		{
			if (m_touchMoved)
			{
				// Vertical drag changes the orbit distance, clamped to at least 0.1 so the camera
				// never reaches the look point. Horizontal drag orbits around world up at 0.5
				// degrees per unit. For example, 0.1 screen heights times 200 gives 20, which is
				// 10 degrees.
				Vector2 touchMove = NormaliseTouchDelta(m_touchDelta) * 200.0f;
				
				Vector3 lookVec = m_camera.transform.position - m_cameraLook;
				lookVec = lookVec.normalized * Mathf.Max(0.1f, lookVec.magnitude + touchMove.y);
				lookVec = Quaternion.AngleAxis(touchMove.x * 0.5f, Vector3.up) * lookVec;
				
				m_camera.transform.position = m_cameraLook + lookVec;
				UpdateCameraLookAt();
			}
			yield return null;
		}
		
		UnsetAlert();
	}
	
	private IEnumerator CameraPanScript()
	{
		SetAlert("Camera Pan");
		
		m_demoHeadLookTarget.Active = false;
		m_rightEyeHeadLookTarget.Active = true;
		m_leftEyeHeadLookTarget.Active = true;
		m_cubHeadLook.NullTarget.Active = true;
		
		while (!m_brButtonPressed)
		{
			if (m_touchMoved)
			{
				Vector2 touchMove = NormaliseTouchDelta(m_touchDelta) * 200.0f;
				
				// The camera and the look point move by the same amount, so the camera slides
				// sideways and vertically without turning.
				Vector3 right = Vector3.Cross(m_cameraLook - m_camera.transform.position, Vector3.up).normalized;
				Vector3 move = right * touchMove.x * -0.5f;
				move.y -= touchMove.y;
			
				m_camera.transform.position += move;
				m_cameraLook += move;
				
				UpdateCameraLookAt();
			}
			yield return null;
		}
		
		UnsetAlert();
	}
	
	private IEnumerator HeadLookScript()
	{
		SetAlert("Headlook");
		
		m_demoHeadLookTarget.Active = false;
		m_rightEyeHeadLookTarget.Active = true;
		m_leftEyeHeadLookTarget.Active = true;
		// The null target is switched off here, so the head follows only the finger or the eye
		// targets.
		m_cubHeadLook.NullTarget.Active = false;
		
		while (!m_brButtonPressed)
		{
			if (m_touchMoved)
			{
				// The touch y is flipped against Unity's screen space. The point is placed halfway
				// between the camera and the cub.
				Vector3 worldSpacePos = m_camera.camera.ScreenToWorldPoint(
					new Vector3(m_touchPos.x, Screen.height-m_touchPos.y, 
					(m_cub.transform.position - m_camera.transform.position).magnitude * 0.5f));
				m_demoHeadLookTarget.WorldPosition = worldSpacePos;
				m_demoHeadLookTarget.Active = true;
				m_rightEyeHeadLookTarget.Active = false;
				m_leftEyeHeadLookTarget.Active = false;
			}
			else
			{
				m_demoHeadLookTarget.Active = false;
				m_rightEyeHeadLookTarget.Active = true;
				m_leftEyeHeadLookTarget.Active = true;
			}
			yield return null;
		}
		
		UnsetAlert();
	}
	
	private void UpdateCameraLookAt()
	{
		// Called after every camera move so the camera keeps facing m_cameraLook.
		m_camera.transform.rotation = Quaternion.LookRotation(m_cameraLook - m_camera.transform.position);
	}
}
