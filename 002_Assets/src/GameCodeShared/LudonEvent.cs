/*
 * Holds one minigame result: ludons earned, the minigame, and the play item used; only the
 * three-argument constructor sets them.
 */
namespace GameCodeShared
{
    public class LudonEvent
    {
        public LudonEvent(uint _ludonsEarned, MiniGameID _minigame, UnlockableItemID _playItem)
        {
            Ludons = _ludonsEarned;
            MiniGame = _minigame;
            PlayItem = _playItem;
        }

        public uint Ludons { get; private set; }
        public MiniGameID MiniGame { get; private set; }
        public UnlockableItemID PlayItem { get; private set; }

        /// <summary>
        /// Leaves every property at its default value, zero ludons included.
        /// </summary>
        public LudonEvent(System.UIntPtr dummy) { }
    }
}
