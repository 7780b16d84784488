namespace GameCodeShared
{
    //These trickTypes are used for calculation Purposes
    public enum TrickID
    {
        Trick_None = -1, // NO_TRICK

        Jump,
        HighJump,
        Backflip,
        Peekaboo,
        PlayDead,
        RollOverRight,
        RollOverLeft,
        SpinJump,
        SpinningTop,
        Ballerina,
        RussianDance,
        Sit,
        SpinOnBum,
        SpinJumpRight,
        SpinJumpLeft,
        SittingJump,
        BallerinaDummy,

        /// <summary>
        /// Equals 17, the count of regular tricks; add new ones above it, with special tricks
        /// after.
        /// </summary>
        END_OF_TRICKS,

        //SpecialTricks whose Effects are static
        SequenceStart,
        CoinDrop,
    }
}
