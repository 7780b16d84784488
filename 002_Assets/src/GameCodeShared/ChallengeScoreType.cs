/*
 * Names the units a challenge score can be counted in.
 */
namespace GameCodeShared
{
    public enum ChallengeScoreType
    {
        Points,
        ShortDistanceUnits,
        LongDistanceUnits,
    }
}
