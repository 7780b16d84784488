/*
 * Names the wait and refuse animations for a fetch interaction and resolves them to
 * AnimationSequence objects in ResolveLinks. It plays them on an AnimationQueue: IntroToWait
 * pushes the wait sequence, and RefuseToIdle swaps a given running instance for the refuse
 * sequence. Only the three name fields are serialized, so ResolveLinks must run after construction
 * or deserialization and before either play call.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CatDesireBehaviourFetch : UnityEngine.IUnitySerializable
{
	#region Exposed Properties
	public string waitAnim;
	public string[] actions;
	public string refuseAnim;
	#endregion
	#region Private Members
	private AnimationSequence m_waitSeq;
	private AnimationSequence m_refuseSeq;
	#endregion
	
	public CatDesireBehaviourFetch() {}
	
	public void ResolveLinks()
	{
		m_waitSeq = AnimationSequence.ResolveLink(waitAnim);
		m_refuseSeq = AnimationSequence.ResolveLink(refuseAnim);
	}
	/// <summary>
	/// Returns the instance the queue's sequence stack creates, so a caller can keep it and later
	/// pass it as _replace to RefuseToIdle.
	/// </summary>
	public GameCodeShared.AnimationSequenceInstance IntroToWait(AnimationQueue _queue) {
		return _queue.sequences.Push(m_waitSeq);
	}
	public GameCodeShared.AnimationSequenceInstance RefuseToIdle(AnimationQueue _queue, GameCodeShared.AnimationSequenceInstance _replace) {
		return _queue.sequences.ReplaceCurrent(_replace, m_refuseSeq);
	}	
	public CatDesireBehaviourFetch(System.UIntPtr dummy) { }

  public virtual void Unity_Serialize()
  {
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(this.waitAnim);
    if ((((object) this.actions) == null))
    {
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(0);
    }
    else
    {

      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(((int) (this.actions.Length)));
      for (int i = 0; (i < this.actions.Length); i = (i + 1))
      {
        UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(this.actions[i]);
      }

    }

    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(this.refuseAnim);
  }

  public virtual void Unity_Deserialize()
  {
    this.waitAnim = (string)((string) UnityEngine.Serialization.SerializedStateReader.Instance.ReadString());
    // A stored count of 0 gives an empty array, so actions is never null after deserialization.
    this.actions = new string[UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32()];
    for (int i = 0; (i < this.actions.Length); i = (i + 1))
    {
      this.actions[i] = (string)((string) UnityEngine.Serialization.SerializedStateReader.Instance.ReadString());
    }

    this.refuseAnim = (string)((string) UnityEngine.Serialization.SerializedStateReader.Instance.ReadString());
  }

  public virtual void Unity_RemapPPtrs()
  {

  }
}
