/*
 * Lays out one page of up to five leaderboard rows stacked top to bottom, each a full-width
 * LeaderboardEntry one fifth of the page high. The constructor chooses one of three layouts from
 * the record count and the user row, and AddEntry places each row in the next slot using a running
 * count.
 */
using System;
using GUIEngine;
using UnityEngine;

namespace FrontEnd
{
    public class LeaderboardsPage : GUIPage
    {
        /// <summary>
        /// One column of five entries gives five rows per page; both paddings are zero.
        /// </summary>
        const uint LEADERBOARD_ENTRIES_PER_COLUMN = 5;
        const uint LEADERBOARD_ENTRY_COLUMNS = 1;
        const uint VERTICAL_PADDING = 0;
        const uint HORIZONTAL_PADDING = 0;
        public const uint LEADERBOARD_ENTRY_PER_PAGE = LEADERBOARD_ENTRIES_PER_COLUMN;

		private uint entriesAdded;
        private XboxLiveWrapper.ILeaderboard leaderboard;

        public LeaderboardsPage(Vector2 size, XboxLiveWrapper.ILeaderboard leaderboard)
            : base()
        {
            this.leaderboard = leaderboard;

            ASize = size;
            entriesAdded = 0;

            // With no records and no user row, only the localized empty message is shown.
            if (leaderboard.TotalRecords == 0 && leaderboard.UserRow == null)
            {
                GUIScrollingTextBox noResultsBox = new GUIScrollingTextBox(this, new GUIText(GUIFonts.Type.Medium, GUI.Local("LEADERBOARD_NONE")), GUIScrollingTextBox.Alignment.Centred);
                Layout.Add(noResultsBox, GUIEngine.GUILocation.Centre);
            }

            // User has ranking but isn't one of the top 5
            else if (leaderboard.UserRow != null)
            {
                // The first row matching the user's gamertag, or else the fifth slot, is drawn
                // from UserRow with the highlight. With 10 records and the user ranked eighth,
                // slots 0 to 3 show the top four and slot 4 shows the user.
                bool hasUser = false;
                for (int i = 0, count = Math.Min((int)leaderboard.TotalRecords, (int)Math.Min(LEADERBOARD_ENTRIES_PER_COLUMN, LEADERBOARD_ENTRY_PER_PAGE)); i < count; ++i)
                {
                    if (!hasUser && (leaderboard.UserRow.Gamertag == leaderboard.UserList[i].Gamertag || i == LEADERBOARD_ENTRIES_PER_COLUMN - 1))
                    {
                        hasUser = true;
                        // Rows are the page width by a fifth of the page height: a 600x500 page
                        // gives 600x100 rows.
                        AddEntry(new LeaderboardEntry(new Vector2(LEADERBOARD_ENTRY_COLUMNS * this.Size.x, (1.0f / LEADERBOARD_ENTRIES_PER_COLUMN - (VERTICAL_PADDING / Size.y)) * this.Size.y), leaderboard.UserRow, leaderboard.GetIcon(), LeaderboardEntry.EntryType.UserEntry));
                    }
                    else
                    {
                        AddEntry(new LeaderboardEntry(new Vector2(LEADERBOARD_ENTRY_COLUMNS * this.Size.x, (1.0f / LEADERBOARD_ENTRIES_PER_COLUMN - (VERTICAL_PADDING / Size.y)) * this.Size.y), leaderboard.UserList[i], leaderboard.GetIcon(), LeaderboardEntry.EntryType.OtherEntry));
                    }
                }

                // We didn't print the entry for the user yet, so we need to add it
                if (!hasUser)
                {
                    // Reached only when fewer than five records were listed and none matched, so
                    // the user's row takes the next free slot and the page never exceeds five
                    // rows.
                    AddEntry(new LeaderboardEntry(new Vector2(LEADERBOARD_ENTRY_COLUMNS * this.Size.x, (1.0f / LEADERBOARD_ENTRIES_PER_COLUMN - (VERTICAL_PADDING / Size.y)) * this.Size.y), leaderboard.UserRow, leaderboard.GetIcon(), LeaderboardEntry.EntryType.UserEntry));
                }
            }

            // User is in the top 5, or isn't in the ranking at all
            else
            {
                // Without a user row, the top records are listed, up to five, none highlighted.
                for (int i = 0, count = Math.Min((int)leaderboard.TotalRecords, (int)Math.Min(LEADERBOARD_ENTRIES_PER_COLUMN, LEADERBOARD_ENTRY_PER_PAGE)); i < count; ++i)
                {
                    AddEntry(new LeaderboardEntry(new Vector2(LEADERBOARD_ENTRY_COLUMNS * this.Size.x, (1.0f / LEADERBOARD_ENTRIES_PER_COLUMN - (VERTICAL_PADDING / Size.y)) * this.Size.y), leaderboard.UserList[i], leaderboard.GetIcon(), LeaderboardEntry.EntryType.OtherEntry));
                }

            }

        }

        public XboxLiveWrapper.ILeaderboard GetLeaderboard()
        {
            return leaderboard;
        }

        private void AddEntry(LeaderboardEntry entry)
        {
            // row counts full columns and sets the horizontal offset; col is the slot within the
            // column and sets the vertical offset, so entry 3 lands at (0, 0.6 × AHeight).
            uint row = entriesAdded / LEADERBOARD_ENTRIES_PER_COLUMN;
            uint col = entriesAdded % LEADERBOARD_ENTRIES_PER_COLUMN;
            float _row = (float)row / LEADERBOARD_ENTRY_COLUMNS;
            float _col = (float)col / LEADERBOARD_ENTRIES_PER_COLUMN;
            Layout.Add(entry, GUIEngine.GUILocation.TopLeft, new Vector2(AWidth * _row, AHeight * _col));

            entriesAdded++;
        }


    }
}
