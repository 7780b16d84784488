/*
 * Declares RenderTarget2D as an empty class with no members or behaviour.
 */
namespace GUIEngine
{
    public class RenderTarget2D
    {
    }
}
