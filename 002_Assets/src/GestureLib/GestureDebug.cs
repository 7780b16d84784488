namespace GestureLib
{
    public enum GestureDebugColour
    {
        Black = 0,
        Blue,
        Cyan,
        Green,
        Magenta,
        Purple,
        Red,
        White,
        Yellow,
    }

    public interface IGestureDebugRenderer
    {
        void DrawPointCollection(GesturePointCollection _pointCollection, GestureDebugColour _edgeColour, GestureDebugColour _pointColour);
    }
}
