/*
 * Drives a calendar-event object on the map. SetParameters loads rewards, motion and wake
 * settings. Each Update then either steers it along the added waypoint paths or lets it drift
 * while being pushed away from the registered avoidables and the map edges. Update also fades its
 * materials in or out with the camera zoom, allows tapping only at full opacity, and destroys the
 * object once it has been collected and faded out. FollowPath and AvoidObjects both edit
 * m_direction. UpdateAlpha and SetAsCollected both edit m_alpha. Start must cache the child
 * materials before UpdateAlpha can recolour them.
 */
using UnityEngine;
using System.Collections.Generic;
using GameCodeShared;

[ExecuteInEditMode]
[AddComponentMenu("Map/Calendar Event Object")]
public class CalendarEventObjectScript : MonoBehaviour
{
	/// <summary>
	/// Orthographic size below which the object fades in. The fade rates are alpha units per
	/// second, so a full fade-in takes 0.5 s and a full fade-out about 0.17 s.
	/// </summary>
	private const float VISIBLE_ORTHOGRAPHIC_SCALE = 24.0f;
	private const float FADE_IN_RATE = 2.0f;
	private const float FADE_OUT_RATE = 6.0f;
	/// <summary>
	/// Weight per second with which FollowPath blends the heading toward the next waypoint.
	/// </summary>
	private const float m_turningSpeed = 3.0f;
	
	/// <summary>
	/// Heading on the XZ plane. FollowPath renormalises it and AvoidObjects clamps it to length 1
	/// at most. Update scales it by m_speed, so a shorter vector also slows the object.
	/// </summary>
	private Vector3 m_direction;
	
	private CalendarEventParameters.Appearance m_appearance;
	private int m_coinReward;
	private int m_gemReward;
	private int m_xpReward;
	private float m_speed;
	
	private GameCodeShared.UnlockableItemID m_unlockReward;
	
	private string m_eventTitle;
	private string m_eventMessage;
	
	private bool m_alwaysVisible;
	
	private float m_lastUpdateTime;
	
	/// <summary>
	/// Height for the object and for its path targets. SetupWake raises it to 4 for the GhostShip
	/// and Whale appearances.
	/// </summary>
	private float m_objectY = MapLogic.CalendarEventObjectsY;
	
	private Vector3 m_spawnPoint;
	
	private bool m_usingWake;
	private Material m_wake;
	
	/// <summary>
	/// Opacity in [0,1]. It drives the material colour, whether the object can be tapped and, after
	/// collection, when it is destroyed.
	/// </summary>
	private float m_alpha;
	
	private ParticleEmitter m_particleEmitter;
	
	public bool TapEnabled = true;
	
	private List<CalendarEventObjectPath> m_paths;
	private int m_currentPathIndex;
	private int m_nextWaypointIndex;
	
	private bool m_pauseMovement;
	
	private bool m_hasBeenCollected;
	private float m_collectedAtTime;

	/// <summary>
	/// Becomes true once AddPath has been called. From then on, path following replaces object
	/// avoidance.
	/// </summary>
	public bool IsFollowingPath()
	{
		return ((m_paths != null) && (m_paths.Count > 0));
	}
	
	/// <summary>
	/// Draws editor lines from this object to each avoidable's closest point. The tint runs from
	/// opaque yellow at distance 0 and fades to zero at 100 units.
	/// </summary>
	void OnDrawGizmos()
	{
		if (m_objectsToAvoid == null || m_objectsToAvoid.Count == 0)
			return;
		
		foreach (AvoidableObject avoid in m_objectsToAvoid)
		{
			if (avoid.gameObject == gameObject)
				continue;
			
			Vector3 closestPoint = avoid.GetClosestPoint(new Vector3(transform.position.x, 0.0f, transform.position.z));
			float distance = (transform.position - closestPoint).magnitude;
			Debug.DrawLine(transform.position, closestPoint, new Color(1.0f - distance / 100.0f, 1.0f - distance / 100.0f, 0.0f, 1.0f - distance / 100.0f));
		}
	}
	
	private Material[][] childMaterials;
	private string[] childNames;
	private ParticleRenderer particleRenderer;
	private TapArea m_tapArea;
	
	private List<AvoidableObject> m_objectsToAvoid;
	
	/// <summary>
	/// Static, so every instance shares the bounds from the most recent SetParameters call.
	/// </summary>
	private static Vector2 s_mapBounds;
	
	private MapLogic m_mapLogic;
	
	/// <summary>
	/// Caches each child renderer's material array and name so UpdateAlpha can recolour them
	/// without searching. Renderer.materials returns per-object instances, so the tint affects only
	/// this object.
	/// </summary>
	void Start()
	{
		m_lastUpdateTime = Time.time;
		m_mapLogic = GameObject.Find("Script").GetComponent<MapLogic>();
		
		m_alpha = 0.0f;
		
		Renderer[] children = gameObject.GetComponentsInChildren<Renderer>();
		childMaterials = new Material[children.Length][];
		childNames = new string[children.Length];
		for (int i = 0, maxi = children.Length; i < maxi; ++i)
		{
			childMaterials[i] = children[i].materials;
			childNames[i] = children[i].gameObject.name;
			
			if (childNames[i] == "Ripples")
			{
				// Gives each instance a random scroll offset so the ripple textures of different
				// objects are out of phase.
				children[i].materials[0].SetFloat("_ULinearOffset", Random.Range(0.0f, 1.0f));
			}
		}
		
		m_tapArea = GetComponent<TapArea>();
		particleRenderer = GetComponent<ParticleRenderer>();
	}
	
	/// <summary>
	/// Copies the settings loaded from XML and places the object at the spawn point. A moving
	/// object gets +Z rotated by forwardAngle degrees around Y as its heading. A static object gets
	/// zero speed and heading, so Update skips movement. Speed is set before SetupWake runs because
	/// SetupWake divides by it.
	/// </summary>
	public void SetParameters(CalendarEventParameters _params, Vector2 _mapBounds, Vector3 _spawnPoint)
	{
		m_appearance = _params.appearance;
		m_coinReward = _params.coinReward;
		m_gemReward = _params.gemReward;
		m_xpReward = _params.xpReward;
		m_unlockReward = _params.unlockReward;
		m_eventTitle = _params.titleStringId;
		m_eventMessage = _params.messageStringId;

		s_mapBounds = _mapBounds;
		
		m_spawnPoint = _spawnPoint;
		
		m_alwaysVisible = _params.alwaysVisible;
		
		if (_params.movesOnMap)
		{
			m_speed = _params.speed;
			m_direction = (new Vector3(0.0f, 0.0f, 1.0f)).RotatedAroundY(Mathf.Deg2Rad * _params.forwardAngle);
		}
		else
		{
			m_speed = 0.0f;
			m_direction = Vector3.zero;
		}
		
		m_spawnPoint.y = m_objectY;
		transform.position = m_spawnPoint;
		
		m_usingWake = _params.useWake;
		
		if (m_usingWake)
		{
			// A null wake texture falls back to the "Wake" material.
			SetupWake(_params.wakeTexture != null ? _params.wakeTexture : "Wake");
		}
	}
	
	/// <summary>
	/// Teleports the object to a random point on a path segment. The integer Random.Range excludes
	/// its upper bound, so the path index runs from 0 to Count-3 and the next waypoint from 1 to
	/// Length-2, which leaves a previous waypoint to start from.
	/// </summary>
	public void MoveToRandomLocationAlongPath()
	{
		if (IsFollowingPath())
		{
			m_currentPathIndex = Random.Range(0, m_paths.Count - 2);
			
			if (m_paths[m_currentPathIndex].waypoints.Length > 1)
			{
				m_nextWaypointIndex = Random.Range(1, m_paths[m_currentPathIndex].waypoints.Length - 1);
				
				// Places the object 0% to 80% of the way along the segment, so it starts short of
				// the next waypoint.
				float lerp = Random.Range(0.0f, 0.8f);
				Vector3 posPrevious = m_paths[m_currentPathIndex].waypoints[m_nextWaypointIndex - 1].transform.position;
				Vector3 posNext = m_paths[m_currentPathIndex].waypoints[m_nextWaypointIndex].transform.position;
				Vector3 posNew = posPrevious + lerp * (posNext - posPrevious);
				posNew.y = m_objectY;
				this.transform.position = posNew;
			}
		}	
		else
		{
			this.transform.position = m_spawnPoint;
		}
	}
	
	void Update()
	{
		// Time.time stops while timeScale is zero. Returning here therefore leaves
		// m_lastUpdateTime valid, and the next delta excludes the paused time.
		if (Time.timeScale == 0.0f)
		{
			return;
		}
		
		float deltaTime = Time.time - m_lastUpdateTime;
		
		bool isFollowingPath = IsFollowingPath();
		
		if (m_speed > 0.0f && !m_pauseMovement)
		{
			// FollowPath steers m_direction before it is applied, so the turn takes effect in this
			// frame. With no paths added, FollowPath does nothing.
			FollowPath(deltaTime);
			this.transform.position += m_direction * m_speed * (deltaTime);
		}
		
		if (!isFollowingPath && !m_pauseMovement)
		{
			AvoidObjects(deltaTime);
		}
		
		if (Camera.main && m_mapLogic != null)
		{
			// Alpha changes only in these camera states. In other states the object keeps its
			// current opacity, and a collected object waits here for fading to resume before it is
			// destroyed.
			if (m_mapLogic.state == CameraState.SwoopOut || m_mapLogic.state == CameraState.Idle) {
				UpdateAlpha (deltaTime, Camera.main.orthographicSize < VISIBLE_ORTHOGRAPHIC_SCALE);
			}
		}
		
		// Tapping requires exactly full opacity, which the clamp in UpdateAlpha makes reachable.
		m_tapArea.canTap = (m_alpha == 1.0f && !m_hasBeenCollected && TapEnabled);
	    
		// The time check delays destruction to a later frame than the collection. After
		// SetAsCollected(false) alpha is already zero, so the object goes on the first frame in
		// which time has advanced.
		if (m_hasBeenCollected && (Time.time - m_collectedAtTime > 0.0f) && (m_alpha == 0.0f)) {
			Destroy(gameObject);
		}

		m_lastUpdateTime = Time.time;
	}
	
	/// <summary>
	/// Moves m_alpha toward its target and writes it to every cached material. Example: with fadeIn
	/// false and a 0.05 s delta, alpha drops from 1 by 0.3 to 0.7.
	/// </summary>
	void UpdateAlpha(float _deltaTime, bool fadeIn)
	{
		// A collected object that has fully faded has nothing left to update.
		if (m_alpha == 0.0f && m_hasBeenCollected)
			return;
		
		if (m_hasBeenCollected)
		{
			if (Time.time - m_collectedAtTime > 0.0f)
				m_alpha += -FADE_OUT_RATE * _deltaTime;
		}
		else if (m_alwaysVisible)
		{
			m_alpha = 1.0f;
		}
		else
		{
		m_alpha += fadeIn ? FADE_IN_RATE * _deltaTime : -FADE_OUT_RATE * _deltaTime;
		}
		m_alpha = Mathf.Clamp(m_alpha, 0.0f, 1.0f);
		
		Color shipColor = new Color(1.0f, 1.0f, 1.0f, m_alpha);
		// Ripples take the opposite opacity. They are fully opaque only while the object itself is
		// invisible and uncollected, and hidden otherwise.
		Color ripplesColor = new Color(1.0f, 1.0f, 1.0f, (m_alpha == 0.0f && !m_hasBeenCollected) ? 1.0f : 0.0f);
		
		for (int i = 0, maxi = childMaterials.Length; i < maxi; ++i)
		{
			for (int j = 0, maxj = childMaterials[i].Length; j < maxj; ++j)
			{
				if (childNames[i] == "Ripples")
				{
					childMaterials[i][j].color = ripplesColor;
				}
				else
				{
					childMaterials[i][j].color = shipColor;
				}
			}
		}
		
		if (particleRenderer != null)
		{
		// Wake particles show only above half opacity.
		particleRenderer.enabled = m_alpha > 0.5f;
	}
}
	
	/// <summary>
	/// Steers toward the current waypoint. Example: heading (0,0,1), direction to target (1,0,0)
	/// and a 0.1 s delta add 0.3 along X. After normalising, the heading is about (0.29,0,0.96).
	/// </summary>
	void FollowPath(float _deltaTime)
	{
		if (IsFollowingPath())
		{
			Vector3 nextWayPoint = m_paths[m_currentPathIndex].waypoints[m_nextWaypointIndex].transform.position;
			nextWayPoint.y = m_objectY;
			
			// Get angle for steering
			
			Vector3 vectorToNext = nextWayPoint - this.transform.position;
			float distanceToNext = vectorToNext.magnitude;
			vectorToNext.Normalize();
			
			m_direction += vectorToNext * m_turningSpeed * _deltaTime;
			m_direction.Normalize();
			
			m_direction.y = 0.0f;
			
			// Within 2 units the waypoint counts as reached. With 5 waypoints, index 4 wraps to 0.
			// A looping path then continues to waypoint 0. A non-looping path instead jumps to
			// waypoint 0 of a randomly chosen path, possibly the same one, and targets waypoint 1.
			if (distanceToNext < 2f)
			{
				m_nextWaypointIndex = (m_nextWaypointIndex + 1) % m_paths[m_currentPathIndex].waypoints.Length;
				
				if (m_nextWaypointIndex == 0 && m_paths[m_currentPathIndex].isLoop == false)
				{
					m_currentPathIndex = Random.Range(0, m_paths.Count);
					m_nextWaypointIndex = 1;
					
					Vector3 newPos = m_paths[m_currentPathIndex].waypoints[0].transform.position;
					newPos.y = m_objectY;
					this.transform.position = newPos;
				}
			}
		}
	}
	
	/// <summary>
	/// Marks the object collected and launches a firework. With fading, alpha restarts at 1 and
	/// falls at FADE_OUT_RATE. Without fading, alpha is 0 and Update destroys the object on the
	/// next frame in which time has advanced.
	/// </summary>
	public void SetAsCollected(bool _doFading)
	{
		m_collectedAtTime = Time.time;
		m_hasBeenCollected = true;
		m_alpha = _doFading ? 1.0f : 0.0f;
		DoCollectEffect();
	}
	
	private void DoCollectEffect()
	{
		MapFirework firework = MapFirework.CreateFirework().GetComponent<MapFirework>();
		// The red channel is at least 0.5, so every firework leans warm. Green and blue are fully
		// random.
		Color fireworkColor = new Color(Random.Range(0.5f, 1.0f), Random.Range(0.0f, 1.0f),
		                                Random.Range(0.0f, 1.0f), 1.0f);

		Vector3 collectableObjectPosition = this.transform.position;
		firework.SetLaunchParamaters(0f, 0f, collectableObjectPosition, fireworkColor, 0f);
		firework.LaunchFirework(collectableObjectPosition.y);
	}
	
	public bool HasBeenCollected()
	{
		return m_hasBeenCollected;
	}
	
	/// <summary>
	/// Adds an inverse-square push away from each avoidable's centre, plus a push back inside the
	/// map bounds. Example: speed 4 at a shell distance of 2 gives a push of magnitude 1. Distances
	/// below 0.1 are clamped, which caps one push at 100 times the speed.
	/// </summary>
	private void AvoidObjects(float _deltaTime)
	{
		if (m_objectsToAvoid == null || m_objectsToAvoid.Count == 0)
			return;
		
		Vector3 combinedVector = new Vector3();
		
		foreach (AvoidableObject avoid in m_objectsToAvoid)
		{
			if (avoid.gameObject == gameObject)
				continue;
			
			float distance = avoid.GetDistanceToShell(transform.position);
			
			if (distance < 0.1f)
				distance = 0.1f;
			
			combinedVector += (transform.position - avoid.transform.position).normalized * m_speed / (distance * distance);
		}
		
		// Avoid not going past map edges
		if (transform.position.x < -s_mapBounds.x)
		{
			combinedVector += new Vector3(1.0f, 0.0f, 0.0f) * m_speed;
		}
		else if (transform.position.x > s_mapBounds.x)
		{
			combinedVector += new Vector3(-1.0f, 0.0f, 0.0f) * m_speed;
		}
		
		if (transform.position.z < -s_mapBounds.y)
		{
			combinedVector += new Vector3(0.0f, 0.0f, 1.0f) * m_speed;
		}
		else if (transform.position.z > s_mapBounds.y)
		{
			combinedVector += new Vector3(0.0f, 0.0f, -1.0f) * m_speed;
		}
		
		combinedVector.y = 0.0f;
		
		m_direction += combinedVector * _deltaTime;
		// Clamping, unlike normalising, lets opposing pushes shorten the heading and slow the
		// object.
		m_direction = Vector3.ClampMagnitude(m_direction, 1.0f);
	}
	
	/// <summary>
	/// Adds an emitter, an animator and a renderer for a wake trail. Particle lifetime is 8 /
	/// m_speed, and emission rises with speed. At speed 4 the particles live 2 s, and a ghost ship
	/// emits 3 to 5 per second.
	/// </summary>
	private void SetupWake(string _particleTexture)
	{
		m_particleEmitter = (ParticleEmitter)gameObject.AddComponent("EllipsoidParticleEmitter");
		ParticleAnimator animator = gameObject.AddComponent<ParticleAnimator>();
		ParticleRenderer renderer = gameObject.AddComponent<ParticleRenderer>();
		
		if (m_appearance == CalendarEventParameters.Appearance.GhostShip)
		{
			m_particleEmitter.minSize = 5.0f;
			m_particleEmitter.maxSize = 10.0f;
			m_particleEmitter.minEnergy = 8.0f / m_speed;
			m_particleEmitter.maxEnergy = m_particleEmitter.minEnergy;
			
			m_particleEmitter.minEmission = 0.75f * m_speed;
			m_particleEmitter.maxEmission = 1.25f * m_speed;
			
			m_particleEmitter.emitterVelocityScale = 1.0f;
			
			m_particleEmitter.angularVelocity = 5.0f;
			m_particleEmitter.rndAngularVelocity = 5.0f;
			
			m_particleEmitter.rndRotation = true;
			
			m_particleEmitter.useWorldSpace = true;
			
			renderer.material = (Material)Resources.Load("Map/Particles/GhostTrail", typeof(Material));
			
			m_objectY = 4.0f;
			this.transform.position = new Vector3(transform.position.x, m_objectY, this.transform.position.z);
		}
		else
		{
			m_particleEmitter.minSize = 1.0f;
			m_particleEmitter.maxSize = 2.0f;
			m_particleEmitter.minEnergy = 8.0f / m_speed;
			m_particleEmitter.maxEnergy = m_particleEmitter.minEnergy;
			
			m_particleEmitter.minEmission = 1.25f * m_speed;
			m_particleEmitter.maxEmission = 1.75f * m_speed;
			
			m_particleEmitter.emitterVelocityScale = 1.0f;
			
			m_particleEmitter.angularVelocity = 50.0f;
			m_particleEmitter.rndAngularVelocity = 50.0f;
			
			m_particleEmitter.rndRotation = true;
			
			m_particleEmitter.useWorldSpace = true;
			
			renderer.material = (Material)Resources.Load("Map/Particles/" + _particleTexture, typeof(Material));
		}
		
		if (m_appearance == CalendarEventParameters.Appearance.Whale)
		{
			// The Whale is raised to the same height as the ghost ship.
			m_objectY = 4.0f;
			this.transform.position = new Vector3(transform.position.x, m_objectY, this.transform.position.z);
		}
		
		animator.doesAnimateColor = true;
		animator.sizeGrow = 0.03f * 1;
		animator.sizeGrow = m_speed / 40;
		animator.damping = 0.0f;
		
		// Stores the new renderer so UpdateAlpha can toggle it.
		particleRenderer = renderer;
	}
	
	/// <summary>
	/// Duplicates are kept. AvoidObjects and OnDrawGizmos skip any entry that refers to this object
	/// itself.
	/// </summary>
	public void AddAvoidObject(AvoidableObject _avoidable)
	{
		if (m_objectsToAvoid == null)
			m_objectsToAvoid = new List<AvoidableObject>();
		
		m_objectsToAvoid.Add(_avoidable);
	}
	
	public void AddAvoidObjects(AvoidableObject[] _avoiables)
	{
		foreach (AvoidableObject avoid in _avoiables)
		{
			AddAvoidObject(avoid);
		}
	}
	
	/// <summary>
	/// Wraps the angle by one turn only: 270 becomes -90 and -200 becomes 160. Values beyond ±540
	/// stay outside [-180,180].
	/// </summary>
	float ClampAngle(float _angle)
	{
		if (_angle > 180.0f)
		{
			return _angle - 360.0f;
		}
		else if (_angle < -180.0f)
		{
			return _angle + 360.0f;
		}
		
		return _angle;
	}
	
	public void AddPath(CalendarEventObjectPath _path)
	{
		if (m_paths == null)
			m_paths = new List<CalendarEventObjectPath>();
		
		m_paths.Add(_path);
	}
	
	/// <summary>
	/// While paused, the object neither moves nor avoids, but fading and tapping still update.
	/// </summary>
	public void PauseMovement()
	{
		m_pauseMovement = true;
	}
	
	public void ResumeMovement()
	{
		m_pauseMovement = false;
	}
	
	public CalendarEventParameters.Appearance GetAppearance()
	{
		return m_appearance;
	}
	
	public int GetCoinReward()
	{
		return m_coinReward;
	}
	
	public int GetGemReward()
	{
		return m_gemReward;
	}

	public int GetXpReward()
	{
		return m_xpReward;
	}
	
	public GameCodeShared.UnlockableItemID GetUnlockReward()
	{
		return m_unlockReward;
	}

	public string GetEventTitle()
	{
		return m_eventTitle;
	}
	
	public string GetEventMessage()
	{
		return m_eventMessage;
	}
}
