using System;
using System.Collections;
using System.Collections.Generic;
using GameCodeShared;
using UnityEngine;
using Utils;

/// <summary>
/// This component coordinates the animations on the startup screen. 
/// </summary>
public class StartScreenScript : MonoBehaviour
{
	private GameObject m_cub;
	private AnimationQueue m_cubAnims;
	private CubUtils m_cubUtils;


    /// <summary>
    /// Setups the cat and replaces it if required
    /// </summary>
	public void Awake()
	{
		// Game state must exist before ReplaceCat, which reads GameState.Cat.Breed.
		GameController.EnsureGameState();
		GameController.LoadGameStateResources();
		
		ReplaceCat();
	}

    /// <summary>
    /// Finds the current cat and replaces it if required
    /// </summary>
	public void ReplaceCat()
	{
		CatReplacer catRep = CatReplacer.Get();
		if (catRep)
		{
			m_cub = catRep.GetCat(GameState.Cat.Breed);
		}
		
		// Falls back to the scene object named "Cub" when there is no replacer or it gave no cat;
		// if neither is found, the GetComponent calls below throw.
		if (m_cub == null)
		{
			m_cub = GameObject.Find("Cub");
		}
		
		m_cubAnims = m_cub.GetComponent<AnimationQueue>();
		m_cubUtils = m_cub.GetComponent<CubUtils>();
		
		// Start off with the cat offscreen:
		m_cubUtils.MoveCubOffScreen();
	}

	/// <summary>
	/// Starts the screen paused.
	/// </summary>
	public void Start()
	{
		GameController.Paused = true;
	}

    /// <summary>
    /// Starts the scene
    /// </summary>
	public void StartScene()
	{
		MusicPlayer.Init();
		StartCoroutine(RunIntro());
	}

    /// <summary>
    /// Handles the intro animation of this scene
    /// </summary>
	private IEnumerator RunIntro()
	{
		// Bring the cat back on screen
		m_cubUtils.MoveCubOnScreen();
		
		// Reset the cat:
		m_cubAnims.QueuePosition(m_cubUtils.originalCubPos);
		
		// Queue the 'wake up' animation
		QueuedAnimation intro = null;
		if (GameState.Cat.IsSleeping)
		{
			intro = m_cubAnims.PlayAnimNow("States_SleepLoop", 0.0f);
			m_cubAnims.QueueAnim("States_SleepLoop", 0.3f, true); // wait a tick and then loop the sleeping animation
		}
		else
		{
			// Local hours 7 to 19 play the environment animation; other hours play the sleepy one.
			intro = m_cubAnims.PlayAnimNow(DateTime.Now.Hour >= 7 && DateTime.Now.Hour < 20 ? "Cat_New_Environment04" : "States_Sleepy", 0.0f);
			m_cubAnims.QueueAnim("Cat_ReadyLoop", 0.3f, true); // wait a tick and then loop the ready animation
		}
		
		// Wait for the 'wake up' animation to finish before playing any sounds
		bool startedSounds = false;
		// Polled every frame until the intro has played once; the coroutine then ends.
		while(intro.normalizedTime < 1.0f)
		{
			// The flag starts the music only once, just after the intro has begun.
			if (intro.normalizedTime > 0.005f && !startedSounds)
			{
				startedSounds = true;
				
				MusicPlayer.PlayMenu();
				MusicPlayer.StopEnvironment ();
			}
			
			yield return null;
		}
	}
}
