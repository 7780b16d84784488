/*
 * Turns a single horizontal touch drag into a 0-to-1 position for the stage's selected groove
 * prop, and plays a looping move sound while the drag lasts. The constructor registers HandleTouch
 * with the global gesture system, and HandleTouch keeps one gesture at a time. Each frame, Update
 * feeds that touch's x movement into a pending drag, and Inertia eases the drag into a clamped
 * pixel offset that is written back through Stage. When the touch ends, Release discards the
 * remaining drag and the sound fades out and pauses. Destroy must be called to unregister the
 * handler and return the audio source.
 */
using System.Collections.Generic;
using System.Linq;
using GameCodeShared;
using GestureLib;
using UnityEngine;
using Utils;
using FrontEnd;

namespace StageGame
{
	/// <summary>
	/// Used to manage manual placement of stage objects.
	/// </summary>
	class StageObjectPlacementManager
	{
		bool				m_active;
		GestureState 		m_currentTouch;
		GestureSystem.NewGestureHandler m_gestureHandler;
        Vector2 m_currentTouchPosition;
        Vector2 m_lastTouchPosition;
		float				m_snapDistance		= 35.0f;
		float				m_snapThreshold		= 10.0f;
		float				m_snapDragThreshold	= 20.0f;
		int					m_lastSnap			= 1;
		float				m_distanceModifier	= 1.0f;
		Vector2				m_inertiaRate		= new Vector2(8, 8);
		Vector2				m_accumulatedTranslate	= new Vector2(0, 0);
		Vector2				m_actualTranslate		= new Vector2(0, 0);
		AudioClip			m_movementSound;
        IAudioSource m_movePropAudioSource;

        /// <summary>
        /// Class constructor.
        /// </summary>
		public StageObjectPlacementManager()
		{
			m_gestureHandler		= HandleTouch;
			GlobalGestureSystem.Instance.AddNewGestureHandler(m_gestureHandler);	

            m_movePropAudioSource = AudioSourceWrapper.GetAudioSource(GameObject.Find("PropMoveAudioSource"));
			m_movementSound			= AudioLibrary.GetClip("Stage_Prop_Move_loop");
		}

		public bool Active
		{
			get {return m_active;}
			set 
			{ 
				m_active = value; 
				
				// Activating re-reads the stored prop position, so each new activation starts from
				// where the prop actually sits.
				if(value)
				{
					Reset();
				}
			}
		}

		/// <summary>
		/// Returns the groove item to resting position.
		/// </summary>
		public void Reset()
		{
			float magnitude			= Stage.Get().GetSelectedGrooveModifier();
			
			if(magnitude != 0)
			{
				// Inverse of the setPos formula in Inertia: with width 1000, modifier 2 and
				// position 0.5, this gives 1000 / 2 * 0.5 = 250 px, and Inertia maps 250 * 2 /
				// 1000 back to 0.5. The zero check avoids dividing by zero.
				m_actualTranslate.x		= Screen.width / magnitude * Stage.Get().GetSelectedGroovePropPosition();
			}
			else
			{
				m_actualTranslate.x		= 0;
			}
			m_actualTranslate.y		= 0;
		}

		/// <summary>
		/// Releases the gesture handler.
		/// </summary>
		public void Destroy()
		{
            AudioSourceWrapper.ReturnAudioSource(ref m_movePropAudioSource);
			GlobalGestureSystem.Instance.RemoveNewGestureHandler(m_gestureHandler);	
		}
		
		/// <summary>
		/// Handles a new swipe gesture.
		/// </summary>
		/// <param name="_newGestures">The new gestures.</param>
        private void HandleTouch(List<GestureState> _newGestures)
		{
			// Only the first new gesture is taken, and only while no touch is held; later gestures
			// are ignored until Update clears m_currentTouch.
			if (m_currentTouch == null && _newGestures.Count > 0)
			{
				m_currentTouch = _newGestures[0];
				// Seeding the position makes the first MoveGrooveObject delta start at the touch
				// point instead of a stale earlier position.
				m_currentTouchPosition = m_currentTouch.UnfilteredTouchPosition;
			}
		}

		/// <summary>
		/// Release the stage item groove.
		/// </summary>
		private void Release()
		{
			if(Mathf.Abs(m_accumulatedTranslate.x) < m_snapThreshold)
			{
				float fSnap = (m_actualTranslate.x / (0.01f * Screen.width)) / m_snapDistance;
				
				float fAbsSnap = Mathf.Abs(fSnap);
				int intSnap    = (int)fAbsSnap;
				if(fAbsSnap - intSnap>0.50f) intSnap++; else intSnap--;

				if(m_lastSnap == intSnap)
				{
					if(m_accumulatedTranslate.x < m_snapDragThreshold)
					{
						intSnap++;
					}
					else if(m_accumulatedTranslate.x > -m_snapDragThreshold)
					{
						intSnap--;
					}
				}
				
				m_accumulatedTranslate.x	= -m_actualTranslate.x - intSnap * m_snapDistance * Screen.width * 0.01f;
				m_lastSnap					= intSnap;
			}

			// Clearing the pending drag stops Inertia from carrying the prop any further once the
			// finger lifts.
			m_accumulatedTranslate = Vector2.zero;
		}

        /// <summary>
        /// Applies the current gesture onto the currently maniuplated object.
        /// </summary>
		public void Update()
		{
			// With nothing selected, the touch state and sound are left untouched.
			if ( Stage.Get().GetSelectedGrooveItemID() == UnlockableItemID.Unlockable_None )
				return;

			if (Active)
			{
				if (m_currentTouch != null && m_currentTouch.IsActive)
				{
				    MoveGrooveObject(m_currentTouch.UnfilteredTouchPosition);

                    if (m_movePropAudioSource.IsPlaying() == false)
                    {
                        m_movePropAudioSource.SetClip(m_movementSound);

				        AudioSourceWrapper.Play(m_movePropAudioSource);
                    }
                    else
                    {
                        // MoveGrooveObject has just updated both positions, so this is the pixel
                        // movement for this frame. Volume rises by that amount scaled by
                        // deltaTime, capped at 1. A still finger fades the volume at 1.5 per
                        // second.
                        float audioVolumeDelta = Mathf.Abs(m_currentTouchPosition.x - m_lastTouchPosition.x);
                        if (audioVolumeDelta > 0.0f)
                            m_movePropAudioSource.SetVolume(Mathf.Min(m_movePropAudioSource.GetVolume() + (audioVolumeDelta * Time.deltaTime), 1.0f));
                        else
                            m_movePropAudioSource.SetVolume(Mathf.Max(m_movePropAudioSource.GetVolume() - (1.5f * Time.deltaTime), 0.0f));
                    }

				    // This flag is set on every frame a touch is held, even if the finger has not
				    // moved.
				    FrontEnd.GUI.s_stageMainScreen.m_HasEdittedStage = true;
				}
				else
				{
					m_currentTouch = null;
					Release();

					if (m_movePropAudioSource.IsPlaying() && m_movePropAudioSource.GetClip() == m_movementSound)
                    {
                        m_movePropAudioSource.SetVolume(Mathf.Max(m_movePropAudioSource.GetVolume() - (1.5f * Time.deltaTime), 0.0f));

                        // The Max clamp above ensures the volume reaches exactly 0, so the pause
                        // happens.
                        if (m_movePropAudioSource.GetVolume() == 0.0f)
                        {
                            AudioSourceWrapper.Pause(m_movePropAudioSource);
                        }
                    }
				}

				Inertia();
			}
			else
			{
				m_currentTouch = null;

				if (m_movePropAudioSource.IsPlaying() && m_movePropAudioSource.GetClip() == m_movementSound)
                {
                    m_movePropAudioSource.SetVolume(Mathf.Max(m_movePropAudioSource.GetVolume() - (1.5f * Time.deltaTime), 0.0f));

                    if (m_movePropAudioSource.GetVolume() == 0.0f)
                    {
                        AudioSourceWrapper.Pause(m_movePropAudioSource);
                    }
                }
			}
		}

        /// <summary>
		/// Moves the groove object to the gestures position.
		/// </summary>
		/// <param name="_touchPos">The touch pos.</param>
		private void MoveGrooveObject(Vector2 _touchPos)
		{
            m_lastTouchPosition = m_currentTouchPosition;
			m_currentTouchPosition = _touchPos;
			float fDiffX = (m_currentTouchPosition.x - m_lastTouchPosition.x);
			m_accumulatedTranslate.x += fDiffX;
		}
		
		/// <summary>
		/// Slows the groove item to a stop.
		/// </summary>
		private void Inertia()
		{
			// Skipped once the drag is zero, so the stage is not rewritten while idle.
			if(Mathf.Abs(m_accumulatedTranslate.x) > 0)
			{
				float magnitude			= Stage.Get().GetSelectedGrooveModifier();

				// Each frame moves a share of the pending drag (rate 8 times deltaTime, about 13%
				// at 60 fps) into the actual offset and removes the same share from the pending
				// drag. The drag therefore decays smoothly rather than jumping.
				m_actualTranslate.x		+= m_accumulatedTranslate.x * m_inertiaRate.x * Time.deltaTime;
				// The clamp keeps setPos below within 0 to m_distanceModifier.
				m_actualTranslate.x		= Mathf.Clamp(m_actualTranslate.x, 0, Screen.width / magnitude);

				m_accumulatedTranslate.x -= m_accumulatedTranslate.x * m_inertiaRate.x * Time.deltaTime;
				
				float setPos = (m_actualTranslate.x * magnitude * m_distanceModifier) / Screen.width;

				Stage.Get().SetGroovePropPosition(setPos);
			}
		}
	}
}
