namespace GameCodeShared
{
    // The environments the game names.
    public static class GameEnvironment
    {
        // The home environment a new game starts in.
        public static UnlockableItemID MAIN
        {
            get { return GameController.InitialEnvironment; }
        }
    }
}
