/*
 * Identifies the mini-games a challenge can run.
 */
namespace GameCodeShared
{
    public enum MiniGameID
    {
        AnimationTest,
        ThrowingGame,
        BattingGame,
        SkippingGame,
        TricksGame,
        AgilityGame,
        PhotoCat,
        DiscThrowGame,
        /// <summary>
        /// Equals 8, the number of entries above it.
        /// </summary>
        COUNT,
    }

}
