namespace AgilityGame
{
    // Conditions a segment's objects show in (signal lights); an object with flags is visible while they meet the segment's condition.
    [System.Flags]
    public enum PrefabFlags
    {
        None = 0,
        On = 1,
        Black = 2,
        Amber = 4,
        Red = 8,
        Green = 16,
        StartingFlags = 32
    }
}
