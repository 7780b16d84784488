namespace Microsoft.Xna.Framework.Graphics.Localization
{
    public enum Prohibition
    {
        /// <summary>
        ///     句読点は折り返しません。
        /// </summary>
        Off,

        /// <summary>
        ///     句読点は折り返します。
        /// </summary>
        On
    };

    /// <summary>
    ///     An enumeration that specifies on or off for the Hangul line fill.
    /// </summary>
    public enum NoHangulWrap
    {
        /// <summary>
        ///     [ハングル文字禁則]を無効にします。
        /// </summary>
        Off,

        /// <summary>
        ///     [ハングル文字禁則]を有効にします。
        /// </summary>
        On
    };
}
