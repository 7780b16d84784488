using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using GameCodeShared;
using Utils;

public class StrokeAndCleanScript : MonoBehaviour
{
	public AnimationSequence[] strokingAnimations;
	public StrokingPositionData[] strokingPositions;

	public float strokingTimeout = 15.0f;
	public float strokingSmoothTime = 1.0f;

	public string firstPositionStroking;
	public StrokingEffectsSpec effectsStroking;
	public string firstPositionSpongeBasic;
	public StrokingEffectsSpec effectsSpongeBasic;
	public string firstPositionSpongePaw;
	public StrokingEffectsSpec effectsSpongePaw;
	public string firstPositionSpongeDucky;
	public StrokingEffectsSpec effectsSpongeDucky;
	public string firstPositionSpongeStar;
	public StrokingEffectsSpec effectsSpongeStar;
	public string firstPositionSpongeAmmonite;
	public StrokingEffectsSpec effectsSpongeAmmonite;
	public string firstPositionSpongeNatural;
	public StrokingEffectsSpec effectsSpongeNatural;

	private AnimationQueue m_cubAnims;
	private Dictionary<string, StrokingPositionData> m_positionLookup = new Dictionary<string, StrokingPositionData>();
	private System.Random m_random = new System.Random();
	private StrokingTouchSystem m_touchSystem;

	private bool m_strokingModeActive;
	private CameraAngleSwitcher m_camera;
	private MainInteractionScript m_mainScript;
	private Camera m_defaultCamera;
	private IAudioSource m_strokeSoundSource;
	private StrokingPositionData m_firstPositionStroking;
	private StrokingPositionData m_firstPositionSpongeBasic;
	private StrokingPositionData m_firstPositionSpongePaw;
	private StrokingPositionData m_firstPositionSpongeDucky;
	private StrokingPositionData m_firstPositionSpongeStar;
	private StrokingPositionData m_firstPositionSpongeAmmonite;
	private StrokingPositionData m_firstPositionSpongeNatural;

	public void SetCat(GameObject _cub)
	{
		m_cubAnims = _cub.GetComponent<AnimationQueue>();
	}

	public void Awake()
	{
		strokingAnimations = AnimationSequence.ParseSequences("Animations/stroke-anim-sequences.xml");
	}

	// Use this for initialization
	public void Start()
	{
		for (int index = 0, count = strokingAnimations.Length; index < count; ++index)
		{
			strokingAnimations[index].ResolveLinks();
		}
		m_camera = GameObject.Find("Camera").GetComponent<CameraAngleSwitcher>();
		m_defaultCamera = GameObject.Find("CameraDefault").camera;
		m_mainScript = GameObject.Find("Script").GetComponent<MainInteractionScript>();

		m_strokeSoundSource = AudioSourceWrapper.GetAudioSource("TouchSoundAudio");
		AudioClip sound = AudioLibrary.GetClip(effectsStroking.soundName);
		if (sound != null)
		{
			m_strokeSoundSource.SetClip(sound);
		}
		m_strokeSoundSource.SetPosition(new Vector3(2072.1f, 1228.146f, 573.001f));

		if (strokingPositions != null && strokingPositions.Length > 0)
		{
			//Build the lookup Dictionary
			foreach (StrokingPositionData pos in strokingPositions)
			{
				if (pos.name != null && pos.name != String.Empty)
				{
					m_positionLookup[pos.name] = pos;
				}
			}
		}

		foreach (StrokingPositionData position in strokingPositions)
		{
			position.ResolveLinks(this);
		}

		if (firstPositionStroking != null && firstPositionStroking != String.Empty)
		{
			m_firstPositionStroking = LookupStrokingPosition(firstPositionStroking);
		}
		if (firstPositionSpongeBasic != null && firstPositionSpongeBasic != String.Empty)
		{
			m_firstPositionSpongeBasic = LookupStrokingPosition(firstPositionSpongeBasic);
		}
		if (firstPositionSpongePaw != null && firstPositionSpongePaw != String.Empty)
		{
			m_firstPositionSpongePaw = LookupStrokingPosition(firstPositionSpongePaw);
		}
		if (firstPositionSpongeDucky != null && firstPositionSpongeDucky != String.Empty)
		{
			m_firstPositionSpongeDucky = LookupStrokingPosition(firstPositionSpongeDucky);
		}
		if (firstPositionSpongeStar != null && firstPositionSpongeStar != String.Empty)
		{
			m_firstPositionSpongeStar = LookupStrokingPosition(firstPositionSpongeStar);
		}
		if (firstPositionSpongeAmmonite != null && firstPositionSpongeAmmonite != String.Empty)
		{
			m_firstPositionSpongeAmmonite = LookupStrokingPosition(firstPositionSpongeAmmonite);
		}
		if (firstPositionSpongeNatural != null && firstPositionSpongeNatural != String.Empty)
		{
			m_firstPositionSpongeNatural = LookupStrokingPosition(firstPositionSpongeNatural);
		}
	}

	public void OnDestroy()
	{
		AudioSourceWrapper.ReturnAudioSource(ref m_strokeSoundSource);

		if (m_touchSystem != null)
		{
			m_touchSystem.OnDestroy();
		}
	}

	public StrokingPositionData LookupStrokingPosition(string _name)
	{
		StrokingPositionData ret = null;
		m_positionLookup.TryGetValue(_name, out ret);
		return ret;
	}

	public IEnumerator StrokingMode(UnlockableItemID _item, AnimationSequenceInstance _baseIdle)
	{
		m_strokingModeActive = true;
		m_touchSystem = new StrokingTouchSystem(m_random);

		//Start the coroutine that goes through the stroking positions
		StartCoroutine(StrokingGamePositions(_item, _baseIdle));

		//Run until the game is over
		while (m_strokingModeActive)
		{
			m_touchSystem.Update();
			yield return null;
		}

		m_touchSystem.OnDestroy();
		m_touchSystem = null;
	}

	private IEnumerator StrokingGamePositions(UnlockableItemID _item, AnimationSequenceInstance _baseIdle)
	{
		StrokingPositionData curStrokePos = null;
		StrokingPositionData nextStrokePos = null;
		StrokingEffectsSpec effects = null;
		bool isCleaning = true;

		//Set the first stroking position
		switch (_item)
		{
			case UnlockableItemID.Cleaning_SpongeBasic:
				nextStrokePos = m_firstPositionSpongeBasic;
				effects = effectsSpongeBasic;
				break;

			case UnlockableItemID.Cleaning_SpongePaw:
				nextStrokePos = m_firstPositionSpongePaw;
				effects = effectsSpongePaw;
				break;

			case UnlockableItemID.Cleaning_SpongeDucky:
				nextStrokePos = m_firstPositionSpongeDucky;
				effects = effectsSpongeDucky;
				break;

			case UnlockableItemID.Cleaning_SpongeStar:
				nextStrokePos = m_firstPositionSpongeStar;
				effects = effectsSpongeStar;
				break;

			case UnlockableItemID.Cleaning_SpongeAmmonite:
				nextStrokePos = m_firstPositionSpongeAmmonite;
				effects = effectsSpongeAmmonite;
				break;

			case UnlockableItemID.Cleaning_SpongeNatural:
				nextStrokePos = m_firstPositionSpongeNatural;
				effects = effectsSpongeNatural;
				break;

			default:
				nextStrokePos = m_firstPositionStroking;
				effects = effectsStroking;
				isCleaning = false;
				break;
		}

		//Start playing the sound
		if (effects != null && effects.soundName != null && effects.soundName != String.Empty)
		{
			AudioClip sound = AudioLibrary.GetClip(effects.soundName);
			if (sound != null)
			{
				m_strokeSoundSource.SetClip(sound);
				m_strokeSoundSource.SetLoop(true);
				m_strokeSoundSource.SetVolume(0.0f);
				AudioSourceWrapper.Play(m_strokeSoundSource);

				m_touchSystem.SetSoundEffect(m_strokeSoundSource);
			}
		}

		//Go through each stroking position until they run out
		bool succeeded = false;
		AnimationSequenceInstance idleSeq = null;
		int positionsCompleted = 0;
		while (nextStrokePos != null)
		{
			//end any residual attentiveness before transitioning
			m_mainScript.headLookAttentiveness = 0.0f;
			m_mainScript.allowLookAtTouch = false;

			//Push the idle animation, handle the blend onto it from currently playing animation
			idleSeq = nextStrokePos.PushIdleSequence(m_cubAnims.sequences, idleSeq);

			if (curStrokePos != null)
			{
				AnimationSequenceInstance celebSeq = curStrokePos.PushCelebration(m_cubAnims.sequences, m_random);
				if (celebSeq != null)
				{
					// When we don't perform a camera transition, wait until
					// celebration ends before transitioning to the next
					// position
					if (nextStrokePos.cameraTransition == null || nextStrokePos.cameraTransition.Length == 0)
					{
						//wait until the celebration is done before moving on
						while (celebSeq.state == AnimationSequence.State.Pending || celebSeq.state == AnimationSequence.State.Playing)
						{
							yield return null;
						}
					}
					// Otherwise, while we perform the transition animation,
					// let the celebration blend back into the idle
				}
			}

			//Run the camera transition animation
			if (nextStrokePos.cameraTransition != null && nextStrokePos.cameraTransition.Length > 0)
			{
				StartCoroutine(RunCameraTransition(nextStrokePos.cameraTransition));
			}
			else if (nextStrokePos.cameraAngle != null)
			{
				m_camera.SwitchToNewAngle(nextStrokePos.cameraAngle, 1.0f);
			}
			else
			{
				m_camera.SwitchToNewAngle(m_defaultCamera, 1.0f);
			}

			//Wait until the idle is running to change position
			while (idleSeq != null && idleSeq.state != AnimationSequence.State.Looping)
			{
				yield return null;
			}

			//Switch to the new position
			curStrokePos = nextStrokePos;
			yield return StartCoroutine(curStrokePos.Run(m_touchSystem, m_cubAnims.sequences, m_mainScript, m_random, strokingTimeout,
					strokingSmoothTime, effects, isCleaning));

			//Determine whether the player failed the stroke and change stroking positions
			nextStrokePos = null;
			succeeded = false;
			if ((!isCleaning && m_touchSystem.timeInactive < strokingTimeout && !curStrokePos.hasFailed) ||
				(isCleaning && !curStrokePos.hasFailed))
			{
				succeeded = true;
				positionsCompleted++;
				//report the log event for this step of the stroking game
				if (_item == UnlockableItemID.Unlockable_None)
				{
					//cat stroking
					StartCoroutine(RunStrokeSuccess());
				}
				else
				{
					//cleaning an unlockable
					PetCareEvent.Create(_item, positionsCompleted);
				}

				//Get the next position from this stroking position
				if(Tutorial.Type == TutorialType.Stroking && positionsCompleted == 1)
				{
					nextStrokePos = null;
				}
				else
				{
					nextStrokePos = curStrokePos.GetNextPosition();
				}
			}
		}

		//Handle reaching the end of all stroking positions
		if (curStrokePos != null)
		{
			//Let the last animation blend out of the idle sequence
			if (!succeeded && _item != UnlockableItemID.Unlockable_None)
			{
				//unlockable cleaning (appreciate anim):
				//leave a delay while we wait for visual/sound fx ...)
				yield return new WaitForSeconds(0.4f);
			}

			//Pop the idle animation
			m_cubAnims.sequences.Pop(idleSeq);

			//If the player succeeded, run a bonus animation
			if (succeeded)
			{
				AnimationSequenceInstance celebSeq = curStrokePos.PushCelebration(m_cubAnims.sequences, m_random);
				if (celebSeq != null)
				{
					while (celebSeq.state == AnimationSequence.State.Pending || celebSeq.state == AnimationSequence.State.Playing)
					{
						yield return null;
					}	//wait until the celebration is done before moving on
				}

				//Mark the cleaned item as played with
				if (isCleaning)
				{
					ItemPlayHistory itemHistory;
					if (GameState.UnlockedItems.TryGetValue(_item, out itemHistory))
					{
						itemHistory.Touch();
					}
				}

				//Check for tutorial completion
				Tutorial.CheckForTutorialCompletion(TutorialType.Stroking);
			}

			//Do the camera transition back to the default/laptop
			m_mainScript.headLookAttentiveness = 0.0f;
			m_mainScript.allowLookAtTouch = false;
			m_camera.SwitchToNewAngle(m_defaultCamera, 1.5f);
		}

		//Wait until the default play seq is running to play the looker-backer on the next idle
		_baseIdle = m_cubAnims.sequences.SwitchTo(m_mainScript.defaultState);
		while (_baseIdle.state != AnimationSequence.State.Looping)
		{
			yield return null;
		}

		//Play the looker-backer on the next idle if the game succeeded
		if (succeeded)
		{
			m_mainScript.playAppreciateOnIdle = true;
		}

		//Stop the sound
		AudioSourceWrapper.Stop(m_strokeSoundSource);

		//Stop stroking mode and return control to the main script
		m_strokingModeActive = false;

		if (Tutorial.Type == TutorialType.Stroking)
		{
			Tutorial.ShowTutorial((FrontEnd.FrontEndScreen)FrontEnd.GUI.ScreenManager.ActiveScreen);
			if(!succeeded)
			{
				Tutorial.ResetBreadCrumb();
				Tutorial.RefreshBreadCrumb();
			}
		}
	}

	private IEnumerator RunCameraTransition(StrokingCameraData[] transition)
	{
		foreach (StrokingCameraData step in transition)
		{
			if (step.delayTime > 0.0f)
			{
				yield return new WaitForSeconds(step.delayTime);
			}
			m_camera.SwitchToNewAngle(step.camera, step.transitionTime);
			yield return new WaitForSeconds(step.transitionTime);
		}
	}

	private IEnumerator RunStrokeSuccess()
	{
		ParticleEmitter emitFirework = null;
		ParticleEmitter emitTrail = null;
		ParticleEmitter emitRings = null;
		GameObject gobj = GameObject.Find("ParticlesStrokeSuccessFirework");
		if (gobj != null)
		{
			emitFirework = gobj.particleEmitter;
		}
		gobj = GameObject.Find("ParticlesStrokeSuccessRings");
		if (gobj != null)
		{
			emitRings = gobj.particleEmitter;
		}
		gobj = GameObject.Find("ParticlesFingerSparkle");
		if (gobj != null)
		{
			emitTrail = gobj.particleEmitter;
		}

		if (emitFirework == null || emitRings == null || emitTrail == null)
		{
			yield break;
		}

		//15 deg * pi/180
		float endVectorXProp = Mathf.Tan(0.2617994f);

		//find (or wait for) main camera
		while (Camera.main == null)
		{
			yield return null;
		}

		//store path start values
		Vector2 touchPos = m_mainScript.latestTouchPos;
		Vector3 pathStart = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width *
					   0.5f, Screen.height * 0.5f, 24.0f));

		//work out the path start and end
		Vector3 pathStartCorner = Camera.main.ScreenToWorldPoint(new Vector3(0.0f, 0.0f, 24.0f));
		Vector3 pathEnd = Camera.main.ScreenToWorldPoint(new Vector3(touchPos.x,
						Screen.height - touchPos.y, 12.0f));

		//random angle to use as control point against start
		float randAngle = (float)m_random.NextDouble() * 2 * Mathf.PI;
		Vector3 pathStartVel = Camera.main.transform.rotation * new Vector3(Mathf.Sin(randAngle),
							   Mathf.Cos(randAngle), 0.0f);

		pathStart -= pathStartVel * (pathStartCorner - pathStart).magnitude * 0.7f;

		//work out which controls to use
		float startControlVectorSize = (pathEnd - pathStart).magnitude * 1.5f;
		float endControlVectorSize = (pathEnd - pathStart).magnitude * 0.4f;

		//apply these to the control points
		pathStartVel *= startControlVectorSize;
		randAngle += (0.25f + (float)m_random.NextDouble() * 0.5f) * Mathf.PI;
		Vector3 pathEndVel = endControlVectorSize * (Camera.main.transform.rotation * new Vector3(
								   endVectorXProp * Mathf.Sin(randAngle), endVectorXProp * Mathf.Cos(randAngle), 1.0f).normalized);

		float finalEffectTimer = 0.0f;
		float propThrough = 0.0f;
		float propThroughDelta = 0.0f;
		float propThroughRate = 4.0f / 3.0f;

		bool touchStillActive = m_mainScript.touchActive;

		yield return null;
		FrontEnd.GUI.PlayOneShot(AudioLibrary.GetClip("Sparkle"));
		while (finalEffectTimer < 4.0f)
		{
			if (!m_mainScript.touchActive)
			{
				touchStillActive = false;
			}

			if (finalEffectTimer < 0.75f && touchStillActive)
			{
				touchPos = m_mainScript.latestTouchPos;
			}

			while (Camera.main == null)
			{
				yield return null;
			}

			Vector3 newPathEnd = Camera.main.ScreenToWorldPoint(new Vector3(touchPos.x,
						   Screen.height - touchPos.y, 12.0f));

			//fill in the gaps on the trail emitter
			if (Time.deltaTime > 0.0f)
			{
				propThroughDelta += Time.deltaTime * propThroughRate;

				float propThroughMult = 1.0f / propThroughDelta;
				while (propThroughDelta > 0.005f && propThrough < 1.0f)
				{
					Vector3 tweenPathEnd = propThroughDelta * propThroughMult * pathEnd
										   + (1.0f - propThroughDelta * propThroughMult) * newPathEnd;
					Vector3 pathPoint = StrokeSuccessPathPoint(propThrough, pathStart,
										pathStartVel, tweenPathEnd, pathEndVel);
					emitTrail.transform.position = pathPoint;
					emitTrail.Emit(1);
					propThroughDelta -= 0.005f;
					propThrough += 0.005f;
				}

				pathEnd = newPathEnd;
			}

			emitRings.transform.position = newPathEnd;
			emitFirework.transform.position = newPathEnd;

			emitRings.emit = (finalEffectTimer >= 0.25f && finalEffectTimer < 1.0f);
			emitFirework.emit = (finalEffectTimer >= 0.75f && finalEffectTimer < 0.95f);

			finalEffectTimer += Time.deltaTime;
			yield return null;
		}
	}

	private Vector3 StrokeSuccessPathPoint(float _propThrough, Vector3 _start, Vector3 _startVel, Vector3 _end, Vector3 _endVel)
	{
		//Bezier curve acceleration to deceleration calculation:
		Vector3 start = _start + _startVel;
		Vector3 end = _end - _endVel;

		float invPropThrough = 1 - _propThrough;

		//cubic bezier definition:
		float pathPropCubed = _propThrough * _propThrough;
		float invPropThroughSqrd = invPropThrough * invPropThrough;
		float invPropThroughCubed = invPropThrough * invPropThroughSqrd;
		float firstTermFor = 3 * invPropThroughSqrd * _propThrough;
		float secondTermFor = 3 * invPropThrough * pathPropCubed;
		float thirdTermFor = _propThrough * pathPropCubed;

		return (_start * invPropThroughCubed) + (start * firstTermFor) + (end * secondTermFor) + (_end * thirdTermFor);
	}
}
