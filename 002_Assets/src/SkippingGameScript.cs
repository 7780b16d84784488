// The skipping game scene's root script ("Script" in SkippingGame). The MiniGame HUD only looks it up to pass on a
// screen resize (IMiniGame.HandleScreenResize); the game itself is not in the first commit.
public class SkippingGameScript : IMiniGame
{
}
