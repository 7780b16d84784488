/*
 * Holds which unlockable item a game uses, and writes it to and reads it from Unity's serialized
 * state stream as one 32-bit integer.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using GameCodeShared;

namespace BallGame
{
    [Serializable]
    public class GameSetup : IUnitySerializable
    {

        public UnlockableItemID m_unlockableID;

        #region "IUnitySerializable methods"

        public GameSetup() { }

        public GameSetup(UIntPtr dummy) { }

        public virtual void Unity_Serialize()
        {
            // Unity_Deserialize must read back this single Int32 in the same order.
            SerializedStateWriter.Instance.WriteInt32((Int32)m_unlockableID);
        }

        public virtual void Unity_Deserialize()
        {
            m_unlockableID = (UnlockableItemID)SerializedStateReader.Instance.ReadInt32();
        }

        public virtual void Unity_RemapPPtrs() { }

        #endregion

    }
}
