using UnityEngine;

namespace FrontEnd
{
    // The part of Home that places a map location's name panel next to the location on screen.
    public partial class Home
    {
        // A name panel hangs above its location with its tail pointing down at it, or below it with the tail
        // pointing up when there is no room above. The panels without a background sit beside the location on
        // the side that their orientation names, and leave the position at the panel's top-left corner.
        string ShiftLocationNameDisplay(ref Vector2 _areaScreenPosition, ref Vector2 _labelOffset,
                                        TapArea.NamePanelOrientation _orientation)
        {
            _labelOffset = Vector2.zero;

            switch (_orientation)
            {
                case TapArea.NamePanelOrientation.No_Background_TopLeft:
                case TapArea.NamePanelOrientation.No_Background_Left:
                case TapArea.NamePanelOrientation.No_Background_BottomLeft:
                    _areaScreenPosition.x -= NameBackingWidth;
                    break;
                case TapArea.NamePanelOrientation.None:
                    _areaScreenPosition.x -= NameBackingWidth * 0.5f;
                    break;
            }

            switch (_orientation)
            {
                case TapArea.NamePanelOrientation.No_Background_TopLeft:
                case TapArea.NamePanelOrientation.No_Background_TopRight:
                    _areaScreenPosition.y -= NameBackingHeight;
                    break;
                case TapArea.NamePanelOrientation.No_Background_Left:
                case TapArea.NamePanelOrientation.No_Background_Right:
                    _areaScreenPosition.y -= NameBackingHeight * 0.5f;
                    break;
                case TapArea.NamePanelOrientation.None:
                    if (_areaScreenPosition.y - NameBackingHeight < 0.0f)
                    {
                        // The tail takes the top fifth of the backing; the text sits in the rest
                        _labelOffset.y = NameBackingHeight * 0.1f;
                        return "GUI_MapNameBackingUp";
                    }
                    _areaScreenPosition.y -= NameBackingHeight;
                    _labelOffset.y = -NameBackingHeight * 0.1f;
                    break;
            }

            return "GUI_MapNameBacking";
        }
    }
}
