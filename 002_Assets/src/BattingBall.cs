/*
 * Simulates one ball in the batting game: it moves the ball along parabolic or single-bounce
 * paths, grades player taps by timing and by distance on screen, and plays hit and bounce sounds
 * and particles. ParseXML loads each ball's tuning into a static table keyed by item ID, and the
 * constructor and the Properties getter both read that table. A Hit or AutoHit call picks a
 * target, SetNewTarget builds a BallPhysicsState, spin is written into that state, and
 * UpdatePosition then advances it each frame through MoveBall until the time to target runs out.
 * Taps are graded only while the ball is Inbound, which only HitToPlayer sets. The sound
 * containers are static and shared by all balls, and they are reloaded when a ball with a
 * different ID is constructed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GameCodeShared;
using UnityEngine;

public class BattingBall
{
	/// <summary>
	/// GetResult measures tap offsets in ball screen radii and compares squared lengths with these
	/// limits. Past the worse-hit limit the grade is capped at NearMiss, and past the near-miss
	/// limit (10^8 once squared) it becomes Miss. The good-hit limit only has an effect if it is
	/// set below the worse-hit limit.
	/// </summary>
	private const float c_goodHitRadiusMult = 1.0f;
	private const float c_worseHitRadiusMult = 1.0f;
	private const float c_nearMissRadiusMult = 10000.0f;
	private const float c_maxVerticalRelativeSpeed = 0.8f;
	/// <summary>
	/// Raising this to a power in [-1, 1) gives a pitch factor between 2^(-1/6) and 2^(1/6), which
	/// is two semitones either way.
	/// </summary>
	private const double c_maxHitPitchShift = 1.122462048309373; // (2^(1/6))
	private ParticleEmitter m_impactEmitter;
	private ParticleEmitter m_trailEmitter;

	/// <summary>
	/// s_defaultProperties is only created by ParseXML, so ParseXML must run before any ball is
	/// constructed. An ID missing from the XML gets a BallProperties entry with default values, so
	/// the Properties getter still finds a key for it.
	/// </summary>
	public BattingBall(GameObject _ballObject, UnlockableItemID _id)
	{
		Ball = _ballObject;
		ID = _id;

		if (!s_defaultProperties.ContainsKey(ID))
		{
			s_defaultProperties[ID] = new BattingBall.BallProperties();
		}

		// Setup sounds and rendering
		SetupSounds(_id);
		SetupRendering();

		// The trail is the first ParticleEmitter under the ball object. SetNewTarget switches it
		// on, and it is switched off when the ball stops or is hidden.
		m_trailEmitter = Ball.GetComponentInChildren<ParticleEmitter>();

		// Find corresponding impact emitter (minigame awards only)
		if (_id == UnlockableItemID.LargeBall_Blossom)
		{
			// The emitter is found by scene object name and only for this ball. Otherwise
			// m_impactEmitter stays null and PlayHitEffects skips the burst.
			GameObject impactEmitter = GameObject.Find("ImpactEmitter_Blossom");
			if (impactEmitter != null)
				m_impactEmitter = impactEmitter.particleEmitter;
		}
	}

	/// <summary>
	/// Distance bands for grading. GetResult takes the ball's remaining distance along its path,
	/// which is positive before arrival and negative after it, and returns the band that distance
	/// falls into. The early and late sides use separate limits.
	/// </summary>
	private class DistanceTolerances
	{
		public float m_earlyMiss = 200.0f;
		public float m_earlyBad = 200.0f;
		public float m_earlyOK = 100.0f;
		public float m_earlyGood = 70.0f;
		public float m_earlyExcellent = 40.0f;
		public float m_earlyPerfect = 20.0f;

		public float m_latePerfect = 20.0f;
		public float m_lateExcellent = 40.0f;
		public float m_lateGood = 70.0f;
		public float m_lateOK = 100.0f;
		public float m_lateBad = 130.0f;

		/// <summary>
		/// Example: 85 early is not above 100 but is above 70, so it gives OK. At -50 the late
		/// distance is 50, which is above 40, so it gives Good. Exactly 0 takes the late side and
		/// gives Perfect. Early distances above m_earlyMiss give NoEffect, so taps are ignored
		/// while the ball is still far away.
		/// </summary>
		public BattingBall.Result GetResult(float _distEarly)
		{
			if (_distEarly > 0.0f)
			{
				if (_distEarly > m_earlyMiss)
					return BattingBall.Result.NoEffect;
				else if (_distEarly > m_earlyBad)
					return BattingBall.Result.Miss;
				else if (_distEarly > m_earlyOK)
					return BattingBall.Result.Bad;
				else if (_distEarly > m_earlyGood)
					return BattingBall.Result.OK;
				else if (_distEarly > m_earlyExcellent)
					return BattingBall.Result.Good;
				else if (_distEarly > m_earlyPerfect)
					return BattingBall.Result.Excellent;
				else
					return BattingBall.Result.Perfect;
			}
			else
			{
				// The timer has gone negative. An inbound ball keeps flying past its target, so
				// this late distance keeps growing until the ball leaves the screen.
				float distLate = -_distEarly;

				// Beyond m_lateBad a late ball counts as Miss, whereas a far early ball gives
				// NoEffect.
				if (distLate > m_lateBad)
					return BattingBall.Result.Miss;
				else if (distLate > m_lateOK)
					return BattingBall.Result.Bad;
				else if (distLate > m_lateGood)
					return BattingBall.Result.OK;
				else if (distLate > m_lateExcellent)
					return BattingBall.Result.Good;
				else if (distLate > m_latePerfect)
					return BattingBall.Result.Excellent;
				else
					return BattingBall.Result.Perfect;
			}
		}
	}

	/// <summary>
	/// Holds the flight of the current path. An outbound ball is snapped to m_endPoint once
	/// m_timeToTarget falls below zero. MoveBall integrates m_currentVelocity, and UpdatePosition
	/// applies the spin fields. A null state means the ball is not moving.
	/// </summary>
	private class BallPhysicsState
	{
		public Vector3 m_endPoint;
		public float m_timeToTarget;
		public Vector3 m_currentVelocity;

		public float m_currentSpinSpeed;
		public Vector3 m_currentSpinAxis = Vector3.up;
	}

	// Ball result types
	public enum Result
	{
		/// <summary>
		/// Rank matters: the code compares results with &lt; and &gt;, so members run from Error
		/// (lowest) to Perfect. A new member must be inserted at its rank.
		/// </summary>
		Error = 0,
		NoEffect,
		Miss,
		NearMiss,
		Bad,
		OK,
		Good,
		Excellent,
		Perfect,
		MAX,
		
		/// <summary>
		/// These aliases share values with real members. OK is the lowest result that keeps the
		/// combo, counts as a hit and pops a bubble. NearMiss is the lowest result that still makes
		/// HitToCub and HitToOffscreen move the ball.
		/// </summary>
		MaintainCombo = OK,
		CountsAsHit = OK,
		HitBall = NearMiss,
		PopsBonusBubble = OK // Used when we hit a bubble from the side
	}

	/// <summary>
	/// NearMiss shows the same text as Miss. Error, NoEffect and MAX have no entry, so
	/// GetResultName returns an empty string for them.
	/// </summary>
	private static Dictionary<Result, String> c_resultStrings = new Dictionary<Result, String> { 
		{ Result.Miss, "Miss" },
		{ Result.NearMiss, "Miss" },
		{ Result.Bad, "Bad" },
		{ Result.OK, "OK" },
		{ Result.Good, "Good" },
		{ Result.Excellent, "Excellent" },
		{ Result.Perfect, "Perfect" }
	}; 

	public static String GetResultName(Result _result)
	{
		string name;

		if (c_resultStrings.TryGetValue(_result, out name))
			return name;
		else
			return string.Empty;
	}

	// Ball properties
	public class BallProperties
	{
		/// <summary>
		/// Besides sizing the ball, this is the height of the ball centre at which MoveBall and the
		/// path generators bounce it off the ground. GetScreenPos scales it to the ball's radius on
		/// screen.
		/// </summary>
		public const float c_ballRadius = 13.195f;

		/// <summary>
		/// Each field is read from the named XML attribute by XmlSerializer. A field whose
		/// attribute is absent keeps its initial value.
		/// </summary>
		[XmlAttribute("id")]
		public UnlockableItemID m_id = new UnlockableItemID();
		[XmlAttribute("bounciness")]
		public float m_bounciness = 0.7f;
		/// <summary>
		/// A poor hit resets CurrentSpeed to this horizontal speed, and so does a speed near zero.
		/// maxSpeed caps the result of the hit multipliers.
		/// </summary>
		[XmlAttribute("startSpeed")]
		public float m_defaultSpeed = 200.0f;
		[XmlAttribute("maxSpeed")]
		public float m_maximumSpeed = 600.0f;
		[XmlAttribute("speedIncMult")]
		public float m_speedMultiplier = 1.04f;
		/// <summary>
		/// Spin in degrees per second; UpdatePosition multiplies it by elapsed time for
		/// Quaternion.AngleAxis.
		/// </summary>
		[XmlAttribute("maxSpin")]
		public float m_maxAngSpeedDegrees = 360.0f;
		[XmlAttribute("minBonusDelay")]
		public int m_minBonusDelay = 5;
		[XmlAttribute("maxBonusDelay")]
		public int m_maxBonusDelay = 9;
		[XmlAttribute("baseScore")]
		public int m_baseScore = 1;
		[XmlAttribute("gravityMult")]
		public float m_gravityMult = 1.0f;
	}

	public UnlockableItemID ID { get; private set; }
	public GameObject Ball { get; private set; }

	private static Dictionary<UnlockableItemID, BallProperties> s_defaultProperties;
	private BallProperties m_overrideProperties = null;
	/// <summary>
	/// An override assigned by callers takes precedence over the shared defaults for this ID, and
	/// assigning null returns to the defaults. The getter is private, so outside code reads values
	/// through the Get methods.
	/// </summary>
	public BallProperties Properties { private get { return (m_overrideProperties != null) ? m_overrideProperties : s_defaultProperties[ID]; } set { m_overrideProperties = value; } }

	/// <summary>
	/// Each ball scales this by its gravityMult. The path generators and MoveBall all use the same
	/// value, so predicted and simulated arcs match.
	/// </summary>
	private static Vector3 c_baseGravity = -98.1f * Vector3.up;
	private static Vector3 GetGravity(BattingBall.BallProperties _ballProps)
	{
		return c_baseGravity * _ballProps.m_gravityMult;
	}

	private static DistanceTolerances c_distanceTolerances = new DistanceTolerances();
	/// <summary>
	/// The ID whose clips are currently loaded into the shared containers. SetupSounds skips
	/// reloading when a new ball has the same ID.
	/// </summary>
	private static UnlockableItemID s_lastBall = UnlockableItemID.Unlockable_None;
	private static System.Random random = new System.Random();

	/// <summary>
	/// Horizontal speed used to time paths. GetCurrentHitQuality multiplies it by the remaining
	/// time to get a distance.
	/// </summary>
	public float CurrentSpeed { get; set; }

	public Vector3 CurrentVelocity
	{
		get { return (m_physicsState != null) ? m_physicsState.m_currentVelocity : Vector3.zero; }
	}

	BallPhysicsState m_physicsState;

	/// <summary>
	/// Set true only by HitToPlayer. Every hit toward the cub or offscreen clears it, and so does
	/// HideOffscreen. Taps are graded only while it is true.
	/// </summary>
	public bool Inbound { get; private set; }

	public float TimeToTarget
	{
		// Returns -1 when no path exists. For an inbound ball the value keeps falling below zero
		// until the ball leaves the screen.
		get { return (m_physicsState != null) ? m_physicsState.m_timeToTarget : -1; }
	}

	/// <summary>
	/// Set by HitToCub on a NearMiss and cleared by HitToPlayer. UpdatePosition returns it when an
	/// outbound ball arrives.
	/// </summary>
	private bool m_nearMissed; // out of range -> no effect, but plays near-miss sound effect
	private Renderer m_renderer;

	// Gameplay info
	public float GetBaseScore()
	{
		return Properties.m_baseScore;
	}

	public int GetMinBonusDelay()
	{
		return Properties.m_minBonusDelay;
	}

	public int GetMaxBonusDelay()
	{
		return Properties.m_maxBonusDelay;
	}

	public float GetMaxSpeed()
	{
		return Properties.m_maximumSpeed;
	}

	public float GetSpeedMultiplier()
	{
		return Properties.m_speedMultiplier;
	}

	/// <summary>
	/// With the default tables this is 200, the farthest remaining distance at which GetResult can
	/// still return Bad.
	/// </summary>
	public static float GetMaxHitDistance()
	{
		return c_distanceTolerances.m_earlyBad;
	}

	public Result GetCurrentHitQuality()
	{
		if (Inbound && m_physicsState != null)
		{
			// Example: 0.25 s left at speed 400 gives 100. That is not above m_earlyOK (100) but
			// is above m_earlyGood (70), so the grade is OK.
			float distEarly = m_physicsState.m_timeToTarget * CurrentSpeed;
			return c_distanceTolerances.GetResult(distEarly);
		}
		else
			return Result.NoEffect;
	}

	/// <summary>
	/// Holds a set of clips and picks one at random without repeating the previous pick.
	/// </summary>
	private class AudioRandomContainer
	{
		private List<AudioClip> m_clips = new List<AudioClip>(5);
		private int m_lastClip = -1;

		public AudioClip ChooseClip()
		{
			int numClips = m_clips.Count;
			if (numClips == 0)
				return null;
			else if (numClips == 1)
				return m_clips[0];

			// When there is a previous pick, the draw leaves out the last index, and a draw that
			// lands on the previous pick is replaced by the last index. Example: with 3 clips and
			// last pick 1, the draw is 0 or 1, and 1 becomes 2, so 0 and 2 are equally likely.
			bool haveRepeat = m_lastClip >= 0;
			int newClip = (new System.Random()).Next(0, numClips - ((haveRepeat) ? 1 : 0));
			if (haveRepeat && newClip == m_lastClip)
				newClip = numClips - 1;

			m_lastClip = newClip;
			return m_clips[newClip];
		}

		public void AddClip(AudioClip _clip)
		{
			m_clips.Add(_clip);
		}

		public void Clear()
		{
			m_clips.Clear();
			// Resetting the last pick stops an index from the old set from steering picks in the
			// new set.
			m_lastClip = -1;
		}
	}

	// Sounds
	private static AudioRandomContainer s_hitSounds;
	private static AudioRandomContainer s_bonusHitSounds; // Played when ball hits level end target.
	private static AudioClip s_bounceSound;

	/// <summary>
	/// Returns the number of entries loaded, or 0 if the file cannot be opened or has no
	/// ArrayOfBallProperties element. A successful call replaces the whole table, dropping entries
	/// the constructor added.
	/// </summary>
	public static int ParseXML(string _filename, bool _validateXML)
	{
		using (XmlReader itemsReader = XmlFileUtils.OpenFileAsXmlReader(_filename, _validateXML))
		{
			if (itemsReader == null)
				return 0;

			if (!itemsReader.ReadToDescendant("ArrayOfBallProperties"))
				return 0;

			// ArrayOfBallProperties is the root name XmlSerializer uses for List<BallProperties>,
			// so the reader positioned on it deserializes the whole list.
			XmlSerializer deserializer = new XmlSerializer(typeof(List<BattingBall.BallProperties>));
			List<BattingBall.BallProperties> defaultProperties = (List<BattingBall.BallProperties>)deserializer.Deserialize(itemsReader);

			s_defaultProperties = new Dictionary<UnlockableItemID, BallProperties>(defaultProperties.Count);
			foreach (BallProperties properties in defaultProperties)
			{
				// Dictionary.Add throws on a duplicate key, so each id may appear only once in the
				// file.
				s_defaultProperties.Add(properties.m_id, properties);
			}

			return s_defaultProperties.Count;
		}
	}

	public HitData GetBestResult(List<Vector2> _tapPositions)
	{
		// -1 never matches a tap index, so every tap is considered.
		return GetBestResult(_tapPositions, -1);
	}

	/// <summary>
	/// Each tap is graded by GetResult, and the strict &gt; keeps the earliest of equally good
	/// taps. With no taps, or only the ignored one, the default HitData (Error, index -1) is
	/// returned.
	/// </summary>
	public HitData GetBestResult(List<Vector2> _tapPositions, int _ignoreIndex)
	{
		HitData bestResult = new HitData();

		for (int iTap=0; iTap < _tapPositions.Count; iTap++)
		{
			if (_ignoreIndex == iTap)
				continue;

			HitData result = GetResult(_tapPositions[iTap]);
			result.m_index = iTap;
			if (result.m_result > bestResult.m_result)
				bestResult = result;
		}

		return bestResult;
	}

	/// <summary>
	/// The grade picks the path. Below NearMiss nothing happens. NearMiss makes a bouncing arc
	/// toward the bad-hit target on the side of the tap. Bad resets the speed and bounces toward
	/// the good-hit target through GenerateBouncePathToCub. OK and better fly a direct arc to the
	/// good-hit target. Returns true only for Bad.
	/// </summary>
	public bool HitToCub(HitData _hitData, float _speedMult, Func<Vector3,float,Vector3> _getGoodHitTarget, Func<bool,Vector3> _getBadHitTarget)
	{
		if (_hitData.m_result < Result.HitBall)
			return false;

		bool billboard = _hitData.m_result < Result.OK;
		bool bounce = billboard && _hitData.m_result > Result.NearMiss;

		// reset to base speed if we haven't hit it in time
		if (billboard)
			CurrentSpeed = Properties.m_defaultSpeed;

		// Speed up ball (adds combo, score, speed, spin effects)
		CurrentSpeed = Math.Min((CurrentSpeed * _speedMult), Properties.m_maximumSpeed);

		Vector3 target;
		// Generate trajectory
		if (_hitData.m_result == Result.NearMiss)
		{
			// A tap left of the ball centre (negative x in ball radii) picks the left miss target.
			bool bMissLeft = _hitData.m_relativeTapPosition.x < 0.0f;
			target = _getBadHitTarget(bMissLeft);
			m_nearMissed = true;
		}
		else
		{
			target = _getGoodHitTarget(Ball.transform.position, CurrentSpeed);
		}

		// Spin and effects must follow SetNewTarget, because CalculateSpin writes into the
		// m_physicsState it creates.
		SetNewTarget(target, billboard && !bounce, bounce);

		CalculateSpin(_hitData.m_relativeTapPosition, Properties);
		PlayHitEffects();
		Inbound = false;

		return bounce;
	}

	/// <summary>
	/// Ungraded hit: it always flies a direct arc, applies random spin and leaves the ball
	/// outbound.
	/// </summary>
	public void AutoHitToCub(float _perfectSpeedMult, Func<Vector3,float,Vector3> _getHitTarget)
	{
		CurrentSpeed = Math.Min((CurrentSpeed * _perfectSpeedMult), Properties.m_maximumSpeed);

		Vector3 target = _getHitTarget(Ball.transform.position, CurrentSpeed);

		SetNewTarget(target, false, false);
		
		RandomiseSpin(Properties);
		Inbound = false;
		PlayHitEffects();
	}

	/// <summary>
	/// The launch side comes from the ball's world x: a ball left of 0 goes to the left target.
	/// Below OK the speed resets and the path bounces. Otherwise the speed is unchanged, since no
	/// multiplier is applied here.
	/// </summary>
	public void HitToOffscreen(HitData _hitData, Func<bool,Vector3> _getHitTarget)
	{
		if (_hitData.m_result < Result.HitBall)
			return;

		bool bounceAway = false;

		// reset to base speed if we haven't hit it in time
		if (_hitData.m_result < Result.OK)
		{
			CurrentSpeed = Properties.m_defaultSpeed;
			bounceAway = true; // legacy
		}

		bool launchedLeft = Ball.transform.position.x < 0.0f;
		SetNewTarget(_getHitTarget(launchedLeft), bounceAway, false);
		
		CalculateSpin( _hitData.m_relativeTapPosition, Properties );
		Inbound = false;
		PlayHitEffects();
	}

	public void AutoHitToOffscreen(Func<bool,Vector3> _getHitTarget)
	{
		bool launchLeft = Ball.transform.position.x < 0.0f;
		SetNewTarget(_getHitTarget(launchLeft), false, false);
		
		RandomiseSpin(Properties);
		Inbound = false;
		PlayHitEffects();
	}

	/// <summary>
	/// Sends the ball toward the player and makes it gradable, with speed raised to at least
	/// startSpeed. When _launch is true the hit sound and particles are skipped.
	/// </summary>
	public void HitToPlayer(Vector3 _targetPos, bool _launch)
	{
		if (CurrentSpeed < Properties.m_defaultSpeed)
			CurrentSpeed = Properties.m_defaultSpeed;

		SetNewTarget(_targetPos, false, false);
		m_nearMissed = false;

		RandomiseSpin(Properties);
		Inbound = true;

		if (!_launch)
			PlayHitEffects();
	}

	/// <summary>
	/// Parks the ball at y -100. Clearing the state makes CurrentVelocity zero and TimeToTarget -1.
	/// </summary>
	public void HideOffscreen()
	{
		Ball.transform.position = new Vector3(0.0f, -100.0f, 0.0f);
		m_physicsState = null;
		Inbound = false;
		if (m_trailEmitter != null)
			m_trailEmitter.emit = false;
	}

	/// <summary>
	/// Builds a new path from the ball's current position. A bounce toward the cub may replace
	/// CurrentSpeed with the speed that GenerateBouncePathToCub chooses.
	/// </summary>
	private void SetNewTarget(Vector3 _endPos, bool _bounceToOffscreen, bool _bounceToCub = false)
	{
		if (CurrentSpeed < 0.01f)
		{
			CurrentSpeed = Properties.m_defaultSpeed;
		}

		if (_bounceToCub)
		{
			float axisSpeed = CurrentSpeed;
			m_physicsState = GenerateBouncePathToCub(Ball.transform.position, _endPos, ref axisSpeed, Properties);
			CurrentSpeed = axisSpeed;
		}
		else
		{
			m_physicsState = GeneratePath(Ball.transform.position, _endPos, CurrentSpeed, _bounceToOffscreen, Properties);
		}

		if (m_trailEmitter != null)
			m_trailEmitter.emit = true;
	}

	/// <summary>
	/// Horizontal motion is uniform at _horizontalSpeed, so flight time is horizontal distance
	/// divided by speed. Vertical motion is a gravity arc.
	/// </summary>
	private static BallPhysicsState GeneratePath(Vector3 _startPos, Vector3 _endPos, float _horizontalSpeed, bool _bounce, BallProperties _ballProps)
	{
		// Calculate speed/angle
		if (_horizontalSpeed < 0.01f)
		{
			_horizontalSpeed = 1.0f;
		}

		BallPhysicsState state = new BallPhysicsState();
		state.m_endPoint = _endPos;

		// Generate a velocity that get the ball to the destination
		Vector3 endDisp = _endPos - _startPos;
		Vector3 endHorDisp = endDisp;
		endHorDisp.y = 0.0f;
		state.m_timeToTarget = endHorDisp.magnitude / _horizontalSpeed;
		state.m_currentVelocity = endHorDisp / state.m_timeToTarget;

		if (!_bounce)
		{
			// Example: g -98.1, T 2 and equal start and end heights give vy 98.1. Then 98.1*2 -
			// 0.5*98.1*4 = 0, so the ball is back at its start height exactly at T. The dy/T term
			// adds the straight-line rise to the end height.
			state.m_currentVelocity.y = -(0.5f * GetGravity(_ballProps).y * state.m_timeToTarget); // v = -1/2gt --> Start/end velocity is same for parabola
			if (state.m_timeToTarget > 0.001f)
				state.m_currentVelocity.y += endDisp.y / state.m_timeToTarget; // add extra velocity to reach y + graph.x*gradient

		}

		// The ball lands on the ground 60% of the way along and rebounds with bounciness.
		// m_endPoint.y is replaced by the arc height at T, so the requested end height is not
		// kept. The shared speed means the landing comes at 0.6 T.
		if (_bounce)
		{
			// v = u + gt -> u = v - gt
			// a = -d^2S/dx^2 = g
			// v = dS/dx -> s(t) = s(0) + u.t + 1/2gt^2
			// Substitute s(t) = sBounced - u.T - 1/2gT^2 + u.t + 1/2gt^2, with s(t) = 0, where t = time-to-target
			// -> sBounced = u(T-t) - 1/2gT^2 + 1/2gt^2
			// -> s(T) = u(T-T) - 1/2gT^2 + sBounced
			//         = 1/2(u.t + 1/2gt^2) - 1/2gT^2 + sBounced
			//         = sBounced + (Path to top / 2 + rise over second half)
			
			// Generate a velocity that gets ball to a point between us and the end point
			Vector3 endHalfPos = _endPos * 0.6f + _startPos *0.4f;
			endHalfPos.y = BallProperties.c_ballRadius;
			BallPhysicsState halfState = GeneratePath (_startPos, endHalfPos, _horizontalSpeed, false, _ballProps);
			state.m_currentVelocity.y = halfState.m_currentVelocity.y;

			// Calulate velocity of the ball at the point of bounce (endHalf)
			float yVelocity = halfState.m_currentVelocity.y + GetGravity(_ballProps).y * halfState.m_timeToTarget; 
			yVelocity *= -_ballProps.m_bounciness;

			// Calculate final position
			float upDownTime = state.m_timeToTarget - halfState.m_timeToTarget;
			// The remaining 0.4 T follows y = y0 + vt + gt²/2 from the landing height. During
			// flight MoveBall makes the actual bounce when the ball drops through that height.
			state.m_endPoint.y = endHalfPos.y + yVelocity * upDownTime + 0.5f * GetGravity(_ballProps).y * upDownTime * upDownTime;

		}

		return state;
	}

	/// <summary>
	/// Drops or throws the ball so it bounces once and then meets the target height, with heights
	/// measured above c_ballRadius. Two candidate flight times give two horizontal speeds, and the
	/// chosen speed is written back through io_horizontalSpeed.
	/// </summary>
	private static BallPhysicsState GenerateBouncePathToCub(Vector3 _startPos, Vector3 _endPos, ref float io_horizontalSpeed, BallProperties _ballProps)
	{
		// Calculate speed/angle
		BallPhysicsState state = new BallPhysicsState();
		state.m_endPoint = _endPos;

		// Generate a velocity that get the ball to the destination
		Vector3 endDisp = _endPos - _startPos;
		Vector3 endHorDisp = endDisp;
		endHorDisp.y = 0.0f;

		// y = 0.5at^2 + ut + x     where up is positive
		// v(t) = at + u 
		// v(b) = -v(0).e         where b is bounce time and e is energy conservation coefficient (0 < e < 1)
		// --> ab + u = -v(0).e
		// --> ab = -u.e - v(0).e
		// --> ab^2 + ub = -(u.e + v(0).e)b 
		// --> y(b) = -1/2(u.e + v(0).e)b  + ub + x

		float accel = -GetGravity(_ballProps).y; // 'a', except it's positive
		// All quantities are scaled by accel: e_u_v is a*hEnd, e_u_v_2 is a*hEnd/e², and u_v is
		// a*hStart. e_u is negative when a ball dropped from rest rebounds above the target.
		// Example: with e 0.7 and a start 100 above contact the rebound peak is 49, so a target at
		// 40 takes the first branch and one at 60 takes the second.
		float e_u_v = accel * (_endPos.y - BallProperties.c_ballRadius); // e*u + e*v(0)
		float e_u_v_2 = e_u_v / (_ballProps.m_bounciness * _ballProps.m_bounciness); // e^2*u + e^2*v(0)
		float u_v = accel * (_startPos.y - BallProperties.c_ballRadius); // u + v(0)

		float e_u = e_u_v_2 - u_v; // e^2*u - u

		if (e_u < 0.0f)
		{
			// --> y(T) = 0 = -1/2(e.u - u + 2u)T + ut + x
			float riseTime = (float)Math.Sqrt(2.0f * (_startPos.y - BallProperties.c_ballRadius) / accel);
			float deltaV = (accel * riseTime * _ballProps.m_bounciness);
			float rad = deltaV * deltaV - 2.0f * accel * (_endPos.y - BallProperties.c_ballRadius);
			float rad2 = (float)Math.Sqrt(rad);
			float time1 = riseTime + (deltaV - rad2) / accel;
			float time2 = riseTime + (deltaV + rad2) / accel;

			float xDiff = endHorDisp.magnitude;
			float horSpeed1 = xDiff / time1;
			float horSpeed2 = xDiff / time2;
			
			// time1 is shorter, so horSpeed1 is the faster speed. It is used only if it is still
			// below the requested speed; otherwise time2 is used. The start velocity is horizontal
			// only, so the ball begins by falling.
			if (horSpeed1 < io_horizontalSpeed)
			{
				io_horizontalSpeed = horSpeed1;
				state.m_timeToTarget = time1;
			}
			else
			{
				io_horizontalSpeed = horSpeed2;
				state.m_timeToTarget = time2;
			}

			state.m_currentVelocity = endHorDisp / state.m_timeToTarget;
		}
		else
		{
			// --> y(T) = 0 = -1/2(e.u - u + 0.x)T + 0 + x    {u is downward; i.e. negative, so 0.x = -x}
			//     volumeTime = yMain

			float rad = (float)Math.Sqrt(2.0f * e_u_v); // rooted : accel.t
			float yMainTime = rad / accel;
			float rad2 = (float)Math.Sqrt(2.0f * e_u); // rooted : => x = accel.t^2/2
			float rad2_2 = rad2*rad2 + 2.0f * accel * (_startPos.y - BallProperties.c_ballRadius); // rooted, squared : (accel.t^2 = 2x) => y = ut + x + 1/2.accel.t^2  = x + (accel.t^2 - rad2^2)/2 + (ut - rad2+t) + u_v = accel.t^2/2 + ut - rad2+t + u_v = - rad2t + rad2t^2/2 + ut - rad2^2
			float sumTime = (float)Math.Sqrt(rad2_2);

			float time1 = yMainTime - (rad2 - sumTime) / accel;
			float time2 = yMainTime + (rad2 + sumTime) / accel;
			
			
			float xDiff = endHorDisp.magnitude;
			float horSpeed1 = xDiff / time1;
			float horSpeed2 = xDiff / time2;

			// The same speed choice as above. The vertical start velocity points down for time1
			// and up for time2.
			if (horSpeed1 < io_horizontalSpeed)
			{
				io_horizontalSpeed = horSpeed1;
				state.m_timeToTarget = time1;
				state.m_currentVelocity = endHorDisp / state.m_timeToTarget;
				state.m_currentVelocity.y = -rad2;
			}
			else
			{
				io_horizontalSpeed = horSpeed2;
				state.m_timeToTarget = time2;
				state.m_currentVelocity = endHorDisp / state.m_timeToTarget;
				state.m_currentVelocity.y = rad2;
			}
		}

		return state;
	}

	/// <summary>
	/// Requires m_physicsState, so it must be called after SetNewTarget.
	/// </summary>
	void CalculateSpin(Vector2 _tapOffset, BallProperties _ballProps)
	{
		m_physicsState.m_currentSpinAxis = CalculateSpinAxis(_tapOffset);
		m_physicsState.m_currentSpinSpeed = CalculateSpinSpeed(_tapOffset, _ballProps);
	}

	void RandomiseSpin(BallProperties _ballProps)
	{
		System.Random randGen = new System.Random();

		// Speed runs from 0 to 0.999 of the maximum in steps of 0.001. The sin/cos axis has unit
		// length and lies in the XY plane.
		m_physicsState.m_currentSpinSpeed = randGen.Next(1000) * 0.001f * _ballProps.m_maxAngSpeedDegrees;
		float theta = (float)randGen.Next(360);
		m_physicsState.m_currentSpinAxis = new Vector3((float)Math.Sin(theta), (float)Math.Cos(theta), 0);
	}

	static Vector3 CalculateSpinAxis(Vector2 _tapOffset)
	{
		// Direction will be the left/up of the hit point -> swap and negate
		if (_tapOffset.sqrMagnitude < 0.001f)
			return Vector3.up;

		// Example: a tap to the right at (1, 0) gives axis (0,-1,0), and a tap above at (0, 1)
		// gives (-1,0,0). Very small offsets return the up axis instead, so a near-zero vector is
		// never normalized.
		Vector3 spinAxis = new Vector3(-_tapOffset.y, -_tapOffset.x, 0.0f);
		spinAxis.Normalize();
		return spinAxis;
	}

	static float CalculateSpinSpeed(Vector2 _tapOffset, BallProperties _ballProps)
	{
		// Example: offset 0.5 with maximum 360 gives 180 degrees per second. Offsets beyond one
		// ball radius clamp to the maximum.
		float speed = Math.Min(_tapOffset.magnitude, 1.0f); // Max speed of 1.0f
		return speed * _ballProps.m_maxAngSpeedDegrees;
	}

	// Returns true if we are still within moving phase, false if we've completed our move
	public bool UpdatePosition(float _time, out bool o_optimalTiming)
	{
		// Set true only for an inbound ball whose timer has run out.
		o_optimalTiming = false;

		if (m_physicsState != null)
		{
			// This one timer drives both arrival and GetCurrentHitQuality.
			m_physicsState.m_timeToTarget -= _time;

			// If we've reached the end of our trajectory, flag position as the end, remove from list if we're travelling away from the player, or else leave it where it is for collision check
			if (m_physicsState.m_timeToTarget < 0.0f)
			{
				// On outbound arrival the ball snaps to the end point, and the rotation covers
				// only the part of the frame before arrival (timer + _time). It returns
				// m_nearMissed instead of true.
				if (!Inbound)
				{
					Ball.transform.position = m_physicsState.m_endPoint;
					Ball.transform.rotation = Quaternion.AngleAxis((m_physicsState.m_timeToTarget + _time) * m_physicsState.m_currentSpinSpeed, m_physicsState.m_currentSpinAxis) * Ball.transform.rotation;
					m_physicsState = null;
					if (m_trailEmitter != null)
						m_trailEmitter.emit = false;
					return m_nearMissed; // When near-missed, report that without position processed (prevents near-miss sound spam)
				}
				else
				{
					// The ball keeps flying past its target so late taps can still be graded.
					o_optimalTiming = true; // If we're inbound, the player missed it
				}

				Vector2 screenPos;
				float screenRadius = 0.0f;					
				screenPos = GetScreenPos( out screenRadius );

				// If ball has gone off-screen (which means we've missed it), oWe want to know
				if( screenPos.y < -10 )
				{
					m_physicsState = null;
					Ball.transform.position = new Vector3(0.0f, -100.0f, 0.0f);
					CurrentSpeed = Properties.m_defaultSpeed;
					if (m_trailEmitter != null)
						m_trailEmitter.emit = false;
					return false;
				}
			}

			// Move ball toward target and spin
			if (m_physicsState != null)
			{				
				// MoveBall steps by Unity's Time.deltaTime, not by _time.
				Ball.transform.position = MoveBall(Ball.transform.position, ref m_physicsState.m_currentVelocity, Properties);
				Ball.transform.rotation = Quaternion.AngleAxis(_time * m_physicsState.m_currentSpinSpeed, m_physicsState.m_currentSpinAxis) * Ball.transform.rotation;
			}
		}
		return true;
	}

	/// <summary>
	/// Uses the exact constant-acceleration step dPos = (v + g·dt/2)·dt and updates the velocity
	/// through the ref parameter.
	/// </summary>
	private static Vector3 MoveBall(Vector3 _prevPos, ref Vector3 io_segVelocity, BallProperties _ballProps)
	{
		// Update velocity due to gravity
		Vector3 dPos = (io_segVelocity + 0.5f * GetGravity(_ballProps) * Time.deltaTime) * Time.deltaTime;
		Vector3 currentPos = _prevPos + dPos;
		
		float y1 = BallProperties.c_ballRadius - currentPos.y;
		float y2 = BallProperties.c_ballRadius - _prevPos.y;

		// Simulate ball bouncing on billboard
		if (y1 > 0.0f && y2 <= 0.0f && _prevPos.y > 0.0f)
		{
			{
				float accelY = GetGravity(_ballProps).y;
				float vPrev = -(float)Math.Sqrt( io_segVelocity.y*io_segVelocity.y + 2.0f*accelY*(BallProperties.c_ballRadius - _prevPos.y)); // Ball hasn't bounced yet - may be starting to enter this frame though
				float time = (vPrev - io_segVelocity.y) / accelY; // Work out the time the ball reached the bounce coordinate
				vPrev *= -_ballProps.m_bounciness; // reverse previous velocity & apply energy-loss coefficient to get post-bounce velocity
				io_segVelocity.y = vPrev + accelY * (Time.deltaTime - time); // calc the exit velocity of the bounce
				currentPos.y = BallProperties.c_ballRadius + 0.5f*(vPrev + io_segVelocity.y) * (Time.deltaTime - time); // calc the exit position 

				float screenRadius;
				Vector2 screenPos = GetScreenPos(_prevPos, out screenRadius);
				// The bounce sound plays only if the ball's previous position is on screen.
				if (BattingGame.IsBallOnscreen(screenPos, screenRadius))
					PlayBounceSound(_prevPos, _ballProps.m_id);
			}
		}
		else
		{
			// Not colliding with billboard yet - inc gravity
			io_segVelocity = io_segVelocity + GetGravity(_ballProps)*Time.deltaTime;
		}

		return currentPos;
	}

	/// <summary>
	/// The timing grade comes first and the tap distance then caps it. A ball that is not inbound
	/// gives Miss, and NoEffect is returned without measuring the tap.
	/// </summary>
	private HitData GetResult(Vector2 _tapPosition)
	{
		HitData result = new HitData();

		if (m_physicsState == null || !Inbound)
		{
			result.m_result = Result.Miss;
			return result;
		}

		result.m_result = GetCurrentHitQuality();
		if (result.m_result == Result.NoEffect)
			return result;

		// Work out difference in our tap position to the screen position of the ball
		float screenRadius = 1.0f;
		Vector2 screenPos = GetScreenPos(out screenRadius);

		// Example: a tap 30 pixels right of a ball with screen radius 20 gives (1.5, 0), squared
		// 2.25. That is above 1, so even Perfect timing drops to NearMiss. A tap 0.8 radii away
		// (squared 0.64) keeps its timing grade.
		result.m_relativeTapPosition = (_tapPosition - screenPos) / screenRadius;
		float tapBallDiff = result.m_relativeTapPosition.sqrMagnitude;

		if (tapBallDiff > (c_nearMissRadiusMult*c_nearMissRadiusMult))
			result.m_result = Result.Miss;
		else if (tapBallDiff > c_worseHitRadiusMult)
		{
			if (result.m_result > Result.NearMiss)
				result.m_result = Result.NearMiss; // Out of range enough to no longer count as a hit, but within range to play the near-miss sound effect
		}
		else if (tapBallDiff > c_goodHitRadiusMult)
		{
			if (result.m_result > Result.Bad)
				result.m_result = (Result)(result.m_result - 1);
		}

		return result;
	}

	public bool IsOnscreen()
	{
		float screenRadius;
		Vector2 screenPos = GetScreenPos(Ball.transform.position, out screenRadius);
		return BattingGame.IsBallOnscreen(screenPos, screenRadius);
	}

	private Vector2 GetScreenPos(out float o_screenRadius)
	{
		return GetScreenPos(Ball.transform.position, out o_screenRadius);
	}

	/// <summary>
	/// BattingGame.GetScreenPosition returns a scale factor, and multiplying it by c_ballRadius
	/// gives the ball's radius on screen.
	/// </summary>
	private static Vector2 GetScreenPos(Vector3 _position, out float o_screenRadius)
	{
		float screenRadiusMult = 1.0f;
		
		Vector2 screenPos = BattingGame.GetScreenPosition(_position, out screenRadiusMult);
		o_screenRadius = screenRadiusMult * BallProperties.c_ballRadius;
		
		return screenPos;
	}

	public void SetupRendering()
	{
		m_renderer = Ball.GetComponentInChildren<MeshRenderer>();
	}

	/// <summary>
	/// Requires SetupRendering to have found a MeshRenderer under the ball.
	/// </summary>
	public void EnableRender( bool _visible )
	{
		m_renderer.enabled = _visible;
	}

	private void SetupSounds(UnlockableItemID _id)
	{
		// The containers are static, so the most recently constructed ball with a different
		// nonzero ID sets the hit sounds for every ball.
		if (_id == 0 || (s_lastBall == _id)) // we don't want to load sounds for a non-equipped ball, )
			return;

		s_lastBall = _id;

		if (s_hitSounds == null)
			s_hitSounds = new AudioRandomContainer();
		else
			s_hitSounds.Clear();

		// The bonus set is loaded once and never cleared.
		if (s_bonusHitSounds == null)
		{
			s_bonusHitSounds = new AudioRandomContainer();
			AddHitClip("large_ball_01", s_bonusHitSounds);
			AddHitClip("large_ball_02", s_bonusHitSounds);
			AddHitClip("large_ball_03", s_bonusHitSounds);
			AddHitClip("large_ball_04", s_bonusHitSounds);
			AddHitClip("large_ball_05", s_bonusHitSounds);
		}

		// The bounce clip is reset to the default on every reload, and the snowball case overrides
		// it below.
		s_bounceSound = AudioLibrary.GetClip("Ball_large");

		switch (_id)
		{
			case UnlockableItemID.LargeBall_Blossom:
				{
					AddHitClip("large_ball_blossom", s_hitSounds);
					break;
				}
			case UnlockableItemID.LargeBall_KingMarvin:
				{
					AddHitClip("large_ball_king_marvin", s_hitSounds);
					break;
				}
			
			case UnlockableItemID.LargeBall_PigBall:
				{
					AddHitClip("large_ball_pig", s_hitSounds);
					AddHitClip("large_ball_pig_02", s_hitSounds);
					AddHitClip("large_ball_pig_03", s_hitSounds);
					break;
				}
			case UnlockableItemID.LargeBall_PinataBug:
			case UnlockableItemID.LargeBall_Emoticon:
				{
					AddHitClip("large_ball_pinata", s_hitSounds);
					AddHitClip("large_ball_pinata_02", s_hitSounds);
					AddHitClip("large_ball_pinata_03", s_hitSounds);
					break;
				}

			case UnlockableItemID.LargeBall_Fishes:
			case UnlockableItemID.LargeBall_Pufferfish:
				{
					AddHitClip("large_ball_fish", s_hitSounds);
					break;
				}
			case UnlockableItemID.LargeBall_Snowball:
				{
					AddHitClip("Ball_Snowball", s_hitSounds);
					AddHitClip("large_snowball_01", s_hitSounds);
					AddHitClip("large_snowball_02", s_hitSounds);
					AddHitClip("large_snowball_03", s_hitSounds);
					s_bounceSound = AudioLibrary.GetClip("Ball_Snowball");
					break;
				}
			case UnlockableItemID.LargeBall_Lantern:
				{
					AddHitClip("large_ball_paper_01", s_hitSounds);
					AddHitClip("large_ball_paper_02", s_hitSounds);
					AddHitClip("large_ball_paper_03", s_hitSounds);
					break;
				}
			case UnlockableItemID.LargeBall_Planet:
			case UnlockableItemID.LargeBall_Lava:
			case UnlockableItemID.LargeBall_Moon:
				{
					AddHitClip("large_ball_rock_01", s_hitSounds);
					AddHitClip("large_ball_rock_02", s_hitSounds);
					AddHitClip("large_ball_rock_03", s_hitSounds);
					break;
				}
			case UnlockableItemID.LargeBall_Tron:
				{
					AddHitClip("large_ball_tron_01", s_hitSounds);
					AddHitClip("large_ball_tron_02", s_hitSounds);
					AddHitClip("large_ball_tron_03", s_hitSounds);
					break;
				}
			case UnlockableItemID.LargeBall_Coconut:
			case UnlockableItemID.LargeBall_CoconutHalf:
				{
					AddHitClip("Ball_Coconut", s_hitSounds);
					break;
				}
			case UnlockableItemID.LargeBall_Slime:
				{
					AddHitClip("Ball_Glob", s_hitSounds);
					break;
				}
			case UnlockableItemID.LargeBall_Squeaky:
			case UnlockableItemID.LargeBall_SqueakyPaw:
				{
					AddHitClip("Ball_Squeek", s_hitSounds);
					break;
				}
			case UnlockableItemID.LargeBall_Rubix:
				{
					AddHitClip("Ball_Wood", s_hitSounds);
					break;
				}
			default:
				{
					AddHitClip("large_ball_01", s_hitSounds);
					AddHitClip("large_ball_02", s_hitSounds);
					AddHitClip("large_ball_03", s_hitSounds);
					AddHitClip("large_ball_04", s_hitSounds);
					AddHitClip("large_ball_05", s_hitSounds);
					break;
				}
		}
	}

	/// <summary>
	/// Clips the library cannot find are skipped. A container can therefore end up empty, and
	/// ChooseClip then returns null, so no sound plays.
	/// </summary>
	private void AddHitClip(string _clipName, AudioRandomContainer _soundContainer)
	{
		AudioClip clip = AudioLibrary.GetClip(_clipName);
		if (clip != null)
			_soundContainer.AddClip(clip);
	}

	private void PlayHitEffects()
	{
		// Play hit sound from the ball's location... location is only updated when the ball is.
		PlayHitSound(Ball.transform.position, Properties.m_id);

		// Only the Blossom ball has an impact emitter. It is moved to the ball before emitting.
		if (m_impactEmitter != null)
		{
			m_impactEmitter.transform.position = Ball.transform.position;
			m_impactEmitter.Emit();
		}
	}

	/// <summary>
	/// Item id zero draws from the bonus set. Callers pass Properties.m_id, the id in the active
	/// properties, not ID.
	/// </summary>
	private static void PlayHitSound(Vector3 _position, UnlockableItemID _id)
	{
		AudioClip sound;

		if (_id == 0 )
			sound = s_bonusHitSounds.ChooseClip();
		else
			sound = s_hitSounds.ChooseClip();

		if (sound != null)
		{
			// Pitch shift randomly +/-2 semitones
			float pitchShift = (float)Math.Pow(c_maxHitPitchShift, (2.0 * random.NextDouble() - 1.0));
			// Example: a random exponent of 0.5 gives 2^(1/12) ≈ 1.059, one semitone up. Volume is
			// fixed at 0.5.
			FrontEnd.GUI.PlayOneShot(sound, 0.5f, pitchShift, _position);
		}
	}

	private static void PlayBounceSound(Vector3 _position, UnlockableItemID _id)
	{
		// The snowball fetches its bounce clip directly instead of using s_bounceSound.
		if (_id == UnlockableItemID.LargeBall_Snowball)
			FrontEnd.GUI.PlayOneShot(AudioLibrary.GetClip("Ball_Snowball"), 1.0f, 1.0f, _position);
		else
			FrontEnd.GUI.PlayOneShot(s_bounceSound, 1.0f, 1.0f, _position);
	}

	// Hit data
	public class HitData
	{
		/// <summary>
		/// m_relativeTapPosition is in ball radii and is set only when the timing grade is not
		/// NoEffect. m_index is the tap's index in the list, or -1.
		/// </summary>
		public BattingBall.Result m_result;
		public Vector2 m_relativeTapPosition;
		public int m_index;
		
		/// <summary>
		/// Error ranks below every other result, so GetBestResult replaces this default with the
		/// first graded tap.
		/// </summary>
		public HitData()
		{
			m_result = BattingBall.Result.Error;
			m_index = -1;
		}
	}
}
