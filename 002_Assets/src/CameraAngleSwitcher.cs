/*
 * Moves this object's transform and camera settings to match another camera, either at once or
 * eased over a given time, or makes them follow a character's camera bone each frame while an
 * animation plays. All three paths increment the shared counter m_activeTransition. Each coroutine
 * keeps the value it took and stops once a later call changes it, so the newest request wins.
 */
using UnityEngine;
using UnityEngine.Serialization;
using System.Collections;

public class CameraAngleSwitcher : MonoBehaviour, IUnitySerializable
{
	//===================================================
	//public
	public void SwitchToNewAngle( Camera _newShot, float _time )
	{
		if( _time <= 0.0f )
		{
			// Incrementing here stops any easing or bone-lock coroutine still running, so none of
			// them overwrites this instant cut on the next frame.
			++m_activeTransition;
			transform.rotation = _newShot.transform.rotation;
			transform.position = _newShot.transform.position;
			
			camera.fieldOfView = _newShot.fieldOfView;
			camera.nearClipPlane = _newShot.nearClipPlane;
			camera.farClipPlane = _newShot.farClipPlane;
		}
		else
		{
			StartCoroutine( AnimateToNewPosition( _newShot, _time ) );
		}
	}
	
	
	//bone does not get offset to face forward - we correct that for it...
	static Quaternion c_cameraBoneRotAdjust = Quaternion.Euler( 0.0f, 180.0f, 0.0f );
	public void LockToAnimBonePos( CubUtils _cub, QueuedAnimation _anim )
	{
		StartCoroutine( RunLockToAnimBonePos( _cub, _anim ) );
	}

	//===================================================
	//private
	IEnumerator AnimateToNewPosition(Camera _newShot, float _time)
	{
		Vector3 fromPos = transform.position;
		Quaternion fromRot = transform.rotation;
		float fromFOV = camera.fieldOfView;
		float fromNear = camera.nearClipPlane;
		float fromFar = camera.farClipPlane;
		
		int transition = ++m_activeTransition;
		
		float propThrough = 0.0f;
		
		// The first frame is skipped before any blending starts.
		yield return null;
		while( transition == m_activeTransition && propThrough < 1.0f )
		{
			// Progress grows by the frame's share of _time; with _time 2 and 0.02 s frames it
			// rises 0.01 per frame, and the clamp makes the last step land exactly on 1.
			propThrough = Mathf.Min( 1.0f, propThrough + Time.deltaTime / _time );
			
			//bezier(0.0f, 0.99f, 0.99f, 1.0f)
			//http://cubic-bezier.com/#0,.99,.99,1
			float revPropThrough = 1.0f - propThrough;
			// A cubic ease with inner control values 0.01 and 0.99 gives blend 0 at the start and
			// 1 at the end, about 0.03 at progress 0.1, and 0.498 at 0.5.
			float blend = 3.0f * revPropThrough * revPropThrough * propThrough * 0.01f +
						  3.0f * revPropThrough * propThrough * propThrough * 0.99f +
						  propThrough * propThrough * propThrough;
			
			// The target camera's transform is read again on each frame, so a moving target is
			// tracked while the blend runs.
			transform.rotation = Quaternion.Slerp( fromRot, _newShot.transform.rotation, blend );
			transform.position = Vector3.Lerp( fromPos, _newShot.transform.position, blend );
			
			camera.fieldOfView = Mathf.Lerp( fromFOV, _newShot.fieldOfView, blend );
			camera.nearClipPlane = Mathf.Lerp( fromNear, _newShot.nearClipPlane, blend );
			camera.farClipPlane = Mathf.Lerp( fromFar, _newShot.farClipPlane, blend );
			
			yield return null;
		}
	}
	
	
	IEnumerator RunLockToAnimBonePos( CubUtils _cub, QueuedAnimation _anim )
	{
		// The counter is not taken while waiting, so an earlier transition keeps running until the
		// animation is playing.
		while( _anim.state < QueuedAnimState.Playing )
		{
			yield return null;
		}
		
		int transition = ++m_activeTransition;
		
		const CubUtils.Bone cameraBone = CubUtils.Bone.CameraBone;
		
		while( transition == m_activeTransition && _anim.state < QueuedAnimState.Finished )
		{
			Vector3? pos = _cub.GetBonePos( cameraBone );
			var rawRot = _cub.GetBoneRot( cameraBone );
			Quaternion? rot = rawRot.HasValue ? c_cameraBoneRotAdjust * rawRot.Value : (Quaternion?)null;
			
			// On frames where either bone query has no value, the camera stays where it was.
			if( pos.HasValue && rot.HasValue )
			{
				transform.rotation = rot.Value;
				transform.position = pos.Value;
			}
			
			yield return null;
		}
	}
	
	/// <summary>
	/// Shared by all transitions; only the one holding the current value keeps writing the
	/// transform.
	/// </summary>
	int m_activeTransition = 0;
	
	#region Serialization
	public override void Unity_Serialize()
	{
		
	}
	
	public override void Unity_Deserialize()
	{
		
	}
	
	public override void Unity_RemapPPtrs()
	{
		
	}
	#endregion
}
