/*
 * Destroys its game object timeOut seconds after Awake, first detaching any children when
 * detachChildren is set so that they outlive it.
 */
using UnityEngine;

public class TimedObjectDestructor : MonoBehaviour
{
	public float timeOut = 1f;

	public bool detachChildren;

	private void Awake()
	{
		this.Invoke("DestroyNow", this.timeOut);
	}

	private void DestroyNow()
	{
		if (this.detachChildren)
		{
			this.transform.DetachChildren();
		}
		Object.DestroyObject(this.gameObject);
	}
}
