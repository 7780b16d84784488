using System;
using StageGame;
using GameCodeShared;

/// <summary>
/// This describes what camera to use when,
/// it also supports the delay before a 'pass/fail' 
/// judgement is made
/// </summary>
[System.Serializable]
public class StrokingCameraData
{
	/// <summary>
	/// The delay between the last area being scored 
	/// and a 'pass/fail' decission being made
	/// </summary>
	public float delayTime = 0.0f;
	
	/// <summary>
	/// The time it takes to move from the last cemra
	/// to this new one
	/// </summary>
	public float transitionTime = 1.0f;
	
	/// <summary>
	/// The camera to be used after the delay
	/// </summary>
	public UnityEngine.Camera camera;
}
