/*
 * Lists the kinds of notification, from webpages and shop items to challenge results, photos and
 * leaderboards.
 */
namespace GameCodeShared
{
    public enum NotificationType
    {
        Webpage,
        ShopItem,
        Award,
        PackChallenge,
        PackChallengeAward,
        Gem,
        VisitStage,
        ViewPhoto,
        WonChallenge,
        ViewProfile,
        ViewLeaderboard,
        News,
        Prices,
    }
}
