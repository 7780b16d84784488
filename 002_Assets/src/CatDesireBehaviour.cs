/*
 * Keeps a list of idle animation names and serializes only those names. ResolveLinks turns them
 * into AnimationSequence objects, held alongside a counter array of the same length.
 */
using UnityEngine;
using System;
using GameCodeShared;

[System.Serializable]
public class CatDesireBehaviour : UnityEngine.IUnitySerializable
{
	#region Exposed Properties
	public string[] idleAnims;
	#endregion
	#region Private Members
	private AnimationSequence[] m_idleSeqs;
	private int[] m_idleTimeSinceRun;
	#endregion
	/// <summary>
	/// This constructor resolves at once, while the parameterless and UIntPtr constructors leave
	/// both private arrays null until ResolveLinks is called.
	/// </summary>
	public CatDesireBehaviour(string[] animations) {
		idleAnims = animations;
		ResolveLinks();
	}
	public void ResolveLinks()
	{
		int tmpCount = 0;
		if(idleAnims != null) {
			tmpCount = idleAnims.Length;
		}
		// Both private arrays match idleAnims in length, which is zero when idleAnims is null.
		m_idleSeqs = new AnimationSequence[tmpCount];
		m_idleTimeSinceRun = new int[tmpCount];
		for(int i = 0, count = m_idleSeqs.Length; i < count; i++) {
			m_idleSeqs[i] = AnimationSequence.ResolveLink(idleAnims[i]);
			// Every counter starts at the number of sequences; with three idle names, each entry
			// becomes 3.
			m_idleTimeSinceRun[i] = m_idleSeqs.Length;
		}
	}	
	
	public CatDesireBehaviour(System.UIntPtr dummy) {}

  public CatDesireBehaviour() {}

  public virtual void Unity_Serialize()
  {
    if ((((object) this.idleAnims) == null))
    {
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(0);
    }
    else
    {

      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(((int) (this.idleAnims.Length)));
      for (int i = 0; (i < this.idleAnims.Length); i = (i + 1))
      {
        UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(this.idleAnims[i]);
      }

    }

  }

  public virtual void Unity_Deserialize()
  {
    this.idleAnims = new string[UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32()];
    for (int i = 0; (i < this.idleAnims.Length); i = (i + 1))
    {
      this.idleAnims[i] = (string)((string) UnityEngine.Serialization.SerializedStateReader.Instance.ReadString());
    }
  }

  public virtual void Unity_RemapPPtrs()
  {

  }
}
