/*
 * Names the tutorials that can be shown and the game events, including challenge outcomes by
 * medal.
 */
namespace GameCodeShared
{
    public enum TutorialType
    {
        None,
        Challenge,
        PurchaseStackable,
        Levelup,
        ShowPetStats,
        LoadMap,
        Stroking,
        StageProps,
    }

    public enum GameEventID
    {
        UpdateRequired,
        ChallengeEnd,
        ChallengeGold,
        ChallengeSilver,
        ChallengeBronze
    }
}
