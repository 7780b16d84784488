/*
 * Provides achievement icon lookup by id, along with the achievements screen. On entry the screen
 * either shows a loading indicator and requests the signed-in user's achievements, or shows an
 * offline message. A success callback passes the list through the achievement manager, splits it
 * into pages of five and adds them, hidden, to the bottom frame. Draw reveals only the current
 * page and, while sliding, the other page, for the duration of the base draw. Pressing back sets a
 * cancel flag so that late callbacks are dropped.
 */
using System;
using System.Collections.Generic;
using Rendering;
using UnityEngine;
using GUIEngine;
using XboxLiveWrapper;

public static class AchievementsExtensions
{
    public static UnityEngine.Texture2D GetIcon(this IAchievement achievement)
    {
        // Casts the raw id to the shared achievement enum to pick the icon name.
        string iconName = GetIconName((GameCodeShared.AchievementID)achievement.Id);
        return ResTexture2D.Get(iconName);

    }

    /// <summary>
    /// Ids without a case return string.Empty.
    /// </summary>
    public static string GetIconName(this GameCodeShared.AchievementID id)
    {
        string iconName = string.Empty;
        switch (id)
        {
            case GameCodeShared.AchievementID.LotsOfPets:
                iconName = "GUI_LotsOfPets";
                break;
            case GameCodeShared.AchievementID.HappyPuppy:
                iconName = "GUI_HappyPuppy";
                break;
            case GameCodeShared.AchievementID.GoingForGold:
                iconName = "GUI_GoingForGold";
                break;
            case GameCodeShared.AchievementID.DogsLife:
                iconName = "GUI_DogsLife";
                break;
            case GameCodeShared.AchievementID.PussyfootingAround:
                iconName = "GUI_PussyfootingAround";
                break;
            case GameCodeShared.AchievementID.BearWithMe:
                iconName = "GUI_BearWithMe";
                break;
            case GameCodeShared.AchievementID.AllKindsOfFun:
                iconName = "GUI_AllKindsOfFun";
                break;
            case GameCodeShared.AchievementID.ReigningCatsAndDogs:
                iconName = "GUI_ReigningCatsAndDogs";
                break;
            case GameCodeShared.AchievementID.HuntingSuccess:
                iconName = "GUI_HuntingSuccess";
                break;
            case GameCodeShared.AchievementID.ImpeccablePedigree:
                iconName = "GUI_ImpeccablePedigree";
                break;
            default:
                break;
        }
        return iconName;
    }
}

namespace FrontEnd
{
    public class AchievementsScreen : PagingScreen
    {
        AchievementsPage[]      achievementPages;
        List<IAchievement>      achievements;

        /// <summary>
        /// Set once a success reply is accepted; together with m_canceledRequest, it makes both
        /// callbacks ignore any later reply.
        /// </summary>
        private bool        m_hasGottenAchievements;
        private bool        m_canceledRequest;
        private LoadButton  m_loading;
        private GUIContainer m_errorContainer;
        private GUIScrollingTextBox m_errorText;

        public AchievementsScreen() : base("Achievements Screen")
        {
        }

        public override void Init()
        {
            GameCodeShared.GameController.ResManager.LoadGroup("GUIMain");

            base.Init();
        }

        public override void OnInboundBegin()
        {
            ShowSlideArrows = false;
            // create the error dialog container
            float fromHeight = 1.7066667f;
            // The error area is 60% of the screen height tall, and its width keeps a fixed
            // width-to-height ratio.
            float height = GUI.Bounds.Height * 0.6f;
            float width = height * fromHeight;
            m_errorContainer = new GUIContainer(new GUIRectangle(0, 0, width, height));
            Root.Layout.Add(m_errorContainer, GUILocation.Centre);
            
            m_loading = new LoadButton();

            GUIText title = new GUIText(GUIFonts.VeryLarge, GUI.Local("GUI_ACHIEVEMENTS"));
            title.Colour = GUIColour.YellowGreen;
            FrameTop.Layout.Add( title, GUILocation.Top );

            Root.Background = new GUIImage(ResTexture2D.Get("GUI_bg_backing_blue"));

            BackButton = new GUIButtonToUnshowScreen();
            BackButton.Name = "ConfirmationDialogOKButton";
            // Only marks the request as cancelled, so a reply arriving after back is pressed
            // changes nothing.
            BackButton.ButtonReleased += (object _sender, GUIButton.ButtonEventArgs _args) =>
            {
                m_canceledRequest = true;
            };

            FrameTop.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset*GUI.Bounds.Width,0));

            // Starts with one page; the success callback resets the count.
            NumPages = 1;
            pageControl.Reset(NumPages, 0);

            m_hasGottenAchievements = false;
            m_canceledRequest = false;

            // The request is made only when online and signed in. Otherwise the error text
            // explains why, with the message key chosen by UseIOSGameCenter.
            if (Networking.Online.IsOnline && SocialNetworking.XboxLiveManager.Get().IsSignedIn())
            {

                ShowLoading();

                IUser player = SocialNetworking.XboxLiveManager.Get().GetUser();
                player.GetAchievements(OnAchievementsSuccess, OnAchievementsFailed);
            }
            else 
            {
                ShowError(GUI.Local((SocialNetworking.XboxLiveManager.UseIOSGameCenter) ? "Signin_Cancelled_NoOnline_GC" : "Signin_Cancelled_NoOnline"));
            }

            base.OnInboundBegin();
        }

        public override void OnOutboundEnd()
        {
            achievementPages = null;
            achievements = null;
            Clear();
        }

        public override void Draw(GUIRenderContext _context)
        {
            // Until pages exist, only the base screen is drawn.
            if ((achievementPages == null) || !m_hasGottenAchievements)
            {
                base.Draw(_context);
                return;
            }

            // Pages stay hidden outside this method. The current page, and the other page during a
            // slide, are shown at their paging offsets just for the base draw and then hidden
            // again.
            achievementPages[pageControl.Page].Translation = pageControl.PagePosition;
            achievementPages[pageControl.Page].Visible = true;

            if (pageControl.DrawOtherPage)
            {   
                achievementPages[pageControl.OtherPage].Visible = true;
                achievementPages[pageControl.OtherPage].Translation = pageControl.OtherPagePosition;
            }

            base.Draw(_context);

            achievementPages[pageControl.Page].Visible = false;

            if (pageControl.DrawOtherPage)
            {   
                achievementPages[pageControl.OtherPage].Visible = false;
            }
        }

        private void OnAchievementsSuccess(List<IAchievement> _achievements)
        {
            if(m_canceledRequest || m_hasGottenAchievements)
            {
                return;
            }

            m_hasGottenAchievements = true;
            HideLoading();

            GameCodeShared.AchievementManager.Get().InitializeAchievements(_achievements);
            // Uses the manager's list after initialising it with the reply, not the reply itself;
            // a null result becomes an empty list.
            achievements = GameCodeShared.AchievementManager.Get().GetAchievements();

            if (achievements == null)
            {
                achievements = new List<IAchievement>();   
            }
            if (achievements.Count > 1)
            {  
                AddPagingArrows(false);
            }

            // The page count is one more than (count - 1) / 5, e.g. 12 achievements give 3 pages
            // and an empty list gives 1 empty page.
            NumPages = (int)((achievements.Count - 1) / AchievementsPage.ACHIEVEMENTS_PER_PAGE) + 1;
            achievementPages = new AchievementsPage[NumPages];
                        
            Vector2 padding = new Vector2(FrameBottom.AHeight * 0.45f, 0);
            for (int i = 0; i < NumPages;++i)
            {
                // Each page takes up to five items starting at i*5, e.g. the third page of 12 gets
                // items 10 and 11. Pages are narrowed by 45% of the bottom frame height.
                achievementPages[i] = new AchievementsPage(FrameBottom.ASize - padding, achievements.GetRange((int)(i*AchievementsPage.ACHIEVEMENTS_PER_PAGE), (int)System.Math.Min(AchievementsPage.ACHIEVEMENTS_PER_PAGE, achievements.Count - i * AchievementsPage.ACHIEVEMENTS_PER_PAGE)));
                FrameBottom.Layout.Add(achievementPages[i], GUILocation.Centre);
                achievementPages[i].Visible = false;
            }

            // Resets paging to the new page count, starting at page 0.
            pageControl.Reset(NumPages, 0);
        }

        private void OnAchievementsFailed()
        {
            if(m_canceledRequest || m_hasGottenAchievements)
            {
                return;
            }
            // A failure leaves the flag false, so a later success reply is still accepted.
            m_hasGottenAchievements = false;
            HideLoading();
            ShowError(GUI.Local("GUI_XBOX_LIVE_ACHIEVEMENT_FAILED"));
        }


        private void ShowLoading()
        {
            m_errorContainer.Layout.Add(m_loading, GUILocation.Centre);
        }

        private void HideLoading()
        {
            m_loading.Detach();
            m_errorContainer.Clear();
        }

        private void ShowError(string _message)
        {
            // If showing an error but there is one currently shown, remove the old one first
            if (m_errorText != null)
            {
                // Detaching the old text box first keeps only one error message shown at a time.
                m_errorText.Detach();
            }

            m_errorText = new GUIScrollingTextBox(m_errorContainer, new GUIText(GUIFonts.Type.Medium, _message));
            m_errorContainer.Layout.Add(m_errorText, GUILocation.Centre);
        }


        private void HideError()
        {
            // An error must be showing, because m_errorText is dereferenced here.
            m_errorText.Detach();
            m_errorText = null;
            m_errorContainer.Clear();
        }
    }
}
