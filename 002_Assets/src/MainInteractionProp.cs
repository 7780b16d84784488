/*
 * Shows and hides a prop through the first MeshRenderer found on it or its children, and hides it
 * on Awake. AnimateOff slides it down 12 units over 0.4 seconds, then resets its transform and
 * hides it.
 */
using UnityEngine;
using System.Collections;
	
public class MainInteractionProp : UnityEngine.MonoBehaviour, UnityEngine.IUnitySerializable {
	
	private Renderer myActualRenderer;
	
	public MainInteractionProp() {}
	
	public bool propVisible
	{
		get{ 
			// With no renderer found, the prop reads as hidden and writes are ignored.
			if(myActualRenderer != null)
				return myActualRenderer.enabled; 
			return false;
		}
		set{ 
			if(myActualRenderer != null){
				myActualRenderer.enabled = value; 
			} 
		}
  
	}
	// Use this for initialization
	public void Awake () {
		myActualRenderer = GetComponentInChildren<MeshRenderer>();
		propVisible = false;
	}
	
	public IEnumerator AnimateOff() {
		// Ends at once when the prop is already hidden, leaving the transform untouched.
		if(!propVisible)
			yield break;
		
		Vector3 startingPos = this.transform.position;
		Quaternion startingRot = this.transform.rotation;
		float timeElapsed = 0.0f;
		while(timeElapsed <= 0.4f)
		{
			yield return null;
		    timeElapsed += Time.deltaTime;
			// The drop is linear: at 0.2 seconds elapsed the prop is 6 units down, and the last
			// step can pass 12 slightly because the time check comes before the increment.
			transform.position = new Vector3(startingPos.x, startingPos.y - (timeElapsed/0.4f)*12.0f, startingPos.z);
		}
		yield return null;
		// The position reset and the hiding happen in the same frame, so the prop is never drawn
		// back at its start while still visible.
		transform.position = startingPos;
		transform.rotation = startingRot;
		propVisible = false;
		
	}
	
	public MainInteractionProp(System.UIntPtr dummy) : base(dummy) {}
	
	public override void UnityFastInvoke_Awake()
	{
		try
		{
			Awake();
		}
		catch (System.Exception ex)
		{
			HandleFastCallException(ex);
		}
	}
	
	public override void Unity_Serialize() {}
	
	public override void Unity_Deserialize() {}
	
	public override void Unity_RemapPPtrs() {}
}
