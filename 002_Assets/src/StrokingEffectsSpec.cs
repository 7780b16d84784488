/*
 * Serializable group of emitter arrays, a coverage toggle with its completion threshold, and a
 * sound name that together configure one stroking effect.
 */
using System;
using UnityEngine;

[Serializable]
public class StrokingEffectsSpec
{
	public bool                 coverageMode = false;
	public StrokingParticles[]	continuousTouchEmitters;
	public StrokingParticles[]	continuousTouchMoveEmitters;
	public StrokingParticles[]  dumpedTouchEmitterPrefabs;
	public StrokingParticles[]  coverageTouchEmitterPrefabs;
	public float 				coverageCompleteThreshold = 0.9f;
	public string				soundName;
}
