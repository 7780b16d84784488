/*
 * Keeps one lazily built registry that maps challenge IDs to their setups; the first Get call
 * creates it and asks each mini-game's setup code to register its challenges.
 */
using System.Collections.Generic;

namespace GameCodeShared
{
    public class ChallengeBank
    {
        private static ChallengeBank s_this = null;
        Dictionary<ChallengeID, IChallengeSetup> m_challengeDict = new Dictionary<ChallengeID, IChallengeSetup>();

        //Singleton may need to change to register for many SKUs
        public static ChallengeBank Get()
        {
            if (s_this == null)
            {
                s_this = new ChallengeBank();

				// Setups that call Get while registering receive this same instance, because
				// s_this is assigned before they run.
				ChallengeSetupBallGame.RegisterWithBank (s_this);

				TricksChallengeSetup.RegisterChallengesWithBank();
				BattingChallengeSetup.RegisterChallengesWithBank();
                ChallengeSetupSkippingGame.RegisterChallengesWithBank();
                ChallengeSetupPhotoCat.RegisterChallengesWithBank();
                ChallengeSetupAgilityGame.RegisterChallengesWithBank();
            }

            return s_this;
        }

        public void RegisterChallenge(ChallengeID _id, IChallengeSetup _setup)
        {
            // A repeated ID replaces the earlier setup instead of throwing.
            m_challengeDict[_id] = _setup;
        }

        public IChallengeSetup GetChallenge(ChallengeID _id)
        {
            // An unregistered ID throws KeyNotFoundException.
            return m_challengeDict[_id];
        }
    }
}
