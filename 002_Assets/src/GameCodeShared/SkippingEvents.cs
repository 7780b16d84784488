using System;
using System.Xml.Serialization;
using UnityEngine;

namespace GameCodeShared
{
    [Serializable()]
    [XmlRoot("BaseEvent")]
    [XmlInclude(typeof(SkipEvent))]
    [XmlInclude(typeof(SkipBonusEvent))]
    public class BaseSkippingEvent : IUnitySerializable
    {
        public BaseSkippingEvent() { }

        public override string ToString()
        {
            return "[BaseSkippingEvent]";
        }

        public virtual void Unity_Serialize()
        {
        }

        public virtual void Unity_Deserialize()
        {
        }

        public virtual void Unity_RemapPPtrs()
        {
        }
    }

    [XmlRoot("SkipEvent")]
    [Serializable()]
    public class SkipEvent : BaseSkippingEvent
    {
        public SkipEvent() : base() { }

        public SkipEvent(int _num, int _spm)
        {
            m_numSkips = _num;
            m_atSkipsPerMin = _spm;
        }
        public override string ToString()
        {
            return "[SkipEvent:NumSkips(" + m_numSkips + "), SkipsPerMin(" + m_atSkipsPerMin + ")]";
        }

        [XmlAttribute(AttributeName = "NumSkips")]
        public int m_numSkips = 5;

        [XmlAttribute(AttributeName = "SkipsPerMin")]
        public int m_atSkipsPerMin = 30;

        public override void Unity_Serialize()
        {
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(m_numSkips);
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(m_atSkipsPerMin);
        }

        public override void Unity_Deserialize()
        {
            m_numSkips = UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32();
            m_atSkipsPerMin = UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32();
        }

        public override void Unity_RemapPPtrs()
        {
        }
    }

    [XmlRoot("SkipBonusEvent")]
    [Serializable()]
    public class SkipBonusEvent : BaseSkippingEvent
    {
        public SkipBonusEvent() : base() { }

        public SkipBonusEvent(int _bonus, int _show)
        {
            m_bonusTime = _bonus;
            m_showTime = _show;
        }

        public override string ToString()
        {
            return "[SkipEvent:BonusTime(" + m_bonusTime + "), ShowTime(" + m_showTime + ")]";
        }

        [XmlAttribute(AttributeName = "BonusTime")]
        public int m_bonusTime = 3;

        [XmlAttribute(AttributeName = "ShowTime")]
        public int m_showTime = 5;

        public override void Unity_Serialize()
        {
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(m_bonusTime);
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(m_showTime);
        }

        public override void Unity_Deserialize()
        {
            m_bonusTime = UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32();
            m_showTime = UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32();
        }

        public override void Unity_RemapPPtrs()
        {
        }
    }

    [XmlRoot("SkipppingRopeSetup")]
    [Serializable()]
    public class SkippingRopeSetup : IUnitySerializable
    {
        public SkipEvent[] m_events;

        public UnlockableItemID m_unlockableID = UnlockableItemID.Skipping_Basic;

        public SkippingRopeSetup() { }

        public SkippingRopeSetup(UnlockableItemID _unlockableID)
        {
            m_unlockableID = _unlockableID;
        }
        public virtual void Unity_Serialize()
        {
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32((int)m_unlockableID);
            if (m_events == null)
            {
                UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(0);
            }
            else
            {
                UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(m_events.Length);
                for (int __i = 0; __i < m_events.Length; ++__i)
                {
                    if (m_events[__i] == null)
                    {
                        new SkipEvent().Unity_Serialize();
                        continue;
                    }
                    m_events[__i].Unity_Serialize();
                }
            }
        }

        public virtual void Unity_Deserialize()
        {
            m_unlockableID = (UnlockableItemID)UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32();
            m_events = new SkipEvent[UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32()];
            for (int __i = 0; __i < m_events.Length; ++__i)
            {
                m_events[__i] = new SkipEvent();
                m_events[__i].Unity_Deserialize();
            }
        }

        public virtual void Unity_RemapPPtrs()
        {
            if (m_events != null)
                for (int __i = 0; __i < m_events.Length; ++__i)
                {
                    if (m_events[__i] != null)
                    {
                        m_events[__i].Unity_RemapPPtrs();
                    }
                }
        }
    }
}
