/*
 * Gives a HeadLookBehaviour on the same object five look targets at start: one straight ahead at z
 * -50, and four offset by 100 units left, right, down and up.
 */
using System;
using UnityEngine;




	
public class HeadLookTest  : UnityEngine.MonoBehaviour, UnityEngine.IUnitySerializable
{
	
	public HeadLookTest ()
	{
	}
	// Use this for initialization
	void Start () 
	{
		// GetComponent returns null when no HeadLookBehaviour is attached; the exception that
		// follows is caught in UnityFastInvoke_Start and handed to HandleFastCallException.
		HeadLookBehaviour headLookController = GetComponent<HeadLookBehaviour>();

		headLookController.AddTarget(new HeadLookBehaviour.Target(0.0f, 2.0f, new UnityEngine.Vector3(0.0f, 0.0f, -50.0f),
			1, true), false );
		headLookController.AddTarget(new HeadLookBehaviour.Target(0.0f, 2.0f, new UnityEngine.Vector3(-100.0f, 0.0f, -50.0f),
			1, true), false );
		headLookController.AddTarget(new HeadLookBehaviour.Target(0.0f, 2.0f, new UnityEngine.Vector3(100.0f, 0.0f, -50.0f),
			1, true), false );
		headLookController.AddTarget(new HeadLookBehaviour.Target(0.0f, 2.0f, new UnityEngine.Vector3(0.0f, -100.0f, -50.0f),
			1, true), false );
		headLookController.AddTarget(new HeadLookBehaviour.Target(0.0f, 2.0f, new UnityEngine.Vector3(0.0f, 100.0f, -50.0f),
			1, true), false );
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	public HeadLookTest(System.UIntPtr dummy) : base(dummy) {} 
	
	public override void UnityFastInvoke_Update()
	{
		try
		{
			Update();
		}
		catch (Exception ex)
		{
			HandleFastCallException(ex);
		}
	}
	
	public override void UnityFastInvoke_Start()
	{
		try
		{
			Start();
		}
		catch (Exception ex)
		{
			HandleFastCallException(ex);
		}
	}
	
	/// <summary>
	/// No fields are serialized, so all three serialization hooks are empty.
	/// </summary>
	public override void Unity_Serialize() {}
	
	public override void Unity_Deserialize() {}
	
	public override void Unity_RemapPPtrs() {}
}
