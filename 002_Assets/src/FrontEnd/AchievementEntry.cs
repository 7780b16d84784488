/*
 * Lays out one achievement row: an icon at the left, the name and description to its right, and a
 * points label at the top right. An earned achievement also gets a green tick, while a locked one
 * gets a half-transparent icon and its locked description.
 */
using System;
using Rendering;
using UnityEngine;
using GUIEngine;
using XboxLiveWrapper;

namespace FrontEnd 
{
    public class AchievementEntry : GUIContainer
    {
        private GUIText title;
        private GUIDialog description;
        private GUIText points;
        private GUIImage icon;      
        private GUIImage check;       
        
        public AchievementEntry(Vector2 size, IAchievement achievement)
        {
            ASize = size;

            icon = new GUIImage(achievement.GetIcon());
            icon.AHeight = AHeight;
            // The icon is as tall as the row, and the text column starts 1.3 icon widths in.
            Vector2 layoutLocation = new Vector2(icon.AWidth * 1.3f, 0);

            title = new GUIText(GUIFonts.Type.Smaller, achievement.Name);
            description = new GUIDialog();
            // The description wraps within the width left after the icon column.
            description.MaxTextWidth = ASize.x - layoutLocation.x;
            if (achievement.IsEarned)
            {
                description.Legend = new GUIText(GUIFonts.Type.SmallerRegular, achievement.Description);
            }
            else
            {
                description.Legend = new GUIText(GUIFonts.Type.SmallerRegular, achievement.LockedDescription);
            }
            points = new GUIText(GUIFonts.Type.Smaller, achievement.Gamerscore + "pts");

            TextPadding = Vector2.zero;

            points.Colour = new Color32(1, 62, 81, 255);
            description.Legend.Colour = new Color32(71, 130, 166, 255);

            // Transparent shadow colours leave these labels without a visible shadow.
            description.Legend.ShadowColour = new Color(0, 0, 0, 0);
            points.ShadowColour = new Color(0, 0, 0, 0);

            // Centres the title-plus-description block vertically, e.g. a row 100 high with a
            // title 20 and a description 40 gives a top offset of 20. The points label reuses that
            // offset.
            layoutLocation.y = (size.y - (title.MeasureString().y + description.Size.y)) * 0.5f;

            Layout.Add(title, GUILocation.TopLeft, layoutLocation);
            Layout.Add(description, GUILocation.TopLeft, layoutLocation + new Vector2(0, title.MeasureString().y));
            Layout.Add(points, GUILocation.TopRight, new Vector2(0, layoutLocation.y));
            Layout.Add(icon, GUILocation.CentreLeft);
            
            if (achievement.IsEarned)
            {
                check = new GUIImage(ResTexture2D.Get("GUI_icon_tick_green"));
                // The tick is 70% of the row height and sits half an icon width in from the bottom
                // left, overlapping the icon.
                check.AHeight = AHeight * 0.7f;

                Vector2 checkLocation = new Vector2(icon.AWidth * 0.5f, 0);
                Layout.Add(check, GUILocation.BottomLeft, checkLocation);
            }
            else
            {
                icon.Alpha = 0.5f;
            }
        }
    }
}
