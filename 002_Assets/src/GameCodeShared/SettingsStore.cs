/*
 * Stores music and effect volume, vibration and name-panel settings in a fixed binary layout.
 * Write stamps SAVESETTINGS_VERSION before the fields. Read takes every field unconditionally, and
 * IsValid accepts only an exact version match, so a file with any other version is rejected rather
 * than migrated.
 */
using System.IO;
using System.Xml.Serialization;
using Utils;

namespace GameCodeShared
{
    public class SettingsStore : IBinarySerializable
    {
        private static readonly uint SAVESETTINGS_VERSION = 1000;

        #region Public Variables
        public uint m_saveVersion;
        public float m_musicVolume = 1.0f;
        public float m_effectVolume = 1.0f;
        public bool m_vibration = true;
        public bool m_alwaysShowNamePanels = true;

        #endregion
        #region Serialization

        /// <summary>
        /// Reads without version checks, so the layout must match Write field for field.
        /// </summary>
        public void Read(System.IO.BinaryReader reader)
        {
            m_saveVersion = reader.ReadUInt32();
            m_musicVolume = reader.ReadSingle();
            m_effectVolume = reader.ReadSingle();
            m_vibration = reader.ReadBoolean();
            m_alwaysShowNamePanels = reader.ReadBoolean();
        }

        public void Write(System.IO.BinaryWriter writer)
        {
            m_saveVersion = SAVESETTINGS_VERSION;
            writer.Write(m_saveVersion);
            writer.Write(m_musicVolume);
            writer.Write(m_effectVolume);
            writer.Write(m_vibration);
            writer.Write(m_alwaysShowNamePanels);
        }

        public bool IsValid()
        {
            if (m_saveVersion != SAVESETTINGS_VERSION)
            {
                Dbg.LogWarning(string.Format("Invalid settings file version {0}, expected {1} ",
                    m_saveVersion, SAVESETTINGS_VERSION));
                return false;
            }

            return true;
        }

        #endregion
    }
}
