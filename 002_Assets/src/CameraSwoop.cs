using UnityEngine;

public class CameraSwoop : MonoBehaviour {
	
	private float m_startTime;
	private float m_startOrtho;
	private float m_targetOrtho;
	private float m_peakOrtho;
	private float m_actualTravelTime;
	private float m_swoopStartDelay;
	
	private Vector3 m_startPos;
	private Vector3 m_targetPos;
	
	private CameraPanZoom m_cameraScript = null;
	private MapLogic m_logicScript = null;
	private Camera m_mainCamera = null;
	
	public float peakFactor = 1;
	public float minTravelTime = 0.5f;
	public float maxTravelTime = 1f;
	
	private float m_zoomPercent;
	public float ZoomInPercent
	{
		get
		{
			return m_zoomPercent;	
		}
	}
	
	// Use this for initialization
	void Start () {
		m_mainCamera = gameObject.GetComponent<Camera>();
		// With the travel time still zero, this start time makes Update's first check fail, so no
		// move runs until SwoopIn, SwoopOut or Pan sets one up.
		m_startTime = -2 * m_actualTravelTime;		
	
		m_cameraScript = GameObject.Find("Camera").GetComponent<CameraPanZoom>();
		m_logicScript = GameObject.Find("Script").GetComponent<MapLogic>();	
	}
	
	// Update is called once per frame
	void Update () {	
		if (!m_mainCamera) { return; }
		
		// A move lasts travel + 2 × delay, and lerp stays 0 during the delay. With delay 0.5 and
		// travel 1, lerp is 0 until 0.5 s and reaches 1 at 2.0 s.
		if (Time.time - m_startTime - m_swoopStartDelay < m_actualTravelTime + m_swoopStartDelay)
		{
			float lerp = Mathf.Clamp01((Time.time - m_startTime - m_swoopStartDelay)/ (m_actualTravelTime + m_swoopStartDelay) );
			Vector3 oldPos = Vector3.Lerp(m_startPos, m_targetPos, lerp);
			
			// Bounds are re-applied every frame because the allowed area depends on the current
			// ortho size.
			transform.position = m_cameraScript.CorrectVectorToBounds(oldPos, m_mainCamera.orthographicSize);
			
			if (m_logicScript.state == CameraState.Panning)
			{
				m_zoomPercent = 0.0f;
			}
			else
			{
				// single-step zoom: Camera goes in to below min ortho, then pulls back out to 
				// the specified zoom.
				float initialOrth = Mathf.Lerp(m_startOrtho, m_peakOrtho, lerp);
				float finalOrth = Mathf.Lerp(m_peakOrtho, m_targetOrtho, lerp);
				// The nested lerps form a quadratic curve through the peak. At lerp 0.5 the size
				// is 0.25·start + 0.5·peak + 0.25·target.
				m_mainCamera.orthographicSize = Mathf.Lerp(initialOrth, finalOrth, lerp);
				
				if (m_logicScript.state == CameraState.SwoopIn)
				{
					m_zoomPercent = Mathf.Clamp(lerp,0,1);
				}
				else
				{
					m_zoomPercent = Mathf.Clamp(1 - lerp, 0, 1);
				}
			}
			
		}
		else if (m_logicScript.state == CameraState.SwoopIn)
		{
			m_logicScript.state = CameraState.Locked;
			transform.position = m_targetPos;
			m_mainCamera.orthographicSize = m_targetOrtho;
			m_zoomPercent = 1.0f;
			
			m_swoopStartDelay = 0.0f;
			m_logicScript.OnSwoopDone();
		}
		else if (m_logicScript.state == CameraState.SwoopOut)
		{
			m_logicScript.state = CameraState.Idle;
			
			transform.position = m_targetPos;
			m_mainCamera.orthographicSize = m_targetOrtho;
			m_logicScript.OnSwoopOutDone();
			
			m_zoomPercent = 0.0f;
			m_swoopStartDelay = 0.0f;
		}
		else if (m_logicScript.state == CameraState.Panning)
		{
			m_logicScript.state = CameraState.Idle;
			transform.position = m_cameraScript.CorrectVectorToBounds(m_targetPos, m_mainCamera.orthographicSize);
			
			m_swoopStartDelay = 0.0f;
			
			if (m_logicScript.OnPanDone != null)
			{				
				m_logicScript.OnPanDone();
			}
		}
		
	}
	
	public void SwoopIn(Vector3 _targetPos, float _targetOrtho)
	{
		SwoopIn(_targetPos, _targetOrtho, false);
	}
	public void SwoopIn(Vector3 _targetPos, float _targetOrtho, bool goSlow)
	{
		m_startTime = Time.time;
		m_startOrtho = m_mainCamera.orthographicSize;
		m_startPos = transform.position;
		m_targetPos = _targetPos;
		
		m_targetOrtho = Mathf.Max(_targetOrtho, m_cameraScript.minSwoopInOrtho);
		// Bounds are checked at the target size, so the move ends inside them.
		m_targetPos = m_cameraScript.CorrectVectorToBounds(m_targetPos, m_targetOrtho);

		if (goSlow)
		{
			m_actualTravelTime = 2.5f;
		}
		else
		{
			// The travel time is 0.1 s per unit of ortho change. A change of 8 takes 0.8 s,
			// clamped to the min and max travel time.
			m_actualTravelTime = Mathf.Clamp(Mathf.Abs(m_startOrtho - m_targetOrtho) / 10f, minTravelTime, maxTravelTime);
		}
		
		// Due to the way we calculate distance travelled (a triangular integral after all), if we shoot slightly through at the end,
		// we save big distances over the course of the trip because moving backwards always travels less.
		m_peakOrtho = Mathf.Min(m_startOrtho + 2, m_cameraScript.maxSwoopOutOrtho);
	
		m_logicScript.state = CameraState.SwoopIn;
	}
	
	
	public void SwoopOut()
	{
		SwoopOut(false);
	}
	public void SwoopOut(bool _zoomOutToMax)
	{
		SwoopOut(_zoomOutToMax, false);	
	}
	
	public void SwoopOut(bool _zoomOutToMax, bool goSlow)
	{
		m_targetPos = transform.position;
		
		if (_zoomOutToMax)
		{
			m_targetOrtho = m_cameraScript.maxSwoopOutOrtho;
		}
		else
		{
			// m_startOrtho still holds the previous move's start here, so it must be read before
			// it is overwritten below.
			m_targetOrtho = Mathf.Clamp(1.2f*m_mainCamera.orthographicSize, m_startOrtho, m_cameraScript.maxOrtho);
		}
		
		m_startTime = Time.time;
		m_startOrtho = m_mainCamera.orthographicSize;
		m_startPos = m_targetPos;
		m_targetPos = m_cameraScript.CorrectVectorToBounds(m_targetPos, m_targetOrtho);

		if (goSlow)
		{
			m_actualTravelTime = 1.0f;
		}
		else
		{
			m_actualTravelTime = Mathf.Clamp(Mathf.Abs(m_startOrtho - m_targetOrtho) / 10f, minTravelTime, maxTravelTime);
		}

		// Due to the way we calculate distance travelled (a triangular integral after all), if we shoot slightly through at the end,
		// we save big distances over the course of the trip because moving backwards always travels less.
		m_peakOrtho = Mathf.Max(peakFactor * Mathf.Abs(m_startOrtho - m_targetOrtho) * m_actualTravelTime, m_targetOrtho);
		
		m_logicScript.state = CameraState.SwoopOut;
	}
	
	public void Pan(Vector3 _targetPos, float _startDelay)
	{
		m_startTime = Time.time;
		m_startPos = transform.position;
		m_swoopStartDelay = _startDelay;
		m_targetPos = m_cameraScript.CorrectVectorToBounds(_targetPos, m_mainCamera.orthographicSize);
					
		// move at constant speed
		m_actualTravelTime = Mathf.Clamp((m_targetPos - m_startPos).magnitude/80, minTravelTime, maxTravelTime);
	
		m_logicScript.state = CameraState.Panning;
	}
	public void Pan(Vector3 _targetPos)
	{
		Pan(_targetPos, 0.0f);
	}
}
