/*
 * Shows leaderboards as pages the player can slide between. Entering the screen builds the top and
 * bottom frames, then either requests leaderboard data behind a loading indicator or, when
 * offline, shows a localized error. The success callback builds one LeaderboardsPage per
 * leaderboard inside FrameBottom, resets pageControl and hooks its slide-end event so the bottom
 * title and icon follow the current page. Draw makes pages visible only while the base class
 * draws. The flags m_canceledRequest and m_hasGottenLeaderboards make callbacks that arrive late
 * or twice do nothing. LeaderboardExtensions maps leaderboard IDs to icon textures.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using XboxLiveWrapper;
using GameCodeShared;
using GUIEngine;
using SocialNetworking;
using Networking;
using Rendering;
using GUIText = GUIEngine.GUIText;

namespace FrontEnd
{
    public class LeaderboardScreen : PagingScreen
    {

        /// <summary>
        /// Runs parallel to leaderboards and is indexed by pageControl page numbers; null until a
        /// successful fetch and reset to null when the screen leaves.
        /// </summary>
        LeaderboardsPage[] leaderboardPages;
        List<ILeaderboard> leaderboards;

        /// <summary>
        /// Only a default; the constructor always overwrites it.
        /// </summary>
        LeaderboadType leaderboardType = LeaderboadType.Test;

        /// <summary>
        /// False when a fetch returned no leaderboards, which makes Draw and OnNewPageShown skip
        /// all page indexing.
        /// </summary>
        private bool m_hasValidLeaderboards = true;

        GUIText leaderboardTitle;
        GUIText screenTitle;
        GUIImage leaderboardIcon;

        /// <summary>
        /// Set by the first successful callback; later success or failure callbacks are ignored,
        /// and OnOutboundEnd uses it to decide whether a request is still pending.
        /// </summary>
        private bool m_hasGottenLeaderboards = false;
        
        
        //Loading
        private LoadButton m_loading;
        /// <summary>
        /// Centred box that hosts the loading button and the error text.
        /// </summary>
        private GUIContainer m_errorContainer;
        private GUIScrollingTextBox m_errorText;
        
        /// <summary>
        /// Set by the back button so callbacks arriving after the player leaves are dropped.
        /// </summary>
        private bool m_canceledRequest;
        
        /// <summary>
        /// The type is appended to the name passed to the base screen.
        /// </summary>
        public LeaderboardScreen(LeaderboadType type)
            : base("Leaderboard Screen " + type)
        {
            leaderboardType = type;
        }
        
        
        public override void Init()
        {
            GameController.ResManager.LoadGroup("GUIMain");

            base.Init();
            
        }

        /// <summary>
        /// Clears FrameBottom and rebuilds it, so any pages added earlier are removed; the title
        /// starts empty and OnNewPageShown fills it and repositions the icon.
        /// </summary>
        void AddBottomBar ()
        {
            //Add subframe for bottom
            GUIImage bottomBar = new GUIImage(ResTexture2D.Get ("GUI_header_blue"));
            // Mathf.PI is in radians, so this is a 180 degree turn of the header texture.
            bottomBar.RotationAngle = Mathf.PI; //Flip it upside down
            bottomBar.ASize = new Vector2(GUI.Bounds.Width, GUI.Bounds.Height * 0.18f);

            leaderboardTitle = new GUIText (GUIFonts.Type.Large, string.Empty);
            leaderboardIcon = new GUIImage();

            FrameBottom.Clear();
            FrameBottom.Layout.Add (bottomBar, GUILocation.Bottom);
            FrameBottom.Layout.Add (leaderboardTitle, GUILocation.Bottom, new Vector2 (0.0f, -FrameBottom.AHeight * 0.04f));
            // The x offset is half the title width plus the icon width, putting the icon to the
            // right of the centred title; with the empty title here only the icon width counts.
            FrameBottom.Layout.Add (leaderboardIcon, GUILocation.Bottom, new Vector2 (leaderboardTitle.MeasureString ().x * 0.5f + leaderboardIcon.AWidth, - FrameBottom.AHeight * 0.01f));
        }
                
        /// <summary>
        /// Builds fake data for the Test type: five leaderboards, each with five rows whose rank,
        /// value and Xuid are the row index, plus a separate current-user row at rank 500.
        /// </summary>
        void CreateTestList ()
        {

            leaderboards = new List<ILeaderboard>();
            
            LeaderboardManager.ID[] ids = new LeaderboardManager.ID[] { LeaderboardManager.ID.XP , LeaderboardManager.ID.Skipping, LeaderboardManager.ID.Disc, LeaderboardManager.ID.LargeBall, LeaderboardManager.ID.Agility, LeaderboardManager.ID.SmallBall};

            // The loop runs five times, so only the first five entries of ids are used and
            // SmallBall gets no fake board.
            for (int i = 0; i < 5; i++)
            {
                Leaderboard fakeLeaderboard = new Leaderboard();
                fakeLeaderboard.metadata = new LeaderboardMetadata();

                fakeLeaderboard.metadata.LeaderboardId = (uint)ids[i];
                fakeLeaderboard.metadata.LeaderboardName = "Fake Leaderboard " + i;
                fakeLeaderboard.metadata.RatingColumnName = "RatingColumn";

                fakeLeaderboard.TotalRecords = 5;
                fakeLeaderboard.userList = new List<ILeaderboardRow>();

                for (int j = 0; j < fakeLeaderboard.TotalRecords; j++)
                {
                    LeaderboardRow newRow = new LeaderboardRow();
                    newRow.attributes = new List<ILeaderboardAttribute>();
                    newRow.attributes.Add(new LeaderboardAttribute());

                    newRow.attributes[0].AttributeId = 1;
                    newRow.attributes[0].Type = LeaderboardValueType.Int64;
                    newRow.attributes[0].Value = j.ToString();
                    newRow.attributes[0].Verb = LeaderboardAggregation.Max;

                    newRow.Gamertag = "Fake User " + j;
                    newRow.Rank = (uint)j;
                    // Every fake row, including the current user, gets the same rating string,
                    // "5000".
                    newRow.Rating = (50 * 100).ToString();
                    newRow.Xuid = (ulong)j;

                    fakeLeaderboard.UserList.Add(newRow);
                }

                LeaderboardRow currentUserRow = new LeaderboardRow();
                currentUserRow.attributes = new List<ILeaderboardAttribute>();
                currentUserRow.attributes.Add(new LeaderboardAttribute());

                currentUserRow.attributes[0].AttributeId = 1;
                currentUserRow.attributes[0].Type = LeaderboardValueType.Int64;
                currentUserRow.attributes[0].Value = (50).ToString();
                currentUserRow.attributes[0].Verb = LeaderboardAggregation.Max;

                currentUserRow.Gamertag = "Current User";
                currentUserRow.Rank = 500;
                currentUserRow.Rating = (50 * 100).ToString();
                currentUserRow.Xuid = 6;

                fakeLeaderboard.userRow = currentUserRow;
                leaderboards.Add(fakeLeaderboard);
            }
        }

        public override void OnInboundBegin()
        {
            ShowSlideArrows = false;

            // Height is 60% of the screen and width follows the fixed aspect; on a 720-pixel-high
            // screen that gives 432 by about 737.3.
            const float ERROR_ASPECT = 1.7066667f;
            float errorHeight = GUI.Bounds.Height * 0.6f;
            float errorWidth = (errorHeight * ERROR_ASPECT);
            
            m_errorContainer = new GUIContainer (new GUIRectangle (0.0f, 0.0f, errorWidth, errorHeight));
            Root.Layout.Add (m_errorContainer, GUILocation.Centre);

            m_loading = new LoadButton();
            
            
            Root.Background = new GUIImage (ResTexture2D.Get ("GUI_bg_backing_blue"));

            //Add frame for top
            BackButton = new GUIButtonToUnshowScreen();
            BackButton.Name = "ConfirmationDialogOKButton";
            // GUIButtonToUnshowScreen handles leaving the screen; this handler only marks the
            // request as cancelled.
            BackButton.ButtonReleased += delegate(object _sender, GUIButton.ButtonEventArgs _args)
            {
                m_canceledRequest = true;
            };

            FrameTop.Layout.Add (BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0.0f));

            screenTitle = new GUIText(GUIFonts.Type.VeryLarge, GUI.Local("GUI_LEADERBOARD_TITLE"));
            screenTitle.Colour = GUIColour.YellowGreen;
            
            // Both branches add the title at the top; ChallengeResults only swaps the text.
            if(leaderboardType == LeaderboadType.ChallengeResults)
            {
                screenTitle.Text = GUI.Local("GUI_Contest_Results");
                FrameTop.Layout.Add (screenTitle, GUILocation.Top);
            }
            else
            {
                FrameTop.Layout.Add (screenTitle, GUILocation.Top);
            }
           
       
            //Bottom section
            AddBottomBar ();

            // A single placeholder page until data arrives; OnLeaderboardsSuccess resets the
            // count.
            NumPages = 1;

            pageControl.Reset(NumPages, 0);

            // Cleared on every entry so a cancel or success from an earlier visit doesn't block
            // this visit's callbacks.
            m_canceledRequest = false;
            m_hasGottenLeaderboards = false;
            
          
            //First time user is brought into the screen, start retrieving leaderboard data
            if(Online.IsOnline)
            {
                ShowLoading();
                    
                // Any type other than Normal, Test included, takes the challenge fetch.
                if (leaderboardType == LeaderboadType.Normal) 
                {
                    XboxLiveManager.Get ().GetLeaderboards (OnLeaderboardsSuccess, OnLeaderboardsFailed);
                } 
                else 
                {
                    LeaderboardManager.Get ().FetchChallengeLeaderboards (OnLeaderboardsSuccess, OnLeaderboardsFailed);
                }
            }
            else if (leaderboardType == LeaderboadType.Normal)
            {
                // The Game Center variant of each message key is chosen when
                // XboxLiveManager.UseIOSGameCenter is set.
                ShowError(GUI.Local((XboxLiveManager.UseIOSGameCenter ? "LEADERBOARD_NO_NETWORK_GC" : "LEADERBOARD_NO_NETWORK")));
            }
            else
            {
                ShowError(GUI.Local ((XboxLiveManager.UseIOSGameCenter ? "Signin_Cancelled_NoOnline_GC" : "Signin_Cancelled_NoOnline")));
            }
            

            base.OnInboundBegin();
        }

        /// <summary>
        /// Updates the bottom title and icon for the page a slide ended on; does nothing before
        /// data arrives or when the list was empty.
        /// </summary>
        void OnNewPageShown (object _sender, GUIPageSlideEventArgs _args)
        {
            if (m_hasGottenLeaderboards == false)
            {
                return;
            }

            if (m_hasValidLeaderboards == true)
            {
                LeaderboardsPage currentPage = leaderboardPages [_args.Page];
                ILeaderboard currentLeaderboard = currentPage.GetLeaderboard ();
                LeaderboardManager.ID currentLeaderboardId = (LeaderboardManager.ID)currentLeaderboard.Metadata.LeaderboardId;

                //Load in new title/icon/value names
                if ((currentLeaderboardId != LeaderboardManager.ID.ChallengeToday)
                    && (currentLeaderboardId != LeaderboardManager.ID.Challenge))
                {
                    leaderboardTitle.Text = GUI.Local ("Leaderboard_Name_" + ((LeaderboardManager.ID)currentLeaderboardId).ToString ());
                }
                else
                {
                    leaderboardTitle.Text = currentLeaderboard.Metadata.LeaderboardName;
                }

                leaderboardIcon.SetTexture (currentLeaderboardId.GetIcon ());
                leaderboardIcon.AHeight = FrameBottom.AHeight * 0.15f;

                // Re-adds the icon with an offset computed from the new title width, so it stays
                // beside titles of any length.
                FrameBottom.Layout.Add (leaderboardIcon, GUILocation.Bottom, new Vector2 (leaderboardTitle.MeasureString ().x * 0.5f + leaderboardIcon.AWidth, - FrameBottom.AHeight * 0.04f));
            }
        }

        public override void OnOutboundEnd()
        {
            // Only a pending Normal request is cancelled here; a pending challenge fetch is left
            // to its callbacks, which m_canceledRequest silences if the back button was used.
            if (m_hasGottenLeaderboards == false && leaderboardType == LeaderboadType.Normal)
            {
                XboxLiveManager.Get().CancelLeaderboardRequest();
            }

            leaderboardPages = null;
            leaderboards = null;

            screenTitle = null;

            Clear();

        }

        /// <summary>
        /// Pages are kept hidden outside Draw and made visible only around base.Draw, so only the
        /// current page and, mid-slide, its neighbour render, each at its slide offset.
        /// </summary>
        public override void Draw (GUIRenderContext _context)
        {
            //Draw list of leaderboards
            if (leaderboardPages != null
                && m_hasGottenLeaderboards == true
                && m_hasValidLeaderboards == true)
            {
                leaderboardPages[pageControl.Page].Translation = pageControl.PagePosition;
                leaderboardPages[pageControl.Page].Visible = true;

                //Translate current menu scroll items to get the page scrolling to work
                if (pageControl.DrawOtherPage == true)
                {
                    leaderboardPages[pageControl.OtherPage].Visible = true;
                    leaderboardPages[pageControl.OtherPage].Translation = pageControl.OtherPagePosition;
                }

                base.Draw (_context);

                leaderboardPages [pageControl.Page].Visible = false;

                if (pageControl.DrawOtherPage == true)
                {
                    leaderboardPages[pageControl.OtherPage].Visible = false;
                }
            }
            else
            {
                base.Draw (_context);
            }

            
            
        }
        
        
        /// <summary>
        /// Handles fetched data once per visit: the list goes to LeaderboardManager, and then the
        /// type decides the source of the displayed boards (the manager's list for Normal, the raw
        /// list for ChallengeResults, fake data for Test).
        /// </summary>
        private void OnLeaderboardsSuccess (List<ILeaderboard> _leaderboards)
        {
            if (m_canceledRequest == true)
            {
                return;
            }

            if (m_hasGottenLeaderboards == true)
            {
                return;
            }

            m_hasGottenLeaderboards = true;
            
            HideLoading();

            // Runs for every type, including Test, before its list is replaced by CreateTestList.
            LeaderboardManager.Get().InitializeLeaderboards(_leaderboards); 

            //If normal, display all leaderboards
            if (leaderboardType == LeaderboadType.Normal)
            {
                leaderboards = LeaderboardManager.Get().GetLeaderboards();
                m_hasValidLeaderboards = true;

                //newly created cloud accounts currently dont show up in daily/weekly leaderboards
                if ((leaderboards == null)
                    || (leaderboards.Count == 0))
                {
                    // An empty Normal result shows no error message, only zero pages.
                    leaderboards = new List<ILeaderboard>();
                    m_hasValidLeaderboards = false;
                }
                else
                {
                    //Sort the lists to be in the same order as in the IDs for consistency
                    leaderboards.Sort(CompareLeaderboard);
                }   
            }
            else if (leaderboardType == LeaderboadType.ChallengeResults)
            {
                leaderboards = _leaderboards;

                m_hasValidLeaderboards = true;

                //newly created cloud accounts currently dont show up in daily/weekly leaderboards
                if ((leaderboards == null)
                    || (leaderboards.Count == 0))
                {
                    leaderboards = new List<ILeaderboard>();
                    m_hasValidLeaderboards = false;

                    ShowError (GUI.Local ("LEADERBOARD_NONE"));
                }
            }
            else
            {
                CreateTestList ();
                m_hasValidLeaderboards = true;
                
            }
            
            // Paging arrows only appear with two or more boards; otherwise the screen title moves
            // to the centre of the top frame.
            if (leaderboards.Count > 1)
            {
                AddPagingArrows(false);
            }
            else
            {
                screenTitle.Detach();
                FrameTop.Layout.Add (screenTitle, GUILocation.Centre);
            }
            
            // Can be zero; the direct OnNewPageShown call below is then safe because
            // m_hasValidLeaderboards is false.
            NumPages = leaderboards.Count;

            LeaderboardsPage[] _leaderboardPages = new LeaderboardsPage[NumPages];

            // Each page is the bottom frame's width minus 45% of its height wide and 75% of its
            // height tall.
            Vector2 itemBounds = new Vector2(FrameBottom.AWidth - FrameBottom.AHeight * 0.45f, FrameBottom.AHeight * 0.75f);

            for (int i = 0; i < NumPages; i++)
            {
                _leaderboardPages[i] = new LeaderboardsPage(itemBounds,leaderboards[i]);

                FrameBottom.Layout.Add (_leaderboardPages[i], GUILocation.Top);
                _leaderboardPages[i].Visible = false;
            }

            leaderboardPages = _leaderboardPages;

            pageControl.Reset(NumPages,0);
            // Subscribed once per visit, since m_hasGottenLeaderboards stops this method from
            // running again.
            pageControl.SlideEndEvent+=OnNewPageShown;

            // Called directly for page 0 so the title and icon appear before any slide happens.
            OnNewPageShown(pageControl,new GUIPageSlideEventArgs(0,0, null));

        }

        /// <summary>
        /// IDs are unsigned, so the subtraction wraps when left is smaller, but the int cast
        /// restores the sign for small differences: 2 minus 5 wraps to 4294967293, which casts to
        /// -3.
        /// </summary>
        int CompareLeaderboard (ILeaderboard left, ILeaderboard right)
        {
            return (int)(left.Metadata.LeaderboardId - right.Metadata.LeaderboardId);
        }

        /// <summary>
        /// Ignored after a cancel or a success; otherwise replaces the loading indicator with a
        /// failure message.
        /// </summary>
        private void OnLeaderboardsFailed () 
        {
            if (m_canceledRequest == true)
            {
                return;
            }

            if (m_hasGottenLeaderboards == true)
            {
                return;
            }

            m_hasGottenLeaderboards = false;
            HideLoading();
            ShowError(GUI.Local ("GUI_XBOX_LIVE_LEADERBOARD_FAILED"));
        }
        
        
        private void ShowLoading()
        {
            m_errorContainer.Layout.Add (m_loading, GUILocation.Centre);
        }
        
        /// <summary>
        /// Clearing the container also removes any error text it holds.
        /// </summary>
        private void HideLoading()
        {
            m_loading.Detach();
            m_errorContainer.Clear();
        }

	    /// <summary>
	    /// Detaches any earlier message first, so at most one error text is shown; the scrolling
	    /// box is given the container, presumably for its size.
	    /// </summary>
	    private void ShowError (string _message)
	    {
            if (m_errorText != null)
            {
                m_errorText.Detach();
            }
                                                            
            m_errorText = new GUIScrollingTextBox (m_errorContainer, new GUIText (GUIFonts.Type.Medium, _message));
    
            m_errorContainer.Layout.Add (m_errorText, GUILocation.Centre);
	    }
	    
	    /// <summary>
	    /// Needs an earlier ShowError, because m_errorText is used without a null check.
	    /// </summary>
	    private void HideError ()
	    {
            m_errorText.Detach();
            m_errorText = null;
            
            m_errorContainer.Clear();
    	}
	    
    }

    
    /// <summary>
    /// Maps leaderboard IDs to icon textures; IDs without a case, such as ChallengeToday, get null.
    /// </summary>
    static class LeaderboardExtensions
    {
        internal static UnityEngine.Texture2D GetIcon (this LeaderboardManager.ID leaderboardId)
        {
            switch (leaderboardId)
            {
            case LeaderboardManager.ID.XP:
                return ResTexture2D.Get ("GUI_XP");
            
            case LeaderboardManager.ID.Challenge:
                return ResTexture2D.Get("GUI_icon_star");
                
            case LeaderboardManager.ID.Skipping:
                return ResTexture2D.Get ("GUI_Skipping_Basic");
                
            case LeaderboardManager.ID.Disc:
                return ResTexture2D.Get ("GUI_FlyingDisc_StandardDiscOriginal");
                
            case LeaderboardManager.ID.LargeBall:
                return ResTexture2D.Get ("GUI_LargeBall_Volley");
                
            case LeaderboardManager.ID.Agility:
                return ResTexture2D.Get ("GUI_AgilityCourse_Canira");
                
            case LeaderboardManager.ID.SmallBall:
                return ResTexture2D.Get ("GUI_SmallBall_BaseballWhite");

            default:
                return null;
            }
        }
        
        /// <summary>
        /// Lets callers get the icon from a leaderboard by casting its metadata ID to
        /// LeaderboardManager.ID.
        /// </summary>
        internal static UnityEngine.Texture2D GetIcon (this XboxLiveWrapper.ILeaderboard leaderboard)
        {
            return GetIcon ((LeaderboardManager.ID)leaderboard.Metadata.LeaderboardId);
        }
    }
}
