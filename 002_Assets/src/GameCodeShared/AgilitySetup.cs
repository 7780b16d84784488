/*
 * XML-mapped setup for an agility challenge or free-play run: name, prompt mode, description, four
 * reward tiers, camera, energy tuning and a segment list. Whether it counts as a challenge rests
 * only on the bronze reward's PointsNeeded. The parameterless constructor zeroes that value, while
 * the ChallengeID constructor leaves it at the field initializer. XmlSerializer builds instances
 * through the parameterless constructor, so a loaded setup is free-play unless its Bronze element
 * sets nonzero points.
 */
using UnityEngine;

namespace GameCodeShared {
  public class AgilityEnergySettings
  {
    [System.Xml.Serialization.XmlAttribute("ChargeRate")]
    public float m_energyChargeRate = 1.0f;
    [System.Xml.Serialization.XmlAttribute("DischargeRate")]
    public float m_energyDischargeRate = 0.750000f;
    [System.Xml.Serialization.XmlAttribute("DischargeDelay")]
    public float m_energyDischargeDelay = 2.0f;
    [System.Xml.Serialization.XmlAttribute("MaxStored")]
    public float m_maxStoredEnergy = 5.000000f;
    [System.Xml.Serialization.XmlAttribute("ActivationHigh")]
    public float m_activationHigh = 2.000000f;
    [System.Xml.Serialization.XmlAttribute("ActivationLow")]
    public float m_activationLow = 0.500000f;
    /// <summary>
    /// Has no initializer, so this field and MaxDischargeRate are 0 when the XML omits them.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute("DischargeRateIncrease")]
    public float m_energyDischargeRateIncrease;
    [System.Xml.Serialization.XmlAttribute("MaxDischargeRate")]
    public float m_energyMaxDischargeRate;
  }
  
  public class AgilitySetup
  {
    public const string c_filePath = "AgilityGame/";

    [System.Xml.Serialization.XmlAttribute("Name")]
    public string m_name = "AgilityChallenge";
    /// <summary>
    /// Has no Xml attribute, so XmlSerializer writes it as an element named after the field.
    /// </summary>
    public ChallengeID m_challengeID;
    [System.Xml.Serialization.XmlAttribute("Prompts")]
    public AgilityGame.AgilityIconPrompts m_promts = AgilityGame.AgilityIconPrompts.On;
    [System.Xml.Serialization.XmlElement("Description")]
    public string m_description = "Agility Game Description";
    [System.Xml.Serialization.XmlElement("Gem")]
    public ChallengeReward m_gem = new ChallengeReward(1000u, UnlockableItemID.Unlockable_None, 0u);
    [System.Xml.Serialization.XmlElement("Bronze")]
    public ChallengeReward m_bronze = new ChallengeReward(150u, UnlockableItemID.Unlockable_None, 10u);
    [System.Xml.Serialization.XmlElement("SilverReward")]
    public ChallengeReward m_silver = new ChallengeReward(250u, UnlockableItemID.Unlockable_None, 20u);
    [System.Xml.Serialization.XmlElement("GoldReward")]
    public ChallengeReward m_gold = new ChallengeReward(350u, UnlockableItemID.Unlockable_None, 30u);
    /// <summary>
    /// Camera and Energy stay null unless they are assigned in code or present in the XML.
    /// </summary>
    [System.Xml.Serialization.XmlElement("Camera")]
    public CameraSetup m_camera;
    [System.Xml.Serialization.XmlElement("Energy")]
    public AgilityEnergySettings m_energy;
    [System.Xml.Serialization.XmlElement("Segments")]
    public AgilityGame.SegmentRun[] m_segmentRun;

    /// <summary>
    /// Leaves the reward tiers as their initializers built them, so IsChallenge reports whatever
    /// PointsNeeded the ChallengeReward constructor stored for bronze.
    /// </summary>
    public AgilitySetup( ChallengeID _ID)
    {
      m_challengeID = _ID;
    }
    public AgilitySetup()
    {
        // This value of bronze is used to determine if this is a challenge or
        // a non challenge.
        m_bronze.PointsNeeded = 0u;
        m_silver.PointsNeeded = 0u;
        m_gold.PointsNeeded = 0u;
    }
    public virtual bool IsChallenge()   
    {
        // 0 is use to indicate that this is not a challenge,
        // in that case it's free-play.
        return m_bronze.PointsNeeded != 0u;
    }
    /// <summary>
    /// Replaces any existing segments with five default entries, each with Num 1 and Type Short.
    /// </summary>
    public void CreateExampleRun()
    {
      m_segmentRun = new AgilityGame.SegmentRun[5];
      for (int i = 0; i < m_segmentRun.Length; ++i)
      {
        m_segmentRun[i] = new AgilityGame.SegmentRun();
      }
    }
  }
}
