namespace Frontier
{
	// The first three index SpriteBatch.m_comparers (layer up, layer down, texture); the last two do not sort.
	public enum SpriteSortMode
	{
		FrontToBack = 0,
		BackToFront = 1,
		Texture = 2,
		Deferred,
		Immediate
	}
}
