namespace Frontier
{
	// Indexes SpriteBatch's flip tables: bit 0 flips horizontally, bit 1 vertically.
	public enum SpriteEffects
	{
		None = 0,
		FlipHorizontally = 1,
		FlipVertically = 2
	}
}
