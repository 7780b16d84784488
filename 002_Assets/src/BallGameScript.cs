/*
 * Runs the ball and disc throwing mini-game scene. Awake finds the cat and camera, builds a
 * ThrowingGame, lists every throwable item type and spawns the selected one. Start sets up music
 * and the front-end screens. Each Update ticks the ThrowingGame, steers the cat's head-look
 * targets and blends the camera's look point between the start target, the ball and the cat.
 * ChangeToThrownItem needs m_throwingGame and m_gameSetups to exist first, which is why Awake
 * creates them before choosing an item.
 */
using UnityEngine;
using BallGame;
using GameCodeShared;

public class BallGameScript : IMiniGame
{
	/// <summary>
	/// Resource folder prefix; the prefab path is this plus the item ID's enum name.
	/// </summary>
	private const string c_thrownObjectPath = "BallGame/";

	private GameObject m_cub;
	private GameObject m_thrownItem;
	private GameObject m_camera;

	private ThrowingGame m_throwingGame;

	private HeadLookBehaviour.Target m_ballTarget;
	private HeadLookBehaviour.Target m_playerTarget;

	/// <summary>
	/// Last chosen index into m_gameSetups for each category. -1 means none yet; NextItem treats it
	/// as 0 and steps from there, so a fresh forward search starts at index 1 and reaches index 0
	/// last.
	/// </summary>
	private int m_discIdx = -1;
	private int m_ballIdx = -1;
	/// <summary>
	/// Category that NextItem cycles within; only setups whose disc flag matches this are accepted.
	/// </summary>
	private bool m_usingDisc;

	private Vector3 m_initialCameraTgt;
	private Vector3 m_secondaryCameraTgt;

	/// <summary>
	/// Blend weights for the camera look point; Update clamps the ball weight to 0..1 and the cat
	/// weight to 0..0.5.
	/// </summary>
	private float m_cameraFollowBall;
	private float m_cameraFollowCat;

	private GameSetup[] m_gameSetups;

	/// <summary>
	/// Fallback item Awake uses when the item in MiniGameSetup.PlayItem cannot be loaded.
	/// </summary>
	public static UnlockableItemID s_startingItem = UnlockableItemID.SmallBall_CricketRed;
	
	/// <summary>
	/// Uses the setup with exactly this ID if one exists. Otherwise, for any ball or disc ID, it
	/// resets that category's remembered index and takes the first matching setup found by
	/// NextItem. Any other ID returns false.
	/// </summary>
	private bool ChangeToThrownItem(UnlockableItemID itemID)
	{
		foreach(GameSetup gs in m_gameSetups)
		{
			if(gs == null)
			{
				continue;
			}
			if (gs.m_unlockableID == itemID)
			{
				return ChangeToThrownItem(gs);
			}
		}
		if(itemID.IsSmallBall())
		{
			m_usingDisc = false;
			m_ballIdx = -1;
			return NextItem(true);
		}
		else if(itemID.IsFlyingDisc())
		{
			m_usingDisc = true;
			m_discIdx = -1;
			return NextItem(true);
		}
		return false;
	}
	
	public override void HandleScreenResize(FrontEnd.FrontEndScreen _screen)
	{
		base.HandleScreenResize( _screen );
		
		// Resize may come before Awake has created the throwing game.
		if ( m_throwingGame != null )
		{
			m_throwingGame.HandleScreenResize( _screen );
		}	
	}
	
	private bool ChangeToThrownItem(GameSetup gameSetup)
	{
		if(m_throwingGame == null || m_gameSetups == null)
		{
			return false;
		}
		// The old instance is destroyed before loading, so a failed load leaves no previous item
		// in place.
		if(m_thrownItem != null)
		{
			Destroy(m_thrownItem);
			m_thrownItem = null;
		}
		GameObject prefab = Resources.Load(c_thrownObjectPath + gameSetup.m_unlockableID.ToString()) as GameObject;

		if(prefab != null)
		{
			m_thrownItem = Instantiate(prefab) as GameObject;
		}

		ThrownObjectParams thrownObject = (m_thrownItem != null) ? m_thrownItem.GetComponent<ThrownObjectParams>() : null;
		if(thrownObject == null)
		{
			return false;
		}

		// The disc flag comes from the ID, not the prefab, and m_usingDisc follows it so later
		// cycling stays in this category.
		thrownObject.m_flyingDisc = gameSetup.m_unlockableID.IsFlyingDisc();
		m_thrownItem.SetActive(true);

		m_usingDisc = thrownObject.m_flyingDisc;
		m_throwingGame.BallTransform = m_thrownItem.transform;
		m_thrownItem.EnableRender(true);
		m_thrownItem.SetActive(true);
		m_throwingGame.SetThrownObjParams( m_thrownItem, thrownObject );

		return true;
	}

	/// <summary>
	/// Visits every slot once, starting after the remembered index and ending on it. For example,
	/// with length 5 and index 2, incrementing visits 3,4,0,1,2 and decrementing first visits
	/// (2+4)%5=1. It returns true on the first category match, whatever ChangeToThrownItem reports.
	/// </summary>
	private bool NextItem(bool _incrementing)
	{
		if(m_throwingGame == null || m_gameSetups == null || m_gameSetups.Length == 0)
		{
			return false;
		}

		int length = m_gameSetups.Length;

		int numChecked = length;

		int cachedIdx = m_usingDisc ? m_discIdx : m_ballIdx;
		cachedIdx = Mathf.Max(0, cachedIdx);
	
		int nextDelta = _incrementing ? 1 : (length - 1); // Can't have a negative result, so subtract 1 when decrementing. It's "quicker" to do it here than in the loop...

		while(numChecked-- > 0)
		{
			cachedIdx = (cachedIdx + nextDelta) % length;

			GameSetup gs = m_gameSetups[cachedIdx];

			if(gs == null)
			{
				continue;
			}
			if (gs.m_unlockableID.IsFlyingDisc() == m_usingDisc)
			{
				if(m_usingDisc)
				{
					m_discIdx = cachedIdx;
				}
				else
				{
					m_ballIdx = cachedIdx;
				}

				ChangeToThrownItem(gs);
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// Flips category and tries the remembered item, then the next one in that category. If both
	/// fail, it flips back and tries the original category the same way.
	/// </summary>
	private bool ChangeItemType()
	{
		if(m_throwingGame == null || m_gameSetups == null)
		{
			return false;
		}
		m_usingDisc = !m_usingDisc;
		int cachedIdx = m_usingDisc ? m_discIdx : m_ballIdx;

		if(!ChangeToThrownItem(m_gameSetups[cachedIdx]) && !NextItem(true))
		{
			m_usingDisc = !m_usingDisc;

			cachedIdx = m_usingDisc ? m_discIdx : m_ballIdx;
			if(!ChangeToThrownItem(m_gameSetups[cachedIdx]) && !NextItem(true))
			{
				return false;
			}
		}
		return true;
	}

	public void Awake()
	{
		GameCodeShared.GameController.EnsureGameState();

		CatReplacer catReplacer = CatReplacer.Get();
		if ( catReplacer )
		{
			m_cub = catReplacer.GetCat( GameState.Cat.Breed );
		}
		
		if ( m_cub == null )
		{
			m_cub = GameObject.Find("Cub");
		}

		m_camera = GameObject.Find("Camera");

		// The script object takes the camera's pose.
		transform.position = m_camera.transform.position;
		transform.rotation = m_camera.transform.rotation;

		GameObject effectsEmitter = GameObject.Find("ThrownObjParticles");

		
		// fetch as a challenge, then replicate generic kitty mini game behaviour if not
		IChallengeSetup challengeSetup = MiniGameSetup.Challenge;
		ChallengeSetupBallGame bgCS = challengeSetup as ChallengeSetupBallGame;
		BallGame.BallGameChallenge challenge = bgCS == null ? null : new BallGameChallenge(bgCS);
		
		// Free play uses start position 6; challenges use their own value.
		uint startPos = (uint) (challenge == null ? 6 : bgCS.StartPos);
		// Need to flip these around due to legacy start pos locations being different to what our accounting isfor now
		if ( startPos == 1 )
			startPos = 6;
		else if ( startPos == 2 )
			startPos = 5;
		else if ( startPos == 3 )
			startPos = 4;
		
		// ThrowingGame.Create also returns the camera's initial look target through the out
		// parameter.
		m_throwingGame = ThrowingGame.Create( 
			m_camera,
			m_cub, 
			startPos, 
			out m_initialCameraTgt );
		
		m_throwingGame.SetThrownObjParticleEmitter( effectsEmitter );
		
		// The ball target begins on the start target, so the first blends change nothing until a
		// throw.
		m_secondaryCameraTgt = m_initialCameraTgt;

		// Must run before ChangeToThrownItem, which returns false while m_gameSetups is null.
		PopulateGameSetup();

		UpdateCameraLookAt(m_initialCameraTgt);

		HeadLookBehaviour headLook = m_cub.GetComponent<HeadLookBehaviour>();
		// The ball target starts at the origin; Update moves it to the ball.
		m_ballTarget = headLook.AddTarget(new HeadLookBehaviour.Target(0.3f, 0.1f, Vector3.zero, 1, false));
		m_playerTarget = headLook.AddTarget(new HeadLookBehaviour.Target(0.3f, 0.1f, m_camera.transform.position, 1, false));
		
		UnlockableItemID selectedItemID = MiniGameSetup.PlayItem;
		if(!ChangeToThrownItem(selectedItemID))
		{
			// Probably multiplayer, where no ball is selected:
			ChangeToThrownItem(s_startingItem);
		}

		// The challenge is null in free play.
		m_throwingGame.SetChallenge(challenge);

		var itemAttacher = m_cub.GetComponent<ItemAttacher>();
		if (itemAttacher != null && m_happyPFX != null)
			itemAttacher.AttachParticleSystem(m_happyPFX);
	}

	/// <summary>
	/// Adds one setup for each UnlockableItemID that is a small ball or flying disc, in the order
	/// Enum.GetValues returns them. NextItem's indices follow this order.
	/// </summary>
	private void PopulateGameSetup()
	{
		System.Collections.Generic.List<GameSetup> gameSetups = new System.Collections.Generic.List<GameSetup>();
		foreach(UnlockableItemID id in System.Enum.GetValues(typeof(UnlockableItemID)))
		{
			if(id.IsSmallBall() || id.IsFlyingDisc())
			{
				GameSetup gs = new GameSetup();
				gs.m_unlockableID = id;
				gameSetups.Add(gs);
			}
		}
		m_gameSetups = gameSetups.ToArray();
	}

	public void Start()
	{
		Utils.MusicPlayer.PlayEnvironment(m_throwingGame.IsChallenge);
		Utils.MusicPlayer.PlayMusic(m_throwingGame.IsChallenge);

		//MiniGameScreen UI setup.
		FrontEnd.GUI.MiniGameXPBarScreen.OnInboundBegin(FrontEnd.GUI.MiniGameScreen);
		FrontEnd.GUI.MiniGameXPBarScreen.MaxSpeed = 500.0f;
		FrontEnd.GUI.MiniGameXPBarScreen.Acceleration = 250.0f;
		FrontEnd.GUI.MiniGameXPBarScreen.AlwaysActive = false;
		FrontEnd.GUI.MiniGameXPBarScreen.ShouldScale = false;
		FrontEnd.GUI.MiniGameXPBarScreen.InMiniGame = true;
		FrontEnd.GUI.MiniGameXPBarScreen.ClearCoinsOut();
		FrontEnd.GUI.MiniGameXPBarScreen.FadeOut();
		
		//free play success screen
		FrontEnd.GUI.FreePlayResults.Initialize("ThrowingGame", FrontEnd.GUI.MiniGameScreen);
		
		FrontEnd.GUI.FreeplayPopupScreen.Initialize(FrontEnd.FromScreen.ThrowGame);
		FrontEnd.GUI.FreeplayPopupScreen.SetThrowGame(m_throwingGame);
		
		//are we in a mini game mission and is this the tutorial
		if (!m_throwingGame.IsChallenge)
		{
			if (!m_throwingGame.m_thrownObjParams.m_flyingDisc)
			{
				//see if we've played the mini game before
				if (!GameState.HighScores.ContainsKey(MiniGameID.ThrowingGame))
				{
					FrontEnd.GUI.MiniGameScreen.m_miniGameId = MiniGameID.ThrowingGame;
				}
			}
			else
			{
				if (!GameState.HighScores.ContainsKey(MiniGameID.DiscThrowGame))
				{
					FrontEnd.GUI.MiniGameScreen.m_miniGameId = MiniGameID.DiscThrowGame;
				}
			}
		}
	}

	public void OnDestroy()
	{
		m_throwingGame.OnDestroy();
	}

	public void Update()
	{
		// The XP bar keeps animating even after updates are disabled.
		FrontEnd.GUI.MiniGameXPBarScreen.Update();
		
		if(!GetUpdateEnabled())
			return;
		
		// A sleeping cat ends free play, except during a coin bonus. Updates stop from the next
		// frame and the results screen is shown, but the rest of this frame still runs.
		if ( GameState.Cat.IsSleeping && !m_throwingGame.IsChallenge && !m_throwingGame.IsCoinBonus() )
		{
			SetUpdateEnabled( false );
			
			// lock the free play results on the same level that we got the pop up on
			FrontEnd.GUI.FreePlayResults.AllowRetry = false;
			FrontEnd.GUI.FreePlayResults.FromStage = FrontEnd.GUI.FreeplayPopupScreen.FromScreen == FrontEnd.FromScreen.Stage;
			FrontEnd.GUI.ScreenManager.ShowScreen(FrontEnd.GUI.FreePlayResults);
		}
		
		m_throwingGame.Update();
		m_throwingGame.PostAnimAdvance();

		TrailEmitter trail = m_thrownItem.GetComponent<TrailEmitter>();
		if(trail != null)
			trail.Active = (m_throwingGame.ballState == BallGame.ThrowingGame.BallState.InAir);

		Vector3? newCatPos = m_throwingGame.GetForcedCatPos();
		if(newCatPos.HasValue)
		{
			m_cub.transform.position = newCatPos.Value;
		}

		// States ordered after None track the ball or player. States before None always face the
		// player.
		if(m_throwingGame.catState > ThrowingGame.CatState.None)
		{
			Vector3 catToBall = m_throwingGame.BallTransform.position - m_cub.transform.position;
			if(m_throwingGame.catState == ThrowingGame.CatState.FailAtPosition)
			{
				m_playerTarget.Active = false;
				m_ballTarget.Active = false;
			}
			else
			{
				Vector3 catToPlayer = (m_camera.transform.position - m_cub.transform.position);
	
				float dotProd = Vector3.Dot(catToPlayer, catToBall);
				// A positive dot product means the ball lies within 90 degrees of the direction to
				// the player, so the cat looks at the ball. Otherwise it looks back at the player.
				if(dotProd > 0)
				{
					m_ballTarget.Active = true;
					m_playerTarget.Active = false;
					m_ballTarget.WorldPosition = m_throwingGame.BallTransform.position;
				}
				else
				{
					m_playerTarget.Active = true;
					m_ballTarget.Active = false;
				}
			}
		}
		else if(m_throwingGame.catState == ThrowingGame.CatState.None)
		{
			m_playerTarget.Active = false;
			m_ballTarget.Active = false;
		}
		else
		{
			m_playerTarget.Active = true;
			m_ballTarget.Active = false;
		}

		if (m_throwingGame.ballState == BallGame.ThrowingGame.BallState.InAir || m_throwingGame.IsCoinBonus())
		{
			m_secondaryCameraTgt = m_throwingGame.BallTransform.position;

			// The ball weight rises at 2 per second and the cat weight falls at 1 per second.
			m_cameraFollowBall += Time.deltaTime * 2.0f;
			m_cameraFollowCat -= Time.deltaTime;
		}
		else
		{
			float v = m_cameraFollowBall;
			// Decay speeds up with the weight, and the linear term still pulls small values to
			// zero. For example, v=1 and dt=0.02 gives 1-0.04-0.002=0.958.
			m_cameraFollowBall -= (v + (v*v)) * Time.deltaTime;
			m_cameraFollowBall -= Time.deltaTime * 0.1f;
			m_cameraFollowCat += Time.deltaTime;
		}

		m_cameraFollowCat = Mathf.Clamp( m_cameraFollowCat, 0, 0.5f );
		m_cameraFollowBall = Mathf.Clamp01(m_cameraFollowBall);
		
		// Weighted average in which the start target always weighs 1. For example, ball weight 1
		// and cat weight 0 gives the midpoint of the start target and the ball.
		float totalFactor = 1.0f + m_cameraFollowBall + m_cameraFollowCat;
		Vector3 cameraPos = m_initialCameraTgt;
		cameraPos += m_secondaryCameraTgt * m_cameraFollowBall;
		cameraPos += m_cameraFollowCat * m_throwingGame.GetApproxCatVisPos();
		cameraPos /= totalFactor;
		
		UpdateCameraLookAt(cameraPos);
	}

	/// <summary>
	/// Turns the camera only when the target lies more than 100 units along negative z. Yaw is
	/// capped at m_cameraMaxTurn degrees by clamping x/z. For example, with a 45 degree cap, x=-300
	/// and z=-200 gives a ratio of 1.5, so x becomes -200. Otherwise the rotation is left as it
	/// was.
	/// </summary>
	private void UpdateCameraLookAt(Vector3 targetPosition)
	{
		Vector3 lookAt = targetPosition - m_camera.transform.position;
		if(lookAt.z < -100)
		{
			float maxTurn = m_throwingGame.m_config.m_cameraMaxTurn;
			float maxTanDeltaAngle = Mathf.Tan(maxTurn*Mathf.Deg2Rad);

			float tanDeltaAngle = lookAt.x / lookAt.z;
			if(tanDeltaAngle > maxTanDeltaAngle)
			{
				lookAt.x = lookAt.z * (maxTanDeltaAngle);
			}
			if(tanDeltaAngle < -maxTanDeltaAngle)
			{
				lookAt.x = lookAt.z * -(maxTanDeltaAngle);
			}
			lookAt.y = 0; // camera always looks horizontally
			lookAt.Normalize();
			m_camera.transform.rotation = Quaternion.LookRotation(lookAt);
		}
	}
	
	/// <summary>
	/// Public so the Unity Inspector can set it. Awake attaches it to the cat when an ItemAttacher
	/// exists.
	/// </summary>
	public GameObject m_happyPFX;
}
