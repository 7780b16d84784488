/*
 * Plain data classes for the throwing game's settings, with defaults set by field initializers.
 * AnimCatchInfo pairs an animation name with a catch time, a maximum height and forward and right
 * values. ThrowingGameConfig holds an array of these, plus aim, camera, throw-angle and swipe-time
 * values. Both classes have public parameterless constructors, which XmlSerializer needs.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace BallGame
{
	public class AnimCatchInfo
	{
		public string	m_animName = string.Empty;
		public float	m_timeToCatch = 1.0f;
		public float	m_maxCatchHeight = 0.0f;
		public float	m_forward = 30;
		public float	m_right = 0;
	
		public AnimCatchInfo()
		{
		}
		/// <summary>
		/// Height comes before time here, unlike the field order, so callers must pass them in this
		/// order.
		/// </summary>
		public AnimCatchInfo(string _name, float _height, float _time, float _forward, float _right)
		{
			m_animName = _name;
			m_maxCatchHeight = _height;
			m_timeToCatch = _time;
			m_forward = _forward;
			m_right = _right;
		}
	}
	
	public class ThrowingGameConfig
	{
		/// <summary>
		/// XmlSerializer writes and reads this array under the element name CatchInfo.
		/// </summary>
		[XmlArrayAttribute(ElementName = "CatchInfo", IsNullable = true)]
		public AnimCatchInfo[]	m_catchInfo = null;

		public bool		m_echoToConsole = true;
		public bool		m_autoThrowActive = false;
		public bool		m_showDebugScore = false;

		public float	m_maxAimAdjustAngle = 10.0f;
		public float	m_innerAimZone = 10.0f;
		public float	m_excludeAimZone = 30.0f;

		public float	m_catBoredTime = 8.0f;

		/// <summary>
		/// The default centre is 636 units along negative z, matching m_hexagonCentreDistance.
		/// Changing one field does not update the other.
		/// </summary>
		public Vector3 m_hexagonCentre = new Vector3(0.0f, 0.0f, -636.0f);
		public float m_hexagonCentreDistance = 636.0f;

		public float m_cameraHeight = 38.0f;
		public float m_cameraAngle = 0.0f;
		public float m_cameraMaxTurn = 25.0f;			// max number of degrees player is allowed to turn around camera
		public float m_ballHeight = 19.0f;
		
		public float m_horizThrowFOVModifier = 1.0f;
		public float m_vertThrowMinAngle = 20.0f;
		public float m_vertThrowMaxAngle = 80.0f;
		public float m_vertMaxDiscClimb = 30.0f;
		public float m_vertMinDiscClimb = 0.0f;
		
		public float m_minThrowSwipeTime = 0.02f;
		public float m_maxThrowSwipeTime = 1.0f;
	}
	
}
