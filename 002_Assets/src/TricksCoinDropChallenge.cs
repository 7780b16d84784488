/*
 * Builds a short random trick sequence that ends in a coin-drop reward: the player performs three
 * to five random unlocked tricks, and any mistake fails the challenge at once. Create returns the
 * challenge with a touch handler that forwards touches to the coin drop while one exists. After a
 * half-second start delay the base class runs play. Once the CoinDrop slot is reached,
 * OnChallengeComplete shows a banner and spawns coins. OnAdvance_PostGame then advances the coins
 * until they are done, awards a bonus and lets the challenge finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FrontEnd;
using GameCodeShared;
using GestureLib;
using GUIEngine;
using Utils;
using UnityEngine;

public class TricksCoinDropChallenge : TricksChallenge_Base
{
	private const int c_minLength = 3;

	private const int c_maxLength = 5;

	private const float c_hideIconChance = 0.15f;

	private const float c_initialStartDelay = 0.5f;

	private const float c_coinDistFromCamera = 220f;

	private const float c_coinRadius = 10f;

	private const float c_cubSize = 60f;

	private const float c_coinDropTopDeadZone = 0.15f;

	private uint m_coinDropValue;

	private CoinEvent m_coinDrop;

	private CoinConfigInfo m_coinConfig;

	/// <summary>
	/// Counts down from c_initialStartDelay during PreStart; Running begins once it reaches zero.
	/// </summary>
	private float m_startDelay;

	private AudioClip m_sound_GrabCoins;

	private TricksCoinDropChallenge(uint _dropValue)
	{
		ChallengeState = State.Uninitialised;
		m_coinDropValue = _dropValue;
		m_startDelay = c_initialStartDelay;
		// Coin counts and coin lifetime come from the scene's CoinConfig object for the player's
		// current level, so that object must exist when the challenge is created.
		m_coinConfig = GameObject.Find("CoinConfig").GetComponent<GameCoinConfig>().GetConfig(GameState.PlayerStats.Level);
	}

	public static ITricksChallenge Create(uint _coinDropValue, out Func<GestureState, bool> o_touchHandler)
	{
		TricksCoinDropChallenge tricksCoinDropChallenge = new TricksCoinDropChallenge(_coinDropValue);
		// The handler returns false until OnChallengeComplete has created a coin drop.
		o_touchHandler = tricksCoinDropChallenge.PassTouchToCoinDrop;
		return tricksCoinDropChallenge;
	}

	protected override void InitAudio()
	{
		m_sound_GrabCoins = AudioLibrary.GetClip("GUI_pop_sparkle");
	}

	protected override void InitChallenge()
	{
		m_trickList = GenerateRandomSequence(c_minLength, c_maxLength);
		m_currentSequenceStartIdx = 0;
		// Points at the first trick after marker 0; the setter also marks the trick as changed so
		// the GUI receives it.
		CurrentTrickIndex = 1;
		ChallengeState = State.PreStart;
		m_gui.Init(false, false, false);
		m_gui.OnSequenceChanged(GetTrick);
		m_gui.OnReadyForTrick(GetTrick);
	}

	protected override void OnChallengeComplete()
	{
		GUIBanner gUIBanner = new GUIBanner(null, new GUIEngine.GUIText(GUIFonts.Large, FrontEnd.GUI.Local("GUI_TapToCollect")), 3f);
		gUIBanner.Colour = GUIColour.Yellow;
		FrontEnd.GUI.Add(gUIBanner, GUILocation.Centre, FrontEnd.GUI.MiniGameScreen);
		gUIBanner.Delay = 0.1f;
		gUIBanner.LifeTime = 6f;
		// GetCoinPositions is passed as a callback that places however many coins the drop asks
		// for.
		m_coinDrop = CoinDropEvent.Create(m_coinDropValue, UnlockableItemID.Trick_Whistle, (uint)m_coinConfig.m_minCoinCount, (uint)m_coinConfig.m_maxCoinCount, GetCoinPositions, m_coinConfig.m_coinLife, m_coinConfig.m_coinLife * 0.5f);
		AudioSourceWrapper.PlayOneShot(AudioSource, m_sound_GrabCoins, 1f);
	}

	protected override bool OnAdvance_PreGame(float _time)
	{
		m_startDelay -= _time;
		return m_startDelay > 0f;
	}

	protected override bool OnAdvance_PostGame(float _time)
	{
		// When the coin drop's Advance returns true, a bonus of a tenth of the collected coins, at
		// least 1, is awarded 0.75 seconds later: 25 coins give 2, and 5 give 1. Returning false
		// ends post-game, which happens straight away after a failure because no coin drop exists.
		if (m_coinDrop != null && m_coinDrop.Advance(_time))
		{
			if (m_coinDrop.MoneyCollected >= 1)
			{
				uint coinBonusAmount = Math.Max(m_coinDrop.MoneyCollected / 10, 1u);
				CoroutineWrapper.StartWrappedCoroutine(() => ShowBonusEvent(coinBonusAmount));
			}
			m_gui.FadeAndDestroy(1f);
			m_coinDrop = null;
		}
		return m_coinDrop != null;
	}

	private IEnumerator ShowBonusEvent(uint _coinBonusAmount)
	{
		yield return new WaitForSeconds(0.75f);
		MoneyManager.Award(_coinBonusAmount, true);
		CoinEvent.DoBonusCollectionEffects(_coinBonusAmount, Camera.main);
		m_gui.FadeAndDestroy(1f);
	}

	protected override void OnTrickIncorrect(bool _trickPlayed)
	{
		m_gui.FadeAndDestroy(0.25f);
		// Any mistake ends the run; the base has already reset the index and told the GUI.
		ChallengeState = State.ChallengeFailed;
	}

	/// <summary>
	/// Spreads coins across normalised x from -0.4 in steps of 0.8/n. Inner coins (|x| &lt; 0.35)
	/// sit 150–249 units away and outer coins 200–249 units away. For 4 coins x is -0.4, -0.2, 0
	/// and 0.2, so only the first is an outer slot.
	/// </summary>
	private List<Vector3> GetCoinPositions(int _numberOfCoins)
	{
		List<Vector2> candidates = new List<Vector2>();
		float spacing = 0.8f / _numberOfCoins;
		float x = -0.4f;
		for (int i = 0; i < _numberOfCoins; i++)
		{
			if (x > -0.35f && x < 0.35f)
			{
				candidates.Add(new Vector2(x, 150f + GameState.RandomSeeded.Next(0, 100)));
			}
			else
			{
				candidates.Add(new Vector2(x, 200f + GameState.RandomSeeded.Next(0, 50)));
			}
			x += spacing;
		}
		List<Vector2> coinScreenSpaces = new List<Vector2>(_numberOfCoins);
		List<float> coinDistances = new List<float>(_numberOfCoins);
		List<Vector3> coinPositions = new List<Vector3>(_numberOfCoins);
		for (int j = 0; j < _numberOfCoins; j++)
		{
			// Draws the remaining candidates in a random order and removes each one, so every slot
			// is used once; x is scaled by the camera aspect.
			int index = GameState.RandomSeeded.Next(0, candidates.Count - 1);
			coinScreenSpaces.Add(new Vector2(candidates[index].x * Camera.main.aspect, 0f));
			coinDistances.Add(candidates[index].y);
			candidates.RemoveAt(index);
		}
		for (int k = 0; k < coinScreenSpaces.Count; k++)
		{
			Vector3 worldPosition = CoordinateUtils.NormalisedScreenSpaceToWorldSpace(coinScreenSpaces[k], coinDistances[k]);
			// Coins sit at a fixed world height of 10.
			coinPositions.Add(new Vector3(worldPosition.x, 10f, worldPosition.z));
		}
		return coinPositions;
	}

	private List<TrickSequenceElement> GenerateRandomSequence(int _minLength, int _maxLength)
	{
		System.Random random = new System.Random();
		// The upper bound is exclusive, so the +1 makes the maximum reachable: 3 to 5 tricks.
		int length = random.Next(_minLength, _maxLength + 1);
		List<TrickID> tricks = new List<TrickID>(GameState.UnlockedTricks.Count);
		foreach (TrickID key in GameState.UnlockedTricks.Keys)
		{
			// SittingJump and SpinJump are never required directly.
			if ((key != TrickID.SittingJump) & (key != TrickID.SpinJump))
			{
				tricks.Add(key);
			}
		}
		// The layout is a marker and a trick for each step, then a last marker and the CoinDrop
		// element: 3 tricks give 8 elements, which matches the capacity length*2+2.
		List<TrickSequenceElement> sequence = new List<TrickSequenceElement>(length * 2 + 2);
		int sequenceIndex = 0;
		for (int i = 0; i < length; i++)
		{
			sequence.Add(new TrickSequenceStartElement(sequenceIndex++));
			TrickSequenceElement trickSequenceElement = new TrickSequenceElement();
			trickSequenceElement.m_id = tricks[random.Next(tricks.Count)];
			// About 15% of tricks get a hidden icon.
			trickSequenceElement.m_hideIcon = random.NextDouble() < c_hideIconChance;
			trickSequenceElement.m_loopsForRepeat = 1;
			sequence.Add(trickSequenceElement);
		}
		sequence.Add(new TrickSequenceStartElement(sequenceIndex++));
		TrickSequenceElement coinDropElement = new TrickSequenceElement();
		coinDropElement.m_id = TrickID.CoinDrop;
		sequence.Add(coinDropElement);
		return sequence;
	}

	private bool PassTouchToCoinDrop(GestureState _newTouch)
	{
		return (m_coinDrop != null) ? m_coinDrop.HandleTouch(_newTouch) : false;
	}
}
