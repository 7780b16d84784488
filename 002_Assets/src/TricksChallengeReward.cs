/*
 * Challenge reward that, after the base rewards, also unlocks one trick unless it is Trick_None.
 */
using System.Xml.Serialization;
using GameCodeShared;

public class TricksChallengeReward : ChallengeReward
{
    [XmlAttribute("trick")]
    public TrickID RewardTrick
    {
        get { return m_trick; }
        set { m_trick = value; }
    }

    TrickID m_trick = TrickID.Trick_None;

    public override void GiveRewards()
    {
        base.GiveRewards();

        // A trick already in UnlockedTricks is not unlocked again.
        if (RewardTrick != TrickID.Trick_None && !GameState.UnlockedTricks.ContainsKey(RewardTrick))
        {
            GameState.UnlockTrick(RewardTrick);
        }
    }
}
