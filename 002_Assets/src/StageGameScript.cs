/*
 * Runs a stage scene. Awake makes sure a game state and its resources are loaded. Start configures
 * the music player, picks the cat model, starts its sleep or idle animation, and then builds the
 * stage. After that, the stage is ticked every frame and destroyed along with this object. A
 * coroutine plays the sleep transitions, polling the game state each frame while the cat sleeps.
 */
using StageGame;

using UnityEngine;
using UnityEngine.Serialization;

using GameCodeShared;

internal class StageGameScript: MonoBehaviour
{
	protected Stage m_stage;
	private AnimationQueue m_animalAnimQueue;
    const string IDLE_ANIMATION = "PhotoMode_Sitting_Ready";
	const string SLEEP_LOOP_ANIMATION = "States_SleepLoop";


	// ctor
    public virtual void Awake()
	{
		// make sure we have a game state
		GameController.EnsureGameState();
		GameController.LoadGameStateResources();
	}

	// MonoBehaviour
	public virtual void Start()
	{
        // music
        Utils.MusicPlayer.PlayEnvironment(false);
        Utils.MusicPlayer.PlayMusic(false);

        // set animal state
        GameObject animal = null;
        // Prefer the breed-specific cat from the replacer, and fall back to the scene object named
        // "Cub" when there is no replacer or it returns null.
        CatReplacer catReplacer = CatReplacer.Get();
        if ((bool)catReplacer)
        {
            animal = catReplacer.GetCat(GameState.Cat.Breed);
        }
        if (animal == null)
        {
            animal = GameObject.Find("Cub");
        }
        // One of the two sources must supply an animal, because it is used here without a further
        // check.
        m_animalAnimQueue = animal.GetComponent<AnimationQueue>();
        if (GameState.Cat.IsSleeping)
        {
			m_animalAnimQueue.PlayAnimNow(SLEEP_LOOP_ANIMATION, 0.3f, true);
			// Passing false skips the fall-asleep clips, since the loop is already playing.
			StartCoroutine(PetSleeping(false));
        }
        else
        {
            if (!m_animalAnimQueue.ContainsAnim(IDLE_ANIMATION))
            {
            }
            m_animalAnimQueue.PlayAnimNow(IDLE_ANIMATION, 0, true);
        }

		CreateStage();
	}

	System.Collections.IEnumerator PetSleeping(bool launchSleep)
    {
        if (launchSleep)
        {
			m_animalAnimQueue.PlayAnimNow("Cat_Petting_SitToStand", 0.3f);
			// Wait for the clip's length plus 0.25 s before starting the sleep-in, which the
			// queued loop follows.
			yield return new WaitForSeconds(0.25f + m_animalAnimQueue.AnimLength("Cat_Petting_SitToStand"));

			m_animalAnimQueue.PlayAnimNow("States_SleepIn");
			m_animalAnimQueue.QueueAnim(SLEEP_LOOP_ANIMATION);
		}


		//And wait until the player wakes the cat...(via Cat.Update() )to play the animation...
        while (GameState.Cat.IsSleeping == true)
        {
            yield return null;
        }

        m_animalAnimQueue.PlayAnimNow("States_SleepOut");
		yield return new WaitForSeconds(0.25f + m_animalAnimQueue.AnimLength("States_SleepOut"));

		m_animalAnimQueue.PlayAnimNow("Cat_StandStrokedToSitStroked", 0.3f);
        m_animalAnimQueue.QueueAnim( IDLE_ANIMATION );
    }

    public void LaunchSleep()
    {
        StartCoroutine(PetSleeping(true));
    }

	public virtual void CreateStage()
	{
		// Until this has run, Update has no stage to tick.
		m_stage = Stage.Create( true );
		m_stage.InitialiseStage( null );
	}

	public virtual void OnDestroy()
	{
		Stage.Destroy();
	}

	public virtual void Update()
	{
		if( m_stage != null )
		{
			m_stage.Update();
		}
	}
}
