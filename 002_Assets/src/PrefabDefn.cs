/*
 * Describes a prefab by name and obstacle flag, both read from XML attributes, plus a reference
 * object that XML skips. It also implements Unity's custom serialization, writing and reading the
 * fields in the same order and remapping the object reference after a load.
 */
using System;

using UnityEngine;

[Serializable]
public class PrefabDefn : IUnitySerializable
{
    [System.Xml.Serialization.XmlAttribute("Name")]
    public string m_name;

    [System.Xml.Serialization.XmlAttribute("Obstacle")]
    public bool m_obstacle;

    [System.Xml.Serialization.XmlIgnore()]
    public GameObject m_referenceObj = null;

    public PrefabDefn()
    {

    }

    /// <summary>
    /// The object argument is not stored, so m_referenceObj stays null.
    /// </summary>
    public PrefabDefn(string _name, GameObject _obj)
    {
        m_name = _name;
    }

    //	- IUnitySerializable Interface

	public virtual void Unity_Serialize()
	{
        UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(this.m_name);

        UnityEngine.Serialization.SerializedStateWriter.Instance.WriteBoolean(this.m_obstacle);

        // The writer aligns after the boolean, and the reader aligns at the same point, so field
        // order and padding must match on both sides.
        UnityEngine.Serialization.SerializedStateWriter.Instance.Align();

        UnityEngine.Serialization.SerializedStateWriter.Instance.WriteUnityEngineObject(this.m_referenceObj);
	}
	
	public virtual void Unity_Deserialize()
	{
        this.m_name = UnityEngine.Serialization.SerializedStateReader.Instance.ReadString();

        this.m_obstacle = UnityEngine.Serialization.SerializedStateReader.Instance.ReadBoolean();

        UnityEngine.Serialization.SerializedStateReader.Instance.Align();

        this.m_referenceObj = UnityEngine.Serialization.SerializedStateReader.Instance.ReadUnityEngineObject() as GameObject;
	}

	/// <summary>
	/// Swaps the stored reference for its replacement instance; a null reference is left as it is.
	/// </summary>
	public virtual void Unity_RemapPPtrs()
	{
        if (m_referenceObj != null)
        {
            this.m_referenceObj = UnityEngine.Serialization.PPtrRemapper.Instance.GetNewInstanceToReplaceOldInstance(this.m_referenceObj) as GameObject;
        }
	}
}
