/*
 * While the emitter is on, lowers its min and max emission in a straight line so both reach zero
 * after about timeToStop seconds, then hands off to the sibling StrokingParticles to stop and
 * destroy.
 */
using UnityEngine;

public class StrokingDrips : MonoBehaviour {
	
	public float			timeToStop = 3.0f;
	
	float					m_minDecel;
	float 					m_maxDecel;
	StrokingParticles 		m_mainControl;

	// Use this for initialization
	void Start () {
		m_mainControl = GetComponent<StrokingParticles>();
		// Rates come from the starting emission values, e.g. maxEmission 6 with timeToStop 3 drops
		// by 2 per second.
		m_minDecel = particleEmitter.minEmission/timeToStop;
		m_maxDecel = particleEmitter.maxEmission/timeToStop;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( particleEmitter.emit )
		{
			particleEmitter.minEmission -= Time.deltaTime*m_minDecel;
			particleEmitter.maxEmission -= Time.deltaTime*m_maxDecel;

			if( particleEmitter.minEmission <= 0 && particleEmitter.maxEmission <= 0 )
			{
				m_mainControl.DoShutdown();
			}
		}
	}
}
