/*
 * Builds one leaderboard row as a GUI container: rank, icon, gamertag and rating text over a
 * background image, all sized from the row size passed in. The entry type picks the background
 * texture and gamertag colour, while the rank's parity separately picks the rank and score
 * colours, so colours alternate down the page whatever the entry type.
 */
using UnityEngine;
using System;
using XboxLiveWrapper;

namespace FrontEnd
{
    public class LeaderboardEntry : GUIEngine.GUIContainer
    {
        /// <summary>
        /// UserEntry gets the highlight backing and a turquoise gamertag; OtherEntry gets the base
        /// backing.
        /// </summary>
        public enum EntryType
        {
            UserEntry,
            OtherEntry
        }


        // The strings
        private GUIEngine.GUIText gamertag;
        private GUIEngine.GUIText rankDescription;
        private GUIEngine.GUIText score;
        private GUIEngine.GUIText rank;
        private GUIEngine.GUIImage icon;

        private GUIEngine.GUIImage background;


        // Constructor
        public LeaderboardEntry(Vector2 size, ILeaderboardRow leaderboardRow, Texture2D leaderboardIcon, EntryType entryType)
        {

            // Colours
            Color32 otherRankStringColour = new Color32(77, 132, 161, 255);
            Color32 userRankStringColour = new Color32(127, 185, 226, 255);
            Color32 otherScoreStringColour = new Color32(55, 176, 33, 255);
            Color32 userScoreStringColour = new Color32(105, 224, 93, 255);
            Color32 noDropshadowColour = new Color32(0, 0, 0, 0);

            // Set first, because the icon and background sizes below are taken from AHeight and
            // AWidth.
            ASize = size;

            gamertag = new GUIEngine.GUIText(GUIFonts.Type.Smaller, leaderboardRow.Gamertag);
            score = new GUIEngine.GUIText(GUIFonts.Type.Small, leaderboardRow.Rating);
            rank = new GUIEngine.GUIText(GUIFonts.Type.Medium, leaderboardRow.Rank.ToString());
            icon = new GUIEngine.GUIImage(leaderboardIcon);

            switch (entryType)
            {
                case EntryType.UserEntry:
                    background = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get( "GUI_Leaderboard_Backing_Highlight" ));
                    gamertag.Colour = GUIEngine.GUIColour.Turquoise;
                    break;
                case EntryType.OtherEntry:
                    background = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get( "GUI_Leaderboard_Backing_Base" ));
                    gamertag.Colour = otherRankStringColour;
                    break;
            }

            // Adjust icon position
            TextPadding.x = 0f;
            TextPadding.y = 0f;
            // With a 500x100 row the icon is 80 high and the backing 500x110.
            icon.AHeight = AHeight * 0.8f;
            background.ASize = new Vector2(AWidth, AHeight * 1.1f);
            background.AdditiveBlend = true;

            // Adjust text colours
            if ((leaderboardRow.Rank & 1) == 1)
            {
                rank.Colour = otherRankStringColour;
                score.Colour = otherScoreStringColour;
            }
            else
            {
                rank.Colour = userRankStringColour;
                score.Colour = userScoreStringColour;
            }


            // Zero alpha hides the drop shadow.
            rank.ShadowColour = noDropshadowColour;
            gamertag.ShadowColour = noDropshadowColour;
            score.ShadowColour = noDropshadowColour;

            // And layout
            Layout.Add(background, GUIEngine.GUILocation.Centre);
            // Offsets are fractions of the row width: rank 81% in from the right, icon 20% in from
            // the left, gamertag just past the icon plus a tenth of its width, score 10% in from
            // the right.
            Layout.Add(rank, GUIEngine.GUILocation.CentreRight, new Vector2(-0.81f * AWidth, 0f));
            Layout.Add(icon, GUIEngine.GUILocation.CentreLeft, new Vector2(0.2f * AWidth, 0f));
            Layout.Add(gamertag, GUIEngine.GUILocation.CentreLeft, new Vector2(0.2f * AWidth + icon.AWidth * 1.1f, 0f));
            Layout.Add(score, GUIEngine.GUILocation.CentreRight, new Vector2(-0.1f * AWidth, 0f));

        }





    }
}
