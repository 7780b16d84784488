/*
 * Holds throw tuning for balls and discs, where a negative number, an empty string or an Undefined
 * curve means the value is unset. ThrownObjectParams carries the values on a Unity object, and
 * SetFrom copies them into a SimpleThrownObjectParams. OverrideDefaultFields then fills each unset
 * field from XML defaults, picking the disc or ball file by m_flyingDisc. Each defaults file is
 * loaded into a static cache the first time it is needed.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.IO;
using UnityEngine.Serialization;

public class ThrownObjectParams : MonoBehaviour, IUnitySerializable
{
    /// <summary>
    /// -1 marks these as unset, so OverrideDefaultField replaces them with the default value.
    /// </summary>
    public float m_bounceFactor = -1.0f;
    public float m_bounceAngleChange = -1.0f;
    public float m_gravity = -1.0f;
    public float m_minThrowspeed = -1.0f;
    public float m_maxThrowspeed = -1.0f;
    public float m_ballTimeOut = -1.0f;
    public float m_minDiscRiseTime = -1.0f;
    public float m_maxDiscRiseTime = -1.0f;
    public string m_throwSound;
    public string m_bounceSound;
    public string m_flyingSound;
    public DiscFlightCurve m_discFlightCurve;
    internal bool m_echoToConsole;
    internal bool m_flyingDisc = true;

    #region IUnitySerializable implementation
    /// <summary>
    /// The write order and types must match Unity_Deserialize exactly. m_echoToConsole and
    /// m_flyingDisc are not written.
    /// </summary>
    public override void Unity_Serialize() {
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(m_bounceFactor);
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(m_bounceAngleChange);
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(m_gravity);
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(m_minThrowspeed);
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(m_maxThrowspeed);
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(m_ballTimeOut);
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(m_minDiscRiseTime);
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(m_maxDiscRiseTime);
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(m_throwSound);
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(m_bounceSound);
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteString(m_flyingSound);
      // The enum is stored as its int value and cast back when read.
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32((int) m_discFlightCurve);
    }
    
    public override void Unity_Deserialize() {
      m_bounceFactor = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
      m_bounceAngleChange = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
      m_gravity = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
      m_minThrowspeed = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
      m_maxThrowspeed = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
      m_ballTimeOut = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
      m_minDiscRiseTime = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
      m_maxDiscRiseTime = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
      m_throwSound = UnityEngine.Serialization.SerializedStateReader.Instance.ReadString() as string;
      m_bounceSound = UnityEngine.Serialization.SerializedStateReader.Instance.ReadString() as string;
      m_flyingSound = UnityEngine.Serialization.SerializedStateReader.Instance.ReadString() as string;
      m_discFlightCurve = ((DiscFlightCurve) UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32());
    }
    public override void Unity_RemapPPtrs() {}
    #endregion
}

/// <summary>
/// XmlSerializer needs the public parameterless constructor and reads only public fields, so the
/// internal m_echoToConsole never comes from XML.
/// </summary>
public class SimpleThrownObjectParams
{
    public float m_bounceFactor = -1.0f;
    public float m_bounceAngleChange = -1.0f;
    public float m_gravity = -1.0f;
    public float m_minThrowspeed = -1.0f;
    public float m_maxThrowspeed = -1.0f;
    public float m_ballTimeOut = -1.0f;
    public float m_minDiscRiseTime = -1.0f;
    public float m_maxDiscRiseTime = -1.0f;
    public string m_throwSound;
    public string m_bounceSound;
    public string m_flyingSound;
    public DiscFlightCurve m_discFlightCurve;
    internal bool m_echoToConsole;
    public bool m_flyingDisc = true;

    /// <summary>
    /// Null until EnsureDefaults loads them.
    /// </summary>
    internal static SimpleThrownObjectParams s_defaultBalls = null;
    internal static SimpleThrownObjectParams s_defaultDiscs = null;
    internal static SimpleThrownObjectParams s_defaultValues = null;

    public SimpleThrownObjectParams()
    {
    }

    /// <summary>
    /// Sets the built-in values, picking the disc or the ball value for each field. Balls get a
    /// null flying sound, so HasFlightSound returns false for them.
    /// </summary>
    public SimpleThrownObjectParams(bool _disc)
    {
        //Set defauilt Throwable Object Params
        
        m_bounceFactor = (_disc ? 0.8f : 0.8f);
        m_bounceAngleChange = (_disc ? 10.0f : 10.0f);

        m_gravity = (_disc ? 3.0f : 9.81f);

        m_minThrowspeed = (_disc ? 100.0f : 200.0f);
        m_maxThrowspeed = (_disc ? 400.0f : 750.0f);

        m_ballTimeOut = (_disc ? 5.0f : 3.5f);

        m_minDiscRiseTime = (_disc ? 0.5f : 0.0f);
        m_maxDiscRiseTime = (_disc ? 2.0f : 0.0f);

        m_throwSound = "Ball_Throw_01";
        m_bounceSound = "Ball_01";
        m_flyingSound = (_disc ? "Frisbee_flight_loop_01" : null);

        m_flyingDisc = _disc;

        m_discFlightCurve = DiscFlightCurve.StandardCurve;
    }

    public bool HasFlightSound()
    {
        return m_flyingSound != null && m_flyingSound.Length > 0;
    }

    /// <summary>
    /// Each file is read only while its cache is null. If a read throws, the cache stays null and
    /// the next call tries again.
    /// </summary>
    private static void EnsureDefaults()
    {
        if (s_defaultBalls == null)
        {
            s_defaultBalls = ReadConfigPrivate("BallConfig.xml");
        }

        if (s_defaultDiscs == null)
        {
            s_defaultDiscs = ReadConfigPrivate("FlyingDiscConfig.xml");
        }
    }

    /// <summary>
    /// If the file leaves out m_flyingDisc, the initializer value true is kept, so the disc
    /// defaults are used to fill the gaps.
    /// </summary>
    internal static SimpleThrownObjectParams ReadConfig(string _fileName)
    {
        SimpleThrownObjectParams toParams = ReadConfigPrivate(_fileName);
        toParams.OverrideDefaultFields();
        return toParams;
    }

    private static SimpleThrownObjectParams ReadConfigPrivate(string _fileName)
    {
        // The path is joined by plain concatenation, with no separator added.
        string path = BallGame.BaseBallGame.configPath + _fileName;

        //Load config
        XmlSerializer throwParamsSerializer = new XmlSerializer(typeof(SimpleThrownObjectParams));
        SimpleThrownObjectParams throwParams;
        
        // The using block disposes the stream even when Deserialize throws.
        using(Stream stream = TitleContainer.OpenStream(path))
        {
            throwParams = (SimpleThrownObjectParams)throwParamsSerializer.Deserialize(stream);
        }

        return throwParams;
    }

    /// <summary>
    /// A null argument leaves this object unchanged.
    /// </summary>
    public void SetFrom(ThrownObjectParams _other)
    {
        if (_other != null)
        {
            m_echoToConsole = _other.m_echoToConsole;
            m_bounceFactor = _other.m_bounceFactor;
            m_bounceAngleChange = _other.m_bounceAngleChange;
            m_gravity = _other.m_gravity;
            m_minThrowspeed = _other.m_minThrowspeed;
            m_maxThrowspeed = _other.m_maxThrowspeed;
            m_ballTimeOut = _other.m_ballTimeOut;
            m_minDiscRiseTime = _other.m_minDiscRiseTime;
            m_maxDiscRiseTime = _other.m_maxDiscRiseTime;
            m_throwSound = _other.m_throwSound;
            m_bounceSound = _other.m_bounceSound;
            m_flyingSound = _other.m_flyingSound;
            m_flyingDisc = _other.m_flyingDisc;
            m_discFlightCurve = _other.m_discFlightCurve;
        }
    }

    /// <summary>
    /// Only negative values count as unset. A gravity of 0 is kept, while -1 is replaced by the
    /// default.
    /// </summary>
    internal void OverrideDefaultField(ref float _field, float _defaultValue)
    {
        if (_field < 0)
        {
            _field = _defaultValue;
        }
    }

    /// <summary>
    /// Both a null string and an empty string count as unset.
    /// </summary>
    internal void OverrideDefaultField(ref string _field, string _defaultValue)
    {
        if (_field == null || _field.Length == 0)
        {
            _field = _defaultValue;
        }
    }

    internal void OverrideDefaultField(ref DiscFlightCurve _field, DiscFlightCurve _defaultValue)
    {
        if (_field == DiscFlightCurve.Undefined)
        {
            _field = _defaultValue;
        }
    }

    /// <summary>
    /// m_flyingDisc must already hold its final value, because it decides which defaults set is
    /// used.
    /// </summary>
    public void OverrideDefaultFields()
    {
        EnsureDefaults();

        SimpleThrownObjectParams defaults = m_flyingDisc ? s_defaultDiscs : s_defaultBalls;

        OverrideDefaultFieldsFrom(defaults);
    }

    /// <summary>
    /// Only unset fields are filled, and fields that are already set are kept. m_flyingDisc and
    /// m_echoToConsole are never changed here.
    /// </summary>
    public void OverrideDefaultFieldsFrom(SimpleThrownObjectParams _other)
    {
        if (_other != null)
        {
            OverrideDefaultField(ref m_bounceFactor, _other.m_bounceFactor);
            OverrideDefaultField(ref m_bounceAngleChange, _other.m_bounceAngleChange);
            OverrideDefaultField(ref m_gravity, _other.m_gravity);
            OverrideDefaultField(ref m_minThrowspeed, _other.m_minThrowspeed);
            OverrideDefaultField(ref m_maxThrowspeed, _other.m_maxThrowspeed);
            OverrideDefaultField(ref m_ballTimeOut, _other.m_ballTimeOut);
            OverrideDefaultField(ref m_minDiscRiseTime, _other.m_minDiscRiseTime);
            OverrideDefaultField(ref m_maxDiscRiseTime, _other.m_maxDiscRiseTime);
            OverrideDefaultField(ref m_throwSound, _other.m_throwSound);
            OverrideDefaultField(ref m_bounceSound, _other.m_bounceSound);
            OverrideDefaultField(ref m_flyingSound, _other.m_flyingSound);
            OverrideDefaultField(ref m_discFlightCurve, _other.m_discFlightCurve);
        }
    }
}
