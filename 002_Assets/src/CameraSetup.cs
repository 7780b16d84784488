/*
 * Camera parameters that load from XML attributes, copy field by field, blend between two setups,
 * and write or read themselves through the serialized-state writer and reader. All nine fields are
 * floats, so the copy constructor, SetFromLerp and both serialization methods must be extended
 * together when a field is added.
 */
using UnityEngine;
using UnityEngine.Serialization;

[System.Serializable]
public class CameraSetup : IUnitySerializable
{
  /// <summary>
  /// XML attribute names do not all match field names; MotionMult maps to m_catMotionMult, so
  /// renaming either side changes the stored format.
  /// </summary>
  [System.Xml.Serialization.XmlAttribute("TgtHeight")]
  public float m_tgtHeight = 50.000000f;
  [System.Xml.Serialization.XmlAttribute("Elevation")]
  public float m_elevation = 15.000000f;
  [System.Xml.Serialization.XmlAttribute("Angle")]
  public float m_angle = 45.000000f;
  [System.Xml.Serialization.XmlAttribute("Range")]
  public float m_range = 350.000000f;
  [System.Xml.Serialization.XmlAttribute("Lead")]
  public float m_lead = 100.000000f;
  [System.Xml.Serialization.XmlAttribute("CubLength")]
  public float m_cubLength = 90.000000f;
  [System.Xml.Serialization.XmlAttribute("BackElastic")]
  public float m_backElastic = 1.000000f;
  [System.Xml.Serialization.XmlAttribute("FrontElastic")]
  public float m_frontElastic = 1.000000f;
  [System.Xml.Serialization.XmlAttribute("MotionMult")]
  public float m_catMotionMult = 1.000000f;

  public CameraSetup()
  {
  }

  /// <summary>
  /// Copies all nine fields from _other; a null _other throws NullReferenceException.
  /// </summary>
  public CameraSetup(CameraSetup _other)
  {
    m_tgtHeight = _other.m_tgtHeight;
    m_elevation = _other.m_elevation;
    m_angle = _other.m_angle;
    m_range = _other.m_range;
    m_lead = _other.m_lead;
    m_cubLength = _other.m_cubLength;
    m_backElastic = _other.m_backElastic;
    m_frontElastic = _other.m_frontElastic;
    m_catMotionMult = _other.m_catMotionMult;
  }

  /// <summary>
  /// Returns a shallow copy of _other, not of the instance it is called on; since every field is a
  /// float, the copy shares no state with _other.
  /// </summary>
  public CameraSetup Clone(CameraSetup _other)
  {
    return ((CameraSetup)_other.MemberwiseClone());
  }

  /// <summary>
  /// Blends each field linearly after clamping the factor to 0..1, so 1.5 gives exactly _b. With
  /// 0.25, a range of 350 in _a and 450 in _b gives 0.75*350 + 0.25*450 = 375. Each field reads _a
  /// and _b before writing itself, so _a or _b may be this instance.
  /// </summary>
  public void SetFromLerp(CameraSetup _a, CameraSetup _b, float _lerpAtoB)
  {
    float clampedLerp = Mathf.Clamp01(_lerpAtoB);
    float mirraLerp = (1.0f - clampedLerp);
    m_tgtHeight = mirraLerp * _a.m_tgtHeight + clampedLerp * _b.m_tgtHeight;
    m_elevation = mirraLerp * _a.m_elevation + clampedLerp * _b.m_elevation;
    m_angle = mirraLerp * _a.m_angle + clampedLerp * _b.m_angle;
    m_range = mirraLerp * _a.m_range + clampedLerp * _b.m_range;
    m_lead = mirraLerp * _a.m_lead + clampedLerp * _b.m_lead;
    m_cubLength = mirraLerp * _a.m_cubLength + clampedLerp * _b.m_cubLength;
    m_backElastic = mirraLerp * _a.m_backElastic + clampedLerp * _b.m_backElastic;
    m_frontElastic = mirraLerp * _a.m_frontElastic + clampedLerp * _b.m_frontElastic;
    m_catMotionMult = mirraLerp * _a.m_catMotionMult + clampedLerp * _b.m_catMotionMult;
  }

  #region IUnitySerializable implementation

  /// <summary>
  /// Writes the nine floats in a fixed order that Unity_Deserialize reads back by position.
  /// Reordering or adding a field in one method without the other shifts every later value.
  /// </summary>
  public void Unity_Serialize()
  {
    SerializedStateWriter.Instance.WriteSingle(m_tgtHeight);
    SerializedStateWriter.Instance.WriteSingle(m_elevation);
    SerializedStateWriter.Instance.WriteSingle(m_angle);
    SerializedStateWriter.Instance.WriteSingle(m_range);
    SerializedStateWriter.Instance.WriteSingle(m_lead);
    SerializedStateWriter.Instance.WriteSingle(m_cubLength);
    SerializedStateWriter.Instance.WriteSingle(m_backElastic);
    SerializedStateWriter.Instance.WriteSingle(m_frontElastic);
    SerializedStateWriter.Instance.WriteSingle(m_catMotionMult);
  }

  public void Unity_Deserialize()
  {
    m_tgtHeight = SerializedStateReader.Instance.ReadSingle();
    m_elevation = SerializedStateReader.Instance.ReadSingle();
    m_angle = SerializedStateReader.Instance.ReadSingle();
    m_range = SerializedStateReader.Instance.ReadSingle();
    m_lead = SerializedStateReader.Instance.ReadSingle();
    m_cubLength = SerializedStateReader.Instance.ReadSingle();
    m_backElastic = SerializedStateReader.Instance.ReadSingle();
    m_frontElastic = SerializedStateReader.Instance.ReadSingle();
    m_catMotionMult = SerializedStateReader.Instance.ReadSingle();
  }

  /// <summary>
  /// Empty because the class holds no object references to remap.
  /// </summary>
  public void Unity_RemapPPtrs()
  {
  }

  #endregion
}
