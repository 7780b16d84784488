/*
 * GameEvent is a one-shot flag: Send sets it, and the next WasReceived returns true once and
 * clears it. Globals hands out one GameEvent per id and creates it on first lookup, so sender and
 * receiver share the same instance whichever of them asks first.
 */
using System.Collections.Generic;

namespace GameCodeShared
{
    public class GameEvent
    {
        private bool m_state;

        public void Send() { m_state = true; }
        public bool WasReceived()
        {
            if (m_state)
            {
                m_state = false;
                return true;
            }

            return false;
        }
    }

    public static class Globals
    {
        private static Dictionary<GameEventID, GameEvent> m_events = new Dictionary<GameEventID, GameEvent>();

        public static GameEvent FindEvent(GameEventID _id)
        {
            GameEvent entry;
            if (!m_events.TryGetValue(_id, out entry))
            {
                entry = new GameEvent();
                m_events.Add(_id, entry);
            }
            return entry;
        }
    }
}
