using UnityEngine;
using System.Collections.Generic;

namespace GestureLib
{
	/// <summary> 
	/// Gesture recording for playback that simulates touches
	/// </summary>
	/// 
	public class GestureRecordingPlayback
	{
        public const float TapDelay = 0.1f;

		private float m_playbackStartedTime;

		private bool m_isPlayingBack = false;
        private List<GesturePosition> m_touches;
		private int m_lastTouchIndex;

		/// <summary>
		/// Name of the gesture recording
		/// </summary>
        /// 
        public string Name;

		
		/// ///////////////////////////////////////////////////////
		/// <summary> Constructor (called from XMLLoader class)
		/// 
		/// </summary>
		internal GestureRecordingPlayback (List<GesturePosition> _touches)
		{
			m_touches = _touches;

			m_lastTouchIndex = -1;
        }

        /// <summary>
        /// Creates a simulated tap event
        /// </summary>
        /// <param _position="Vector2">The screen position to simulate a tap at</param>
        /// <returns>A new instance of the playback class for this tap</returns>
        public static GestureRecordingPlayback GetPlaybackForTapAt(Vector2 _position)
        {
            List<GesturePosition> touches = new List<GesturePosition>();

            GesturePosition tapStart = new GesturePosition();
            tapStart.x = _position.x;
            tapStart.y = _position.y;
            tapStart.timestamp = 0.0f;
            touches.Add(tapStart);

            GesturePosition tapEnd = new GesturePosition();
            tapEnd.x = _position.x;
            tapEnd.y = _position.y;
            tapEnd.timestamp = TapDelay;
            touches.Add(tapEnd);

            return new GestureRecordingPlayback(touches);
        }

		// ///////////////////////////////////////////////////////
		/// <summary>
		/// Allows the Gesture Manager to find out if an input
		/// has reached the end of its recording
		/// </summary>
		/// <value><c>true</c> if is playing back; otherwise, <c>false</c>.</value>
		public bool IsPlayingBack
		{
			get { return m_isPlayingBack; }
		}

		// ///////////////////////////////////////////////////////
		public void BeginPlayback()
		{
			m_isPlayingBack = true;
			m_playbackStartedTime = Time.realtimeSinceStartup;


			GesturePosition firstPosition = m_touches[0];
			float firstTimestamp = firstPosition.timestamp;
			firstPosition.timestamp = m_playbackStartedTime;

			for (int i = 1; i < m_touches.Count; ++i)
			{
				firstPosition = m_touches[i];
				firstPosition.timestamp =
					firstPosition.timestamp - firstTimestamp +
					m_playbackStartedTime;
			}
		}

		// ///////////////////////////////////////////////////////
		public void StopPlayback()
		{
			m_isPlayingBack = false;
			m_lastTouchIndex = -1;
		}


		// ///////////////////////////////////////////////////////
		/// <summary>
		/// Get the next touch that has happened, since the dt prior
		/// </summary>
		/// <param name="_deltaTime">Delta time, ie current time - this time the function was called</param>
		/// <returns>A touch object, matching the data as it was originally recorded</returns>
		public GestureTouch GetNextTouch(float _deltaTime)
		{
			if (!m_isPlayingBack)
			{
				return null;
			}


			float timeNow = Time.realtimeSinceStartup;


			int index = m_lastTouchIndex;
			bool isFirstTouch = index < 0;
			if (index < 0)
			{
				index = 0;
				m_lastTouchIndex = 0;
			}


			GestureTouch touch;
			touch = new GestureTouch();
			touch.tapCount = 1;


			while (index < m_touches.Count - 1 &&
				timeNow >= m_touches[index+1].timestamp)
			{
				++index;
			}


			if(index == m_touches.Count-1)
			{
				touch.phase = TouchPhase.Ended;
				StopPlayback();
			}
			else if (index == 0 && isFirstTouch)
			{
				touch.phase = TouchPhase.Began;
			}
			else if (index == m_lastTouchIndex)
			{
				touch.phase = TouchPhase.Stationary;
			}
			else
			{
				touch.phase = TouchPhase.Moved;
			}

			

			GesturePosition currentPosition = m_touches[index];
			GesturePosition lastPosition;
			if(m_lastTouchIndex >= 0)
			{
				lastPosition = m_touches[m_lastTouchIndex];
			}
			else
			{
				lastPosition = currentPosition;
			}


			touch.position.x = currentPosition.x * Screen.width;
			touch.position.y = currentPosition.y * Screen.height;

			if (m_lastTouchIndex >= 0 && index > m_lastTouchIndex)
			{
				touch.deltaPosition.x = (currentPosition.x - lastPosition.x) * Screen.width;
				touch.deltaPosition.y = (currentPosition.y - lastPosition.y) * Screen.height;
			}
			else
			{
				touch.deltaPosition.x = 0.0f;
				touch.deltaPosition.y = 0.0f;
			}


			if (index > 0)
			{
				touch.deltaTime = m_touches[index].timestamp - m_touches[index - 1].timestamp;
			}
			else
			{
				touch.deltaTime = 0.0f;
			}
			

			touch.fingerId = 0;
			

			m_lastTouchIndex = index;
			return touch;
		}
	}
}
