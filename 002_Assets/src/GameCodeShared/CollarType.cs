/*
 * Enumerates the collar variants, with Collar_None as the first value, 0.
 */
namespace GameCodeShared
{
    public enum CollarType
    {
        Collar_None,
        Collar_Leather,
        Collar_SquareStud,
        Collar_RoundStud,
        Collar_Patchwork,
        Collar_Denim,
        Collar_Princess,
        Collar_FakeLeather,
        Collar_Flowers,
        Collar_Chain,
        Collar_RockSkull,
        Collar_Stitched,
        Collar_HiTech,
        /// <summary>
        /// Num equals 13, the count of values above it, so it is not a collar itself.
        /// </summary>
        Num,
    }
}
