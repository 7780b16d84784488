using UnityEngine;
using System.Collections;

/// <summary>
/// Components used to deplete surface applied as reaction to being hit by a stroking.
/// </summary>

public class StrokingParticleGroup
{
    public bool     active;
    public float    extraDestroySpeed = 0.0f;
}

public class StrokingParticles : MonoBehaviour
{
	public float 	minDumpRate = 1.0f;
	public float 	maxDumpRate = 2.0f;


	StrokingParticleGroup		m_group;
	bool						m_destroyOnDeactivate = false;

	public void	AddToStrokingGroup( StrokingParticleGroup _group, bool _destroyOnDeactivate )
	{
		m_group = _group;
		m_destroyOnDeactivate = _destroyOnDeactivate;
	}

	public void Update()
	{
		if( m_group != null && !m_group.active )
			particleEmitter.emit = false;

		if( m_group != null && m_group.extraDestroySpeed > 0.0f )
		{
			// Advances the emitter by extra time each frame, so particles age faster; a speed of 2
			// makes them age three times as fast.
			particleEmitter.Simulate( Time.deltaTime*m_group.extraDestroySpeed );
		}

		if( m_destroyOnDeactivate )
		{
			// A null group counts as deactivated, so the object is still destroyed.
			if( m_group == null || m_group.active == false )
			{
				StartCoroutine( DelayedDestroy() );
				// Cleared so only one delayed destroy is ever started from here.
				m_destroyOnDeactivate = false;
			}
		}
	}

	IEnumerator DelayedDestroy()
	{
		yield return new WaitForSeconds( 2.0f );
		// the object may already have been destroyed by another source during the delay
		if( gameObject != null )
			Destroy( gameObject );	// should kill rest
	}

	public void DoEmit( bool _emit )
	{
		particleEmitter.emit = _emit;
	}

    public bool IsEmitting()
    {
        return particleEmitter.emit;
    }

	public void DoShutdown()
	{
		particleEmitter.emit = false;

		StartCoroutine( DelayedDestroy() );
		// Same guard as in Update, so no second destroy coroutine starts.
		m_destroyOnDeactivate = false;
	}
}
