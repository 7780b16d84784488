/*
 * Simulates one map firework: CreateFirework spawns it from a prefab, SetLaunchParamaters stores
 * its settings, and a LaunchFirework call starts it. Update then moves it each frame until the
 * fuse time has passed, calls Detonate once to emit a coloured burst, and destroys the object when
 * the burst particles have died. Speeds are multiplied by the inverse of the time scale captured
 * at launch.
 */
using UnityEngine;
using GameCodeShared;

public class MapFirework : MonoBehaviour {

	/// <summary>
	/// Inverse of Time.timeScale at launch; a time scale of 0.5 gives 2.
	/// </summary>
	float timeScaling;
	
	public static GameObject CreateFirework()
	{
		return Instantiate(Resources.Load("Map/Prefabs/Firework")) as GameObject;
	} 

	Color m_mainColor;
	float m_detonationStartSpeed = 40.0f;
	float m_detonationStartLifetime = 2.0f;
	float m_launchAngle;
	float m_launchSpeed;
	float m_fuseTime;
	Vector3 m_startLocation;
	ParticleEmitter m_particleEmitter;
	ParticleSystem m_particleSystem;
	Vector3 m_velocity;
	Vector3 m_gravity;
	float m_launchStartTime;
	float m_lastUpdateTime;
	bool m_hasBeenLaunched;
	bool m_hasBeenDetonated;
	/// <summary>
	/// Shared by every firework and loaded only by the first Awake.
	/// </summary>
	static Material s_burstMaterial;

	void Awake()
	{
		if (s_burstMaterial == null)
		{
	        s_burstMaterial = Resources.Load("Map/Particles/FireworkParticle", typeof(Material)) as Material;
		}
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Nothing moves while paused or before a launch call.
		if (Time.timeScale == 0.0f || !m_hasBeenLaunched)
			return;

		// The object is destroyed only after detonation, once every burst particle has expired.
		if (!GetComponent<ParticleSystem>().IsAlive() && m_hasBeenDetonated)
		{
			Destroy(gameObject);
			return;
		}
		
		if (Time.time - m_launchStartTime < m_fuseTime)
		{
			float deltaTime = Time.time - m_lastUpdateTime;

			// Position moves with the old velocity first, then velocity loses 20 units per second
			// along z.
			transform.position += m_velocity * deltaTime * timeScaling;
			m_velocity -= m_gravity * deltaTime * timeScaling;
		}
		else if (!m_hasBeenDetonated)
		{
			Detonate();
		}
		
		// Updated on every launched frame, so deltaTime covers a single frame.
		m_lastUpdateTime = Time.time;
	}
	
	/// <summary>
	/// Only stores the values; a later LaunchFirework call uses them.
	/// </summary>
	public void SetLaunchParamaters(float _angle, float _speed, Vector3 _launchLocation, Color _color, float _fuseTime)
	{
		m_launchAngle = _angle;
		m_launchSpeed = _speed;
		m_launchSpeed = _speed;
		m_startLocation = _launchLocation;
		m_mainColor = _color;
		m_fuseTime = _fuseTime;
	}
	
	public void LaunchFirework()
	{
        timeScaling = 1.0f / Time.timeScale;
        m_detonationStartLifetime = 2.0f * Time.timeScale;

		m_gravity = new Vector3(0.0f, 0.0f, 20.0f);
		// Height is always 20, whatever the y of the launch location.
		transform.position = new Vector3(m_startLocation.x, 20.0f, m_startLocation.z);
		// The direction comes from the launch angle, and the speed is multiplied by timeScaling
		// here.
		m_velocity = new Vector3(0.0f, 0.0f, 1.0f).RotatedAroundY(Mathf.Deg2Rad * m_launchAngle) * m_launchSpeed * timeScaling;
		
		m_launchStartTime = Time.time;
		m_lastUpdateTime = m_launchStartTime;
		
        // Trail phase: small, slow, white particles that loop until detonation.
        particleSystem.enableEmission = true;
		particleSystem.startLifetime = 5.0f;
        particleSystem.startSize = 0.8f;
        particleSystem.startSpeed = 0.1f * timeScaling;
        particleSystem.startColor = Color.white;
        particleSystem.loop = true;
		particleSystem.Play();
		
		m_hasBeenLaunched = true;
	}
	
	public void LaunchFirework(float _yPosition)
	{
        timeScaling = 1.0f / Time.timeScale;
        m_detonationStartLifetime = 2.0f * Time.timeScale;

		m_gravity = new Vector3(0.0f, 0.0f, 20.0f);
		transform.position = new Vector3(m_startLocation.x, _yPosition, m_startLocation.z);
		// Unlike the parameterless overload, the launch speed is not multiplied by timeScaling
		// here.
		m_velocity = new Vector3(0.0f, 0.0f, 1.0f).RotatedAroundY(Mathf.Deg2Rad * m_launchAngle) * m_launchSpeed;
		
		m_launchStartTime = Time.time;
		m_lastUpdateTime = m_launchStartTime;
		
		particleSystem.enableEmission = true;
		particleSystem.startLifetime = 5.0f;
        particleSystem.startSize = 0.8f;
        particleSystem.startSpeed = 0.1f * timeScaling;
        particleSystem.startColor = Color.white;
        particleSystem.loop = true;
        particleSystem.Play();
		
		m_hasBeenLaunched = true;
	}
	
	void Detonate()
	{
        // Emits 500 particles at once in the stored colour. Turning looping off lets IsAlive
        // become false so that Update can destroy the object.
        particleSystem.renderer.material = s_burstMaterial;
        particleSystem.startLifetime = m_detonationStartLifetime;
        particleSystem.startSpeed = m_detonationStartSpeed * timeScaling;
		particleSystem.startSize = 2.0f;
        particleSystem.startColor = m_mainColor;
        particleSystem.Emit(500);
		particleSystem.loop = false;
		
		m_hasBeenDetonated = true;
	}
}
