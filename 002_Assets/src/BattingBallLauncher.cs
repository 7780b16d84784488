using UnityEngine;
using System.Collections;

//Class for managing firing batting balls from a launcher 
//with a visual feedback system baked into it.
public class BattingBallLauncher : MonoBehaviour
{
	public BattingBall	m_ballToLaunch							= null;
	
	public AnimatedLauncherEffects	launcherEffects				= null;				//A link to our launcher effects, custom controls the appearance of the launcher in different states.
	private BattingGameGUI battingGameGUI						= null;
	
	public				EffectsState			DesiredState;
	public				EffectsState			m_targetState	= EffectsState.None;

	public				enum					EffectsState
	{
		PreparingToLaunch,
		Launching,
		CancellingLaunch,
		None,
		/// <summary>
		/// MAX has the same value as None, so it marks the end of the enum rather than adding a
		/// state.
		/// </summary>
		MAX = None
	}

	
	// Use this for initialization
	public void	Awake()
	{
		DesiredState			= EffectsState.None;

		launcherEffects			= gameObject.GetComponent<AnimatedLauncherEffects>();
		// The fallback must derive from AnimatedLauncherEffects to be assigned. If neither
		// component is found, later effect calls throw.
		if(launcherEffects == null)
		{
			launcherEffects			= gameObject.GetComponent<LemuriaLauncherEffects>();
		}
	}
	
	//Use this function to provide custom visual feedback
	public void	SetGameGUI( BattingGameGUI battingGameGUI )
	{
		this.battingGameGUI					= battingGameGUI;
	}
	
	public void LaunchBall( BattingBall _ball, Vector3 _targetWS, float _delay)
	{
		// The ball is stored before any wait, so a second call during a delay replaces the ball
		// that the pending coroutine fires.
		m_ballToLaunch			= _ball;
		
		// Delays of 0.001 seconds or less fire in this frame and skip the PreparingToLaunch
		// effects.
		if( _delay > 0.001f )
		{
			StartCoroutine(LaunchBallWithDelay( _targetWS, _delay ));
		}
		else
		{
			LaunchBall_Internal( _targetWS );
		}
	}
	
	private IEnumerator LaunchBallWithDelay( Vector3 _targetWS, float _delay)
	{
		if( _delay > 0 )
		{
			DesiredState			= EffectsState.PreparingToLaunch;
			ConfirmDesiredState();

			yield return new WaitForSeconds(_delay);
		}
		LaunchBall_Internal( _targetWS);
	}
	
	//The call to invoke when the animation has reached the point that we actually want to launch the ball.
	public void Fire( Vector3 _targetWS)
	{
		m_ballToLaunch.Ball.transform.position = transform.position;
		m_ballToLaunch.HitToPlayer( _targetWS , true);
		launcherEffects.ShowFireEffects( battingGameGUI );
		
		// The ball is cleared after each shot, so every Fire needs a fresh LaunchBall first or it
		// throws.
		m_ballToLaunch							= null;
	}

	private void TriggerFireEvent( Vector3 _targetWS )
	{
		Fire( _targetWS );
	}
	
	
	private void LaunchBall_Internal( Vector3 _targetWS)
	{	
		// Two undelayed launches in a row find m_targetState already Launching, so the second
		// replays no launch effects.
		DesiredState			= EffectsState.Launching;
		ConfirmDesiredState();
		
		TriggerFireEvent( _targetWS);
	}
	
	
	//Function to handle moving through our launcher states
	//based on the value set in DesiredState.. we can only transition through certain states.
	public void ConfirmDesiredState()
	{
		//If we've already transitioned to this state then theres nothing to do.
		if(DesiredState == m_targetState)
		{
			return;
		}

		//Switch on our DesiredState for a transition.
		switch( DesiredState)
		{
		case EffectsState.PreparingToLaunch:
			//Transition to being in the Preparing state.
			m_targetState			= EffectsState.PreparingToLaunch;
			
			//tell our launcher effects to play the animation/state for preparing it's self.
			launcherEffects.ShowPreparingEffects();
			break;
		case EffectsState.Launching:
			//Transition to a Launching state.
			m_targetState			= EffectsState.Launching;
			
			//Tell our effects to play a launching state
			//these should ensure that all the effects will transition to the appropriate animation for launching.
			launcherEffects.ShowLaunchingEffects( battingGameGUI );
			break;
		case EffectsState.CancellingLaunch:
			//Transition to a cancelling launch state.
			m_targetState			= EffectsState.CancellingLaunch;
			
			// Cancelling reuses the launching effects, then adds the cancel effect on top.
			launcherEffects.ShowLaunchingEffects( battingGameGUI );
			
			//Play an additional cancel effect
			launcherEffects.ShowCancelEffects();
			break;
		case EffectsState.None:
			//Set all the special effects to off.
			launcherEffects.ClearEffects();
			
			break;
		}	
	}
	
	
}
