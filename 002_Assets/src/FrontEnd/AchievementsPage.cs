/*
 * Builds one page of achievement rows stacked in a single column. Each row is a fifth of the page
 * height minus the vertical padding, and its width is the page width minus the horizontal padding.
 */
using System;
using System.Collections.Generic;
using Rendering;
using UnityEngine;
using GUIEngine;
using XboxLiveWrapper;

namespace FrontEnd 
{
    public class AchievementsPage : GUIPage
    {
        private const uint ACHIEVEMENTS_PER_COLUMN = 5;
        private const uint ACHIEVEMENTS_COLUMNS = 1;
        private const uint VERTICAL_PADDING = 20;
        private const uint HORIZONTAL_PADDING = 20;
        public const uint ACHIEVEMENTS_PER_PAGE = ACHIEVEMENTS_PER_COLUMN * ACHIEVEMENTS_COLUMNS;  

        private uint entriesAdded;

        public AchievementsPage(Vector2 size, List<IAchievement> achievements)
        {
            // Rejects lists longer than one page.
            if ((achievements.Count < 0) || (achievements.Count > ACHIEVEMENTS_PER_PAGE))
            {
                throw new ArgumentException("The number of achievements passed to AchievementsPage() must be (> 0) && (<= ACHIEVEMENTS_PER_PAGE).");
            }

            ASize = size;

            entriesAdded = 0;
            for (int i = 0, c = achievements.Count; i < c; ++i)
            {
                AddEntry(new AchievementEntry(new Vector2(1.0f * Size.x - HORIZONTAL_PADDING, 0.2f * Size.y - VERTICAL_PADDING), achievements[i]));
            }
        }

        private void AddEntry(AchievementEntry entry)
        {
            // The quotient of the entry index picks the horizontal slot and the remainder picks
            // the vertical one. E.g. entry 3 gives 0 and 3, so it sits at x 10 and at y 0.6 of the
            // page height plus 10.
            uint row = entriesAdded / ACHIEVEMENTS_PER_COLUMN;
            uint col = entriesAdded % ACHIEVEMENTS_PER_COLUMN;
            float normalisedX = (float)row / ACHIEVEMENTS_COLUMNS;
            float normalisedY = (float)col / ACHIEVEMENTS_PER_COLUMN;
                                            
            Layout.Add(entry, GUILocation.TopLeft, new Vector2(AWidth * normalisedX + HORIZONTAL_PADDING / 2, AHeight * normalisedY + VERTICAL_PADDING/2));
            ++entriesAdded;
        }
    }
}
