namespace GameCodeShared
{
    // The map locations 9021..9039 that PlayerStats keeps visited flags for.
    public enum Location_Section
    {
        COUNT = 19,
    }
}
