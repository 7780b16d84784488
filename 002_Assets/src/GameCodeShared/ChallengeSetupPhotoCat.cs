using System;

namespace GameCodeShared
{
    public class ChallengeSetupPhotoCat : IChallengeSetup
    {
        public ChallengeSetupPhotoCat() { }

        public ChallengeID ID { get; private set; }

        public MiniGameID Game { get { return MiniGameID.PhotoCat; } }

        public UnlockableItemID PlayItem { get { return UnlockableItemID.Camera; } }

        public bool UseTutorialGUI { get; private set; }

        public UnlockableItemID Environment { get { return UnlockableItemID.Unlockable_None; } set { } }

        public ChallengeReward GemReward { get; private set; }
        public ChallengeReward BronzeReward { get; private set; }
        public ChallengeReward SilverReward { get; private set; }
        public ChallengeReward GoldReward { get; private set; }

        public string Name { get; private set; }
        public string Description { get; private set; }
        public string ImageName { get; private set; }
        public string TutorialImage { get; private set; }
        public string TutorialHelp { get; private set; }
        public bool IsDailyChallenge { get; set; }

        public static ChallengeSetupPhotoCat CreateTutorial(ChallengeID _id)
        {
            return new ChallengeSetupPhotoCat
                {
                    ID = _id,
                    UseTutorialGUI = true,
                    Name = "GUI_" + _id + "_Name",
                    Description = "GUI_" + _id + "_Desc",
                    ImageName = "GUI_photocat_challenge",
                    TutorialImage = "GUI_" + _id + "_TutImage",
                    TutorialHelp = "GUI_" + _id + "_TutHelp",
                };
        }

        public static ChallengeSetupPhotoCat CreateChallenge(ChallengeID _id)
        {
            return new ChallengeSetupPhotoCat
                {
                    ID = _id,
                    UseTutorialGUI = false,
                    Name = "GUI_" + _id + "_Name",
                    Description = "GUI_" + _id + "_Desc",
                    ImageName = "GUI_photocat_challenge",
                };
        }

        public static void RegisterChallengesWithBank()
        {
            var tutorial = CreateTutorial(ChallengeID.PhotoCat_Home);
            tutorial.GoldReward = new ChallengeReward { PointsNeeded = 1, RewardGold = 100 };
            ChallengeBank.Get().RegisterChallenge(tutorial.ID, tutorial);

            var normal = CreateChallenge(ChallengeID.PhotoCat_Neighbourhood);
            normal.BronzeReward = new ChallengeReward { PointsNeeded = 100, RewardGold = 50, ScoreType = ChallengeScoreType.ShortDistanceUnits };
            normal.SilverReward = new ChallengeReward { PointsNeeded = 200, RewardGold = 100, ScoreType = ChallengeScoreType.ShortDistanceUnits };
            normal.GoldReward = new ChallengeReward { PointsNeeded = 300, RewardGold = 200, ScoreType = ChallengeScoreType.ShortDistanceUnits };
            ChallengeBank.Get().RegisterChallenge(normal.ID, normal);

            var marathon = CreateChallenge(ChallengeID.PhotoCat_Marathon);
            marathon.BronzeReward = new ChallengeReward { PointsNeeded = 10000, RewardGold = 50, ScoreType = ChallengeScoreType.LongDistanceUnits };
            marathon.SilverReward = new ChallengeReward { PointsNeeded = 21000, RewardGold = 100, ScoreType = ChallengeScoreType.LongDistanceUnits };
            marathon.GoldReward = new ChallengeReward { PointsNeeded = 42000, RewardGold = 200, ScoreType = ChallengeScoreType.LongDistanceUnits };
            ChallengeBank.Get().RegisterChallenge(marathon.ID, marathon);

            var vacation = CreateChallenge(ChallengeID.PhotoCat_Vacation);
            vacation.BronzeReward = new ChallengeReward { PointsNeeded = 64000, RewardGold = 100, ScoreType = ChallengeScoreType.LongDistanceUnits };
            vacation.SilverReward = new ChallengeReward { PointsNeeded = 160000, RewardGold = 200, ScoreType = ChallengeScoreType.LongDistanceUnits };
            vacation.GoldReward = new ChallengeReward { PointsNeeded = 320000, RewardGold = 400, ScoreType = ChallengeScoreType.LongDistanceUnits };
            ChallengeBank.Get().RegisterChallenge(vacation.ID, vacation);
        }

    }
}
