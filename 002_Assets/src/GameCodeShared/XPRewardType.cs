namespace GameCodeShared
{
    /// <summary>
    /// This is used to distinquish how much XP the user gets for particular event
    /// </summary>
    public enum XPRewardType
    {
        FreePlay = 0,
        Stroke = 1,
        Clean = 2,
        Feed = 3,
        Water = 4,
        MAX = 5,
    }
}
