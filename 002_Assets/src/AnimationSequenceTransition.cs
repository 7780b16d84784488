/*
 * Describes one transition out of an animation sequence: the name of a destination sequence and
 * the name of a sequence to run when that destination is requested. The names are the stored
 * state, and the AnimationSequence objects are looked up from them through
 * AnimationSequence.ResolveLink on the first property read while the cached field is still null.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using System.Text;

[Serializable]
public class AnimationSequenceTransition : IUnitySerializable
{
	public string destSequence;
	public string runThisNext;
	
	AnimationSequence runNext = null;
    public AnimationSequence m_runNext
    {
        get
        {
            // An empty name or a lookup that returns null leaves the field null, so each later
            // read calls ResolveLinks again.
            if (runNext == null)
            {
                ResolveLinks();
            }

            return runNext;
        }
        set
        {
            runNext = value;
        }
    }

	AnimationSequence dest = null;
    public AnimationSequence m_dest
    {
        get
        {
            if (dest == null)
            {
                ResolveLinks();
            }
            return dest;
        }
        set
        {
            dest = value;
        }
    }
	
	public void ResolveLinks()
	{		
		if(destSequence != null && destSequence != string.Empty)
			m_dest = AnimationSequence.ResolveLink(destSequence);
		if(runThisNext != null && runThisNext != string.Empty)
			m_runNext = AnimationSequence.ResolveLink(runThisNext);
	}
	
	//NULL means you can't go to the dest
	public AnimationSequence TryTransition(AnimationSequence _dest)
	{
		// A matching destination with no run-next name still yields null, which reads the same as
		// the transition being unavailable.
		if (m_dest == _dest) {
			return m_runNext;
		} 
		return null;
	}
	
	public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("\t\tTransition:\n");
        sb.Append("\t\tDest Sequence: ").Append(destSequence).Append("\n");
        sb.Append("\t\tRun This Next: ").Append(runThisNext).Append("\n");

        return sb.ToString();
    }
	
	#region Serialization
	public virtual void Unity_Serialize()
	{
		// Unity_Deserialize reads the two strings back in this same order, so both methods must
		// change together.
		SerializedStateWriter.Instance.WriteString(destSequence as string);
		SerializedStateWriter.Instance.WriteString(runThisNext as string);

	}
	
	public virtual void Unity_Deserialize()
	{
		destSequence = SerializedStateReader.Instance.ReadString() as string;
		runThisNext = SerializedStateReader.Instance.ReadString() as string;
		
	}
	
	public virtual void Unity_RemapPPtrs()
	{
		
	}
	#endregion
}
