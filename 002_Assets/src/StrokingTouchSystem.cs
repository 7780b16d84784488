using System.Collections.Generic;
using System;
using GestureLib;
using Utils;
using UnityEngine;

using System.Linq;

public class StrokingTouchSystem
{
	private GestureSystem.NewGestureHandler m_gestureHandler;
	private GestureState m_currentTouch;
	private Vector2 m_lastTouchPos;
	
	private List<StrokingComponent> m_strokingComponents; // enabled/disabled components
	private StrokingComponent[] m_cubExtent; // enabled/disabled components
	private StrokingComponent m_activeStrokingComponent;
	
	// Coverage mode: if there is a blob for this component type, one must stroke over the whole
	// blob rather than following one of potentially several lines.
	private bool m_coverageMode;
	private List<StrokingComponent.MatchState> m_matchStates;
	private StrokingComponent.MatchState m_activeMatchState;
	
	private StrokingEffectsSpec m_effects; // may be null
	
	private const int c_coverageGridHeight = 15;
	private bool[,] m_particleCoverage;
	private int m_gridCellsToGo;
	
	private StrokingParticleGroup m_particles;

	private int m_coverageGridWidth; // depends on aspect
	private float m_coverageGridDiv;
	private float m_normalisedScreenWidth;
	
	// Touch moved emitters are only emitted while moving from particle to particle, so they don't run on
	// the spot
	private const float c_strokeMaxParticleStep = 0.03f; // must be slightly less than stroking threshold on component
	
	// Touch dumped emitters are emitted continuously while touching, emitted with space in between
	private float[] m_dumpEmitterAccTime;
	
	private Vector3[] m_touchMoveEmitterLastPos;
	private Vector2[] m_touchMoveEmitterLastTouchPos;
	
	// Trail
	public TrailEffectManager.Trail m_trail; 
	
	// Random for emitter time spacing
	private System.Random m_random;
	
	// Sound effect
	private const float c_soundFadeSpeed = 4f;
	private IAudioSource m_soundEffectSource; // may be null

	private float m_timeInactive;
	
	
	public StrokingTouchSystem(System.Random _random)
	{
		m_random = _random;
		m_gestureHandler = new GestureSystem.NewGestureHandler(HandleNewTouch);
		GameCodeShared.GlobalGestureSystem.Instance.AddNewGestureHandler (m_gestureHandler);
		m_coverageGridDiv = 1f/15f;
		m_normalisedScreenWidth = (float) Screen.width / (float) Screen.height; 
		m_coverageGridWidth = (int) (m_normalisedScreenWidth / m_coverageGridDiv);
		m_particleCoverage = new bool[m_coverageGridWidth, c_coverageGridHeight];
	}
	
	public void OnDestroy()
	{
		if (m_soundEffectSource != null)
			m_soundEffectSource = null;
		
		if (m_particles != null)
		{
			m_particles.active = false;
			m_particles = null;
		}
		
		if (m_gestureHandler != null)
		{
			GameCodeShared.GlobalGestureSystem.Instance.RemoveNewGestureHandler(m_gestureHandler);
			m_gestureHandler = null;
		}
	}
	
	public void SetStrokingComponents(List<StrokingComponent> _components, StrokingEffectsSpec _effects, float _coverageMultiplier, StrokingComponent[] _cubExtent, bool _previousQuickOut)
	{
		if (m_particles != null)
		{
			m_particles.active = false;

			if(_previousQuickOut)
			{
				m_particles.extraDestroySpeed = 5f;
			}

			m_particles = null;
		}

		if (m_strokingComponents != null)
		{
			foreach(StrokingComponent component in m_strokingComponents)
				component.enabled = false;
		}
		
		if (m_cubExtent != null)
		{
			foreach(StrokingComponent component in m_cubExtent)
				component.enabled = false;
		}
			
		m_effects = _effects;
		m_dumpEmitterAccTime = null;
		m_touchMoveEmitterLastPos = null;
		m_touchMoveEmitterLastTouchPos = null;
		m_coverageMode = (_effects == null) ? false : _effects.coverageMode; // may not be a coverage mode, but there's no harm in always having the coverage grid
		m_strokingComponents = _components;
		m_cubExtent = _cubExtent;

		if (m_strokingComponents != null)
		{
			foreach(StrokingComponent component in m_strokingComponents)
				component.enabled = true;

			if(m_coverageMode)
			{
				m_gridCellsToGo = 0;
				
				for(int x = 0; x < m_coverageGridWidth; ++x)
				{
					for(int y = 0; y < c_coverageGridHeight; ++y)
					{
						m_particleCoverage[x, y] = false;
						Vector2 centrePos = GetTouchPosOfGridCell(x, y);
						foreach(StrokingComponent component in m_strokingComponents)
						{
							if (!component.badArea && component.IsInside(centrePos))
							{
								m_particleCoverage[x, y] = true;
								m_gridCellsToGo++;
								break;
							}
						}
					}
				}

				// Take account of a fraction of the area being all that's required
				if(m_effects != null)
				{
					m_gridCellsToGo = (int)(m_gridCellsToGo * m_effects.coverageCompleteThreshold *_coverageMultiplier);
				}
			}
		
			// Create emitters
			if(m_effects != null)
			{
				// Particle group
				m_particles = new StrokingParticleGroup();
				m_particles.active = true;

				if (m_effects.continuousTouchEmitters != null)
				{
					foreach(StrokingParticles emitter in m_effects.continuousTouchEmitters)
					{
						emitter.AddToStrokingGroup(m_particles,false);
					}
				}
				
				if (m_effects.continuousTouchMoveEmitters != null && m_effects.continuousTouchMoveEmitters.Length > 0)
				{
					foreach(StrokingParticles emitter in m_effects.continuousTouchMoveEmitters)
					{
						emitter.AddToStrokingGroup(m_particles,false);
					}
				}
				
				if (m_effects.dumpedTouchEmitterPrefabs != null && m_effects.dumpedTouchEmitterPrefabs.Length > 0)
				{
					m_dumpEmitterAccTime = new float[m_effects.dumpedTouchEmitterPrefabs.Length];
				}
			}
		}
		
		if (m_cubExtent != null)
		{
			foreach(StrokingComponent component in m_cubExtent)
				component.enabled = true;
		}

		ClearMatchStates();
		m_activeStrokingComponent = null;
	}

	protected void ClearMatchStates()
	{
		if (m_strokingComponents == null)
			m_matchStates = null;
		else
		{
			m_matchStates = new List<StrokingComponent.MatchState>(m_strokingComponents.Count);
			m_matchStates.AddRange(Enumerable.Repeat<StrokingComponent.MatchState>(new StrokingComponent.MatchState(), m_strokingComponents.Count));
		}
	}
	
	private void HandleNewTouch(List<GestureState> _newGestures)
	{
		if (m_currentTouch == null && _newGestures.Count > 0)
		{
			m_currentTouch = _newGestures[0];
			m_lastTouchPos = m_currentTouch.UnfilteredTouchPosition;
		}
	}

    public void Update()
	{
		// Create trail on an active stroking touch always - trail looks at GestureState.TouchPoints once 
		// in LateUpdate
		if (m_currentTouch != null 
		 && m_currentTouch.IsActive
		 && !m_coverageMode
		 && m_strokingComponents != null)
		{
			if (m_trail == null)
				m_trail = TrailEffectManager.Get.CreateTrail("StrokingTrail");	
				
			Matrix4x4 trailMatrix = GetTrailMatrix(m_currentTouch);
			m_trail.AddTransform(trailMatrix);
		}
		else
		{
			m_trail = null;
		}
		
		// Do nothing if no main camera (pause menu)
		if (Camera.main == null)
			return;
			
		if (m_currentTouch != null)
		{
			m_timeInactive = 0f;
			
			if (m_currentTouch.IsActive)
			{
                if(m_coverageMode)
                {
                    // We need to loop around the cells between the last position and the new position
                    // We need to map cells back to a position rather than the nearest cell to the position because if the
                    // player is stroking around the edge the shape of the shape at the edge will not be preserved
                    // if we don't map back to the exact square the player has touched/swiped through.

                    m_activeStrokingComponent = null;
                    if (m_strokingComponents != null)
                    {
                        Vector2 lastTouchPosNormalised = NormaliseTouchPosition(m_lastTouchPos);
                        Vector2 currentTouchPosNormalised = NormaliseTouchPosition(m_currentTouch.UnfilteredTouchPosition);

                        int lastY = (int)(((lastTouchPosNormalised.y) + (0.5f)) / m_coverageGridDiv);
                        int lastX = (int)(((lastTouchPosNormalised.x) + (m_coverageGridWidth * m_coverageGridDiv * 0.5f)) / m_coverageGridDiv);
                        int currentY = (int)(((currentTouchPosNormalised.y) + (0.5f)) / m_coverageGridDiv);
                        int currentX = (int)(((currentTouchPosNormalised.x) + (m_coverageGridWidth * m_coverageGridDiv * 0.5f)) / m_coverageGridDiv);

                        int deltaX = Mathf.Abs(currentX - lastX);
                        int deltaY = Mathf.Abs(currentY - lastY);
                        int stepX = lastX < currentX ? 1 : -1;
                        int stepY = lastY < currentY ? 1 : -1;
                        int error = deltaX - deltaY;

                        while (true)
                        {
                            foreach(StrokingComponent component in m_strokingComponents)
                            {
                                // Find out which component we're stroking
                                if(component.IsInside(currentTouchPosNormalised))
                                {
                                    m_activeStrokingComponent = component;
                                    // Cover all squared between the last touch position and the new touch position 
                                    if(lastY >= 0 && lastY < c_coverageGridHeight && lastX >= 0 && lastX < m_coverageGridWidth)
                                    {
                                        if (m_particleCoverage[lastX, lastY])
                                        {
                                            CoverCell(GetTouchPosOfGridCell(lastX, lastY));
                                            m_particleCoverage[lastX, lastY] = false; // covered now
                                            --m_gridCellsToGo;
                                        }
                                    }
                                    if (m_gridCellsToGo > 0)
                                    {
                                        m_activeStrokingComponent.Score(0f, 0f);
                                    }
                                    else
                                    {
                                        m_activeStrokingComponent.Score(1000f, 1000f);
                                    }
                                    break;
                                }
                            }
                            
                            if (lastX == currentX && lastY == currentY)
                                break;
                            int e2 = 2 * error;
                            if (e2 > -deltaY)
                            {
                                error -= deltaY;
                                lastX += stepX;
                            }

                            if (e2 < deltaX)
                            {
                                error += deltaX;
                                lastY += stepY;
                            }
                        }
                    }
                }
                // If we're currently stroking on a component, as long as the touch is within 
                // the component's extent we should continue stroking on that component
				else if (m_activeStrokingComponent != null)
				{
					if (m_activeStrokingComponent.MatchAndScore(NormaliseTouchPosition(m_currentTouch.UnfilteredTouchPosition),Time.deltaTime, ref m_activeMatchState)
						== StrokingComponent.MatchType.MatchDone)
					{
						m_activeStrokingComponent = null;
					}
				}
				// Otherwise we're checking all the components until a component says a stroke is
				// starting on it. This means the component firing might be nothing to do with where 
				// the user first touched - that doesn't matter (I think).
				else if (m_strokingComponents != null)
				{
					for(int i = 0; i < m_strokingComponents.Count; ++i)
					{
						// Check if the current state has been matching before (so maintain state)
						// If no match, already found a stroke (also, might complete same frame)
						bool finish = false;
						StrokingComponent.MatchState matchState = m_matchStates[i];
						switch (m_strokingComponents[i].MatchAndScore(NormaliseTouchPosition(m_currentTouch.UnfilteredTouchPosition),Time.deltaTime, ref matchState))
						{
					   		case StrokingComponent.MatchType.MatchContinuing:
								m_activeStrokingComponent = m_strokingComponents[i];
								m_activeMatchState = matchState;
								ClearMatchStates();
								finish = true;
								break;
					   		case StrokingComponent.MatchType.NoMatch:
					   		case StrokingComponent.MatchType.MatchDone:
								m_matchStates[i] = new StrokingComponent.MatchState();
					   			break;
					   		case StrokingComponent.MatchType.MatchTooShort:
								m_matchStates[i] = matchState;
					   			break;
						}
						if (finish)
							break;
					}
				}
			}
			else
			{
				// Look for very short strokes on not the cub or running components that are in tough areas, 
				// and give feedback that might help player know what to do (as tech tests reveal that's a problem)
				// Only need to do it on the first component, because they should (will?) add it there to get the path drawn
				if (GameCodeShared.Tutorial.Type != GameCodeShared.TutorialType.Stroking && m_currentTouch.TouchDuration < 0.5f && m_cubExtent != null && m_cubExtent.Length > 0
					 && m_strokingComponents != null && m_strokingComponents.Count > 0)
				{
					Vector2 touchPosition = NormaliseTouchPosition(m_currentTouch.UnfilteredTouchPosition);
					bool isBad = true;
					foreach(StrokingComponent cubComponent in m_cubExtent)
					{
						if (cubComponent.IsInside(touchPosition))
						{
							isBad = false;
							break;
						}
					}
					if (isBad)
					{
						m_strokingComponents[0].Score(-1000f, -1000f);
					}
				}

				m_currentTouch = null;
			}
		}
		else
		{
			ClearMatchStates();
			m_activeStrokingComponent = null;
			
			// For detecting inactive long periods - not all components (various GTEs)
			m_timeInactive += Time.deltaTime;
		}
		
		UpdateTouchEmitters();
		UpdateSoundEffect();

		// Preserved for next frame
		if (m_currentTouch != null)
			m_lastTouchPos = m_currentTouch.UnfilteredTouchPosition;
	}
	
	public void SetSoundEffect(IAudioSource _source)
	{
		m_soundEffectSource = _source;
	}
	
	private void UpdateTouchEmitters()
	{
		if (m_effects != null && Time.deltaTime > 0f)
		{
			bool doMoveEmitter = false;
			if (m_currentTouch != null 
			 && m_activeStrokingComponent != null 
             && !m_activeStrokingComponent.badArea)
			{
				Vector2 diff = NormaliseTouchPosition(m_currentTouch.UnfilteredTouchPosition)-NormaliseTouchPosition(m_lastTouchPos);
				float totalDistance = diff.magnitude;
				if (totalDistance > 0f)
				{
					doMoveEmitter = true;
					Vector3 worldFromPos = Camera.main.ScreenToWorldPoint(new Vector3
					(
						m_lastTouchPos.x,
						Screen.height - m_lastTouchPos.y,
						12f
					));
					Vector3 worldToPos = Camera.main.ScreenToWorldPoint(new Vector3
					(
						m_currentTouch.UnfilteredTouchPosition.x,
						Screen.height - m_currentTouch.UnfilteredTouchPosition.y,
						12f
					));
					
					// Do simple eimitters that can't accidentally leave gaps
					if (m_effects.continuousTouchEmitters != null && m_effects.continuousTouchEmitters.Length > 0)
					{
						foreach(StrokingParticles emitter in m_effects.continuousTouchEmitters)
						{
							emitter.transform.position = worldToPos; // because this is emitted mid-frame
							emitter.DoEmit(true);
						}
					}

					// Do move emitters based on fixed steps in touch, so no gaps
					if (m_effects.continuousTouchMoveEmitters != null && m_effects.continuousTouchMoveEmitters.Length > 0)
					{
						if (m_touchMoveEmitterLastPos == null)
						{
							m_touchMoveEmitterLastPos = new Vector3[m_effects.continuousTouchMoveEmitters.Length];
							m_touchMoveEmitterLastTouchPos = new Vector2[m_effects.continuousTouchMoveEmitters.Length];
						}
						int divisions = Mathf.CeilToInt(totalDistance / c_strokeMaxParticleStep);
						float touchDivFrac = 1f / divisions;
						for(int d = 0; d < divisions; ++d)
						{
							float frac = Mathf.Clamp01(touchDivFrac*(d+1));
							Vector2 newTouchPos = Vector2.Lerp(m_lastTouchPos,m_currentTouch.UnfilteredTouchPosition,frac);
							Vector3 newPos = Vector3.Lerp(worldFromPos,worldToPos,frac);
							
							for (int i = 0; i < m_effects.continuousTouchMoveEmitters.Length; ++i)
							{
								// See if we're stroking
								if (!m_effects.continuousTouchMoveEmitters[i].IsEmitting())
								{
									// Must allow this through first time
									m_effects.continuousTouchMoveEmitters[i].DoEmit(true);
									m_touchMoveEmitterLastPos[i] = newPos;
									m_touchMoveEmitterLastTouchPos[i] = newTouchPos;
								}
								// Add at least param particle size distance away from previous position
								else if ((newPos - m_touchMoveEmitterLastPos[i]).magnitude >= m_effects.continuousTouchMoveEmitters[i].particleEmitter.minSize)
								{
									Vector2 direction = (newTouchPos-m_touchMoveEmitterLastTouchPos[i]).normalized;
									m_effects.continuousTouchMoveEmitters[i].particleEmitter.Emit(
										newPos,
										Vector3.zero,
										m_effects.continuousTouchMoveEmitters[i].particleEmitter.minSize,
										m_effects.continuousTouchMoveEmitters[i].particleEmitter.minEnergy,
										new UnityEngine.Color(0, 0, 0, 0),
										Mathf.Atan2(direction.y,direction.x)* Mathf.Rad2Deg,
										0);
									m_touchMoveEmitterLastPos[i] = newPos;
									m_touchMoveEmitterLastTouchPos[i] = newTouchPos;
								}
							}
						}
					}

					// Create emitters where the time follows min and max spawn rate
					// to add space between them by creating instances;
					// note if Time.deltaTime wasn't equal to 1 second divided by an integer, the behaviour would 
					// be approximate
					if (m_dumpEmitterAccTime != null)
					{
						for(int i = 0; i < m_effects.dumpedTouchEmitterPrefabs.Length; ++i)
						{
							float time = -m_dumpEmitterAccTime[i]; //the last time previous frame's sweep was before the end
							m_dumpEmitterAccTime[i] += Time.deltaTime;
							float iTimeMax = 1f/m_effects.dumpedTouchEmitterPrefabs[i].maxDumpRate;
							float iTimeMin = 1f/m_effects.dumpedTouchEmitterPrefabs[i].minDumpRate;
							float iTime = iTimeMax + (float) m_random.NextDouble()*(iTimeMin-iTimeMax);
							while(m_dumpEmitterAccTime[i] >= iTime)
							{
								// Instantiate prefab and add to pool
								StrokingParticles newEmitter = UnityEngine.Object.Instantiate(m_effects.dumpedTouchEmitterPrefabs[i]) as StrokingParticles;
								if (newEmitter != null)
								{
									newEmitter.AddToStrokingGroup(m_particles,true);
									newEmitter.transform.position = Vector3.Lerp(worldFromPos,worldToPos,Mathf.Clamp01(time/Time.deltaTime));
									newEmitter.DoEmit(true);
								}
							
								time += iTime;
								m_dumpEmitterAccTime[i] -= iTime;
								iTime = iTimeMax + (float) m_random.NextDouble()*(iTimeMin-iTimeMax);
							}
						}
					}	
				}
			}
			if (!doMoveEmitter)
			{
				if (m_effects.continuousTouchEmitters != null)
				{
					foreach(StrokingParticles emitter in m_effects.continuousTouchEmitters)
					{
						emitter.DoEmit(false);
					}
				}
				if (m_effects.continuousTouchMoveEmitters != null)
				{
					foreach(StrokingParticles emitter in m_effects.continuousTouchMoveEmitters)
					{
						emitter.DoEmit(false);
					}
				}
			}
		}
	}
	
	private void CoverCell(Vector2 _pos)
	{
		if (m_effects != null && m_effects.coverageTouchEmitterPrefabs != null)
		{
			Vector3 viewportPos = new Vector3(
				0.5f + _pos.x / m_normalisedScreenWidth,
				0.5f - _pos.y,
				12f);
			Vector3 worldPos = Camera.main.ViewportToWorldPoint(viewportPos);
			// Frame skip could have caused it not to come out within the emission interval
			foreach(StrokingParticles emitterPrefab in m_effects.coverageTouchEmitterPrefabs)
			{
				// Instantiate prefab and add to pool
				StrokingParticles emitter = (UnityEngine.Object.Instantiate(emitterPrefab) as StrokingParticles);
				if (emitter != null)
				{
					emitter.AddToStrokingGroup(m_particles,true);
					emitter.transform.position = worldPos;
					emitter.DoEmit(true);
				}
			}
		}
	}
	
    private void UpdateSoundEffect()
    {
		if (m_soundEffectSource != null)
		{
			if ( m_currentTouch!=null
			&& m_activeStrokingComponent!=null)
			{
				Vector3 worldPos = new Vector3
				(
					m_currentTouch.UnfilteredTouchPosition.x,
					Screen.height - m_currentTouch.UnfilteredTouchPosition.y,
					1f
				);
				m_soundEffectSource.SetPosition(Camera.main.ScreenToWorldPoint(worldPos));
				m_soundEffectSource.SetVolume(Mathf.Min(1f, AudioSourceWrapper.GetVolume(m_soundEffectSource) + (Time.deltaTime * c_soundFadeSpeed)));
				m_soundEffectSource.ApplyVolume();
			}
			else
			{
				m_soundEffectSource.SetVolume(Mathf.Max(0f, AudioSourceWrapper.GetVolume(m_soundEffectSource) - (Time.deltaTime * c_soundFadeSpeed)));
				m_soundEffectSource.ApplyVolume();
			}
		}
    }

	public float timeInactive
	{
		get {return m_timeInactive;}
	}

    public static Vector2 NormaliseTouchPosition(Vector2 _touchPosition)
    {
		// For normalised gets -0.5 to 0.5 horizontally, and is multiplied by the proportional width/height.
		// This keeps the proportional distance the same but it is then the same for all screens, meaning that
		// the strokes will have the same effect if played on different devices
		float normalisedXPos = (_touchPosition.x / Screen.width) - 0.5f;
		normalisedXPos *= (float)Screen.width / (float)Screen.height;
		float normalisedYPos = (_touchPosition.y / Screen.height) - 0.5f;
		return new Vector2(normalisedXPos, normalisedYPos);
    }
	
	private Vector2 GetTouchPosOfGridCell(int _x, int _y)
	{
		// NB gameplay x position is proportion within screen
		return new Vector2(
			(-m_coverageGridWidth * m_coverageGridDiv * 0.5f) + m_coverageGridDiv * 0.5f + (m_coverageGridDiv * _x),
			(-0.5f) + m_coverageGridDiv * 0.5f + (m_coverageGridDiv * _y));
	}
	
	public bool IsActiveStroking()
	{
		return m_activeStrokingComponent != null;
	}
	
    // Trail effect
    protected static Matrix4x4 GetTrailMatrix(GestureState _gestureState)
	{
        Vector3 vpos = Camera.main.ScreenToWorldPoint(new Vector3 
        (
            _gestureState.TouchPosition.x,
            Screen.height - _gestureState.TouchPosition.y,
            10f
        ));
		Vector3 lookDir = Vector3.right;
		if (_gestureState.TouchPoints.Count > 1)
		{
			Vector2 prevTouchPos = _gestureState.TouchPoints[_gestureState.TouchPoints.Count-2];
			lookDir = vpos-Camera.main.ScreenToWorldPoint(new Vector3
			(
				prevTouchPos.x,
				Screen.height - prevTouchPos.y,
				10f
			));
			// Necessary to get around zero-vector look path errors in Unity
			if (lookDir.sqrMagnitude < 0.01f)
			{
				lookDir = Vector3.right;
			}
		}
		
        Quaternion wrot = Quaternion.LookRotation(lookDir, Vector3.forward);

        Matrix4x4 trailMatrix = Matrix4x4.identity;
        trailMatrix.SetTRS(vpos, wrot, Vector3.one);
		return trailMatrix;
	}
}
