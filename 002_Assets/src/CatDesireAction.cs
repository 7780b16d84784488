/*
 * Holds the data for one cat desire action (item identifiers, animation and particle names, timing
 * values and a list of effects) and writes and reads it through Unity's serialized-state writer
 * and reader. Each effect sets a desire value and grants an XP reward. CatDesireAction writes its
 * fields in declaration order and hands each element of effects to CatDesireActionEffect's own
 * Unity_Serialize and Unity_Deserialize, so both classes share one flat stream. The reader takes
 * values back in exactly the same sequence and types, so any change to a write method must be
 * mirrored in the matching read method.
 */
using UnityEngine;
using GameCodeShared;
	
[System.Serializable]
public class CatDesireActionEffect : UnityEngine.IUnitySerializable
{
	public CatDesireID desire;
	public float setValue;
	public int XPRewardSize;
	public XPRewardType XPOfType;
	
	public CatDesireActionEffect() { }
	
	public CatDesireActionEffect(System.UIntPtr dummy) { }

  public virtual void Unity_Serialize()
  {
    // Enums go out as 32-bit ints and are cast back on read, so changing the numeric values of
    // CatDesireID or XPRewardType changes what already stored data means.
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(((int) (this.desire)));
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(this.setValue);
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(this.XPRewardSize);
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(((int) (this.XPOfType)));
  }

  public virtual void Unity_Deserialize()
  {
    this.desire = ((CatDesireID) (int) UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32());
    this.setValue = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
    this.XPRewardSize = ((int) UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32());
    this.XPOfType = ((XPRewardType) (int) UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32());
  }

  /// <summary>
  /// This type holds no object references, so there is nothing to remap; CatDesireAction still
  /// calls this for each non-null effect.
  /// </summary>
  public virtual void Unity_RemapPPtrs()
  {

  }
}

[System.Serializable]
public class CatDesireAction : UnityEngine.IUnitySerializable
{
	#region Exposed Properties
	public string name;	//for debug
	public UnlockableItemID unlockableItem;
	public StackableItemID stackableItem;
  public string animSequence;
	public string[] altAnimationSequences;
	public string particles;
	/// <summary>
	/// These defaults apply only to instances built in code; Unity_Deserialize overwrites both.
	/// </summary>
	public float particleDelay = 1.5f;
	public float particleDuration = -1.0f;
	public CatDesireActionEffect[] effects;
	public bool notOnSceneStart;
	public bool startOffscreen;
	#endregion


	
	public CatDesireAction() {}
	
	public CatDesireAction(System.UIntPtr dummy) { }

  public virtual void Unity_Serialize()
  {
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(this.name);
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(((int) (this.unlockableItem)));
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(((int) (this.stackableItem)));
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(this.animSequence);
    // A null array is written as a count of 0, so after a round trip it comes back as an empty
    // array rather than null.
    if ((((object) this.altAnimationSequences) == null))
    {
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(0);
    }
    else
    {

      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(((int) (this.altAnimationSequences.Length)));
      for (int i = 0; (i < this.altAnimationSequences.Length); i = (i + 1))
      {
        UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(this.altAnimationSequences[i]);
      }

    }

    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(this.particles);
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(this.particleDelay);
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(this.particleDuration);
    if ((((object) this.effects) == null))
    {
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(0);
    }
    else
    {

      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(((int) (this.effects.Length)));
      for (int i = 0; (i < this.effects.Length); i = (i + 1))
      {
        // A null entry is written as a default-constructed effect so the number of effect records
        // still matches the count written above; it reads back as a non-null effect with default
        // field values.
        if ((((object) this.effects[i]) == null))
        {
          new CatDesireActionEffect().Unity_Serialize();
        }
        else
        {

          this.effects[i].Unity_Serialize();
        }

      }

    }

    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteBoolean(this.notOnSceneStart);
    // Each boolean is followed by Align, and Unity_Deserialize calls Align after each ReadBoolean
    // at the same points; writer and reader must keep this padding in step.
    UnityEngine.Serialization.SerializedStateWriter.Instance.Align();
    UnityEngine.Serialization.SerializedStateWriter.Instance.WriteBoolean(this.startOffscreen);
    UnityEngine.Serialization.SerializedStateWriter.Instance.Align();
  }

  public virtual void Unity_Deserialize()
  {
    this.name = (string)((string) UnityEngine.Serialization.SerializedStateReader.Instance.ReadString());
    this.unlockableItem = ((UnlockableItemID) (int) UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32());
    this.stackableItem = ((StackableItemID) (int) UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32());
    this.animSequence = (string)((string) UnityEngine.Serialization.SerializedStateReader.Instance.ReadString());
    // The stored count sizes the array directly; a count of 0 gives an empty array, never null.
    this.altAnimationSequences = new string[UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32()];
    for (int i = 0; (i < this.altAnimationSequences.Length); i = (i + 1))
    {
      this.altAnimationSequences[i] = (string)((string) UnityEngine.Serialization.SerializedStateReader.Instance.ReadString());
    }

    this.particles = (string)((string) UnityEngine.Serialization.SerializedStateReader.Instance.ReadString());
    this.particleDelay = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
    this.particleDuration = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
    this.effects = new CatDesireActionEffect[UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32()];
    for (int i = 0; (i < this.effects.Length); i = (i + 1))
    {
      // Each element is created before its fields are read, so every effect is non-null after
      // deserialization.
      this.effects[i] = new CatDesireActionEffect();
      this.effects[i].Unity_Deserialize();
    }

    this.notOnSceneStart = UnityEngine.Serialization.SerializedStateReader.Instance.ReadBoolean();
    UnityEngine.Serialization.SerializedStateReader.Instance.Align();
    this.startOffscreen = UnityEngine.Serialization.SerializedStateReader.Instance.ReadBoolean();
    UnityEngine.Serialization.SerializedStateReader.Instance.Align();
  }

  public virtual void Unity_RemapPPtrs()
  {
    // Forwards the remap to each non-null effect, whose own remap is empty.
    if ((((object) this.effects) != null))
    {
      for (int i = 0; (i < this.effects.Length); i = (i + 1))
      {
        if ((((object) this.effects[i]) != null))
        {
          this.effects[i].Unity_RemapPPtrs();
        }
      }
    }

  }
}
