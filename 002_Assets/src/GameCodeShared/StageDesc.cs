/*
 * Stage setup data made of a background item, a foreground item and per-groove settings keyed by
 * string, stored in one binary layout. StageDesc.Write emits the two item IDs as ints, then a
 * count, then each groove key followed by its StageGrooveData (a float, then an int ID), and Read
 * consumes the same sequence. ReadXml decodes base64 element text into those bytes and hands them
 * to Read. StageInventoryEvent keeps at most one pending item ID in a static slot until
 * ProcessEvent takes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Diagnostics;
using Utils;

namespace GameCodeShared
{
    /// <summary>
    /// Custom class for serialising core stage data applicable
    /// to all game types - foreground, background, groove
    /// </summary>
    public class StageGrooveData : IBinarySerializable
    {
        [XmlAttribute]
        public UnlockableItemID GroovePropItem = IDs.FirstStageProp;

        /// <summary>
        /// Value controlling whether the groove prop makes sound or not 
        /// </summary>
        private float m_grooveProp = 0.5f;
        [XmlAttribute]
        public float GrooveProp
        {
            get
            {
                return m_grooveProp;
            }

            set
            {
                // Clamps to the range 0 to 1, so 1.5 is stored as 1.0 and -0.2 as 0.0.
                m_grooveProp = Math.Min(Math.Max(0.0f, value), 1.0f);
            }
        }

        #region serialisation
        public void Read(BinaryReader reader)
        {
            // The field order must match Write: the float first, then the item ID as Int32. The
            // field is set directly here, so the value read is not clamped.
            m_grooveProp = reader.ReadSingle();
            GroovePropItem = (UnlockableItemID)reader.ReadInt32();
        }

        public void Write(BinaryWriter writer)
        {
            writer.Write(m_grooveProp);
            writer.Write((Int32)GroovePropItem);
        }
        #endregion
    }

    /// <summary>
    /// custom class for serialising core stage data
    /// applicable to all game types - background, foreground
    /// and groove configuration
    /// </summary>
    public class StageDesc : IXmlSerializable, IBinarySerializable
    {
        [XmlAttribute]
        public UnlockableItemID Background;
        [XmlAttribute]
        public UnlockableItemID Foreground;
        public Dictionary<string, StageGrooveData> StageGrooves = new Dictionary<string, StageGrooveData>();

        public StageDesc()
        {
        }

        public StageDesc(StageDesc _stageDesc)
        {
            Background = _stageDesc.Background;
            Foreground = _stageDesc.Foreground;
            // The dictionary instance is shared rather than copied, so groove changes made through
            // either StageDesc show up in both.
            StageGrooves = _stageDesc.StageGrooves;
        }

        #region serialisation
        public void Read(BinaryReader reader)
        {
            Background = (UnlockableItemID)reader.ReadInt32();
            Foreground = (UnlockableItemID)reader.ReadInt32();
            // Replacing the dictionary drops any earlier entries. A key that appears twice in the
            // stream makes Add throw.
            StageGrooves = new Dictionary<string, StageGrooveData>();

            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                string groove = reader.ReadString();
                StageGrooveData grooveData = new StageGrooveData();
                grooveData.Read(reader);
                StageGrooves.Add(groove, grooveData);
            }
        }

        public void Write(BinaryWriter writer)
        {
            writer.Write((int)Background);
            writer.Write((int)Foreground);
            // The key count comes first, so Read knows how many key and data pairs follow. Each
            // key is written as a length-prefixed string.
            writer.Write(StageGrooves.Count);
            foreach (string groove in StageGrooves.Keys)
            {
                writer.Write(groove);
                StageGrooves[groove].Write(writer);
            }
        }
        #endregion

        public void CreateGrooveData(string _groove)
        {
            // An existing groove keeps its data. Only a missing key gets defaults, which are a
            // prop value of 0.5 and IDs.FirstStageProp.
            if (!StageGrooves.ContainsKey(_groove))
            {
                StageGrooves[_groove] = new StageGrooveData();
            }
        }

        public StageGrooveData GetGroove(string _groove)
        {
            // Returns null for an unknown groove. Calling CreateGrooveData first ensures an entry
            // exists.
            return StageGrooves.ContainsKey(_groove) ? StageGrooves[_groove] : null;
        }

        #region xml serialisation
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            // The element text holds the binary layout produced by Write, encoded as base64.
            byte[] data = Convert.FromBase64String(reader.ReadElementContentAsString());

            using (MemoryStream stream = new MemoryStream(data))
            {
                BinaryReader binreader = new BinaryReader(stream);

                try
                {
                    stream.Flush();
                    Read(binreader);
                }
                catch (Exception ex)
                {
                    // The error is logged and not rethrown, so fields assigned before the failure
                    // keep their new values.
                    UnityEngine.Debug.Log("Error deserializing StageDesc; " + ex.Message);
                }
            }
        }

        public void WriteXml(XmlWriter writer)
        {
        }
        #endregion
    }

    /// <summary>
    /// Holds a single pending stage inventory item until it is processed
    /// </summary>
    public class StageInventoryEvent
    {
        private UnlockableItemID m_id;

        public StageInventoryEvent(UnlockableItemID _id)
        {
            m_id = _id;
        }

        private static StageInventoryEvent s_event = null;

        public static void CreateEvent(UnlockableItemID _id)
        {
            // A CreateEvent call made while an event is still pending is ignored, so the first ID
            // wins.
            if (s_event == null)
            {
                s_event = new StageInventoryEvent(_id);
            }
        }

        public static UnlockableItemID ProcessEvent()
        {
            if (s_event != null)
            {
                UnlockableItemID id = s_event.m_id;
                // Clearing the slot means each event is handed out once. Later calls return
                // Unlockable_None until CreateEvent runs again.
                s_event = null;
                return id;
            }

            return UnlockableItemID.Unlockable_None;
        }
    }
}
