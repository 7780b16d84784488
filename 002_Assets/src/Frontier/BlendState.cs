/*
 * Blend modes that a sprite draw can use; Default is AlphaBlend.
 */
namespace Frontier
{
	public enum BlendState
	{
		AlphaBlend,
		Additive,
		Opaque,

		Default = AlphaBlend
	}
}
