namespace SkippingGame
{
    /// <summary>
    /// Maintains the state of the current and requested visibility of the bonuses throughout the challenge get cycle
    /// </summary>
    internal enum BonusVisiblity
    {
        None = 0,               // not visible
        Visible,                // visible
        FlashOn,                // next display should be on
        FlashOff,               // next display should be off
    }
}
