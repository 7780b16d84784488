/*
 * Shows a pageable set of help cards, one per entry in helpdata, with a "how to play" or
 * photo-help heading. Init builds the fixed chrome: the heading, optional paging arrows, the back
 * button and a bottom bar. OnInboundBegin then builds one card page per entry through Populate,
 * opening at the index given by SetDisplayDetail. During a slide, Draw shows only the current page
 * and the neighbouring page at their slide positions, and the slide events switch which page
 * accepts input. OnOutboundEnd resets the start index, current page and back action.
 */
using System;

using UnityEngine;

using Rendering;
using GUIEngine;


namespace FrontEnd
{
    // GUIScreen for HowToPlay Detail

    public class HowToPlayDetail : PagingScreen
    {
        public HowToPlayData helpdata = new HowToPlayData();
        /// <summary>
        /// Width-to-height ratio of each card: a 1000-pixel-high screen gives cards 600 high and
        /// about 1024 wide.
        /// </summary>
        private const float CardAspectRatio = 1.7066667f;

        private GUIPage[] m_pages;

        /// <summary>
        /// -1 means no page has been built yet; SlideBeginEvent indexes m_pages with this, so it
        /// needs Populate to have run first.
        /// </summary>
        private int m_currentPage = -1;
        /// <summary>
        /// Page shown first when the pages are built. After each slide it follows the current page,
        /// but it goes back to 0 when the screen leaves.
        /// </summary>
        private int m_startIndex = 0;
        
        private GUIContainer m_bottomBar;
        /// <summary>
        /// Only read in Init, so it must be set before Init for the back button to use it.
        /// </summary>
        private GUIButton.ButtonEventHandler m_backAction;

        private bool m_photoHelp = false;

        public HowToPlayDetail(string _name) : base(_name)
        {
        }

        public int CurrentPage
        {
            get
            {
                return m_currentPage;
            }
        }

        public GUIButton.ButtonEventHandler BackAction
        {
            set { m_backAction = value; }
        }

        public bool PhotoHelp
        {
            set
            {
                m_photoHelp = value;
            }
        }

        public override void Init()
        {
            base.Init();
            
            Root.Background = new GUIImage(ResTexture2D.Get("GUI_bg_backing_green"));

            ShowSlideInfo = true;
            ShowSlideArrows = false;

            GUIText txt = null;

            if (m_photoHelp)
            {
                txt = new GUIText(GUIFonts.VeryLarge, GUI.Local("GUI_PHOTO_HELP_HEADING"));
            }
            else
            {
                txt = new GUIText(GUIFonts.VeryLarge, GUI.Local("GUI_HOW_TO_PLAY"));
            }

            txt.Colour = GUIColour.YellowGreen;

            // With a single entry there are no paging arrows and the heading sits centred instead
            // of at the top.
            if (helpdata.Count() > 1)
            {
                AddPagingArrows(true);
                FrameTop.Layout.Add(txt, GUILocation.Top);
            }
            else
            {
                FrameTop.Layout.Add(txt, GUILocation.Centre);
            }

            m_currentPage = -1;

            pageControl.SlideBeginEvent += new GUIPageControl.SlideChange(SlideBeginEvent);
            pageControl.SlideEndEvent += new GUIPageControl.SlideChange(SlideEndEvent);

            BackButton = new GUIButtonToUnshowScreen();

            // The extra handler is added after the button's own unshow behaviour is set up, and
            // only if a back action was set before Init.
            if (m_backAction != null)
            {
                BackButton.ButtonReleased += m_backAction;
            }

            FrameTop.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0));

            // Bottom bar is 20% of the screen height; the header image is turned by PI (180
            // degrees) so it faces upward from the bottom edge.
            float barY = GUI.Bounds.Height * 0.2f;
            m_bottomBar = new GUIContainer(new GUIRectangle(0, 0, GUI.Bounds.Width, barY));
            GUIImage image = new GUIImage(ResTexture2D.Get("GUI_header_blue"));
            image.RotationAngle = Mathf.PI;
            image.ASize = new Vector2(GUI.Bounds.Width, barY);

            m_bottomBar.Layout.Add(image, GUILocation.Centre);

            Root.Layout.Add(m_bottomBar, GUILocation.Bottom);

        }


        public override void OnInboundBegin()
        {
            base.OnInboundBegin();

            // Sets the back action on the screen held in GUI.HowToPlayDetailScreen, so that back
            // returns to GUI.HowToPlayScreen.
            GUI.HowToPlayDetailScreen.BackAction = delegate(object _sender, GUIButton.ButtonEventArgs _args)
            {
                GUI.ScreenManager.UnshowScreenTo(GUI.HowToPlayScreen);
            };

            Populate();

        }


        private void Populate()
        {
            NumPages = helpdata.Count();

            m_pages = new GUIPage[NumPages];

            // The page control is reset to the new page count and the start index before any page
            // exists, and Populate reads its Page afterwards.
            pageControl.Reset(NumPages, m_startIndex);

            float pageY = GUI.Bounds.Height * 0.6f;
            float pageX = pageY * CardAspectRatio;

            for (int i = 0; i < NumPages; i++)
            {
                m_pages[i] = new GUIPage();
                m_pages[i].ASize = new Vector2(pageX, pageY);
                // Pages start hidden and are made visible only for the length of Draw.
                m_pages[i].Visible = false;
                Root.Layout.Add(m_pages[i], GUILocation.Centre);

                GUIContainer cardArea = new GUIContainer();
                cardArea.RSize = new Vector2(0.95f, 0.92f);
				
                GUIImage cardBacking = new GUIImage(ResTexture2D.Get("GUI_large_card_backing"));
                cardBacking.RSize = Vector2.one;

                m_pages[i].Layout.Add(cardBacking, GUILocation.Centre);
                m_pages[i].Layout.Add(cardArea, GUILocation.Centre);

                // Sizes come from the card area: for a 100x80 area the header is 100x16, the icon
                // is a 30x30 square and the description is 52 wide by 80-(16+8)=56 high.
                GUIContainer Header_container = new GUIContainer(new GUIRectangle(0.0f, 0.0f, cardArea.Size.x, cardArea.Size.y * 0.2f));
				GUIContainer Icon_container = new GUIContainer(new GUIRectangle(0.0f, 0.0f, cardArea.Size.x * 0.3f, cardArea.Size.x * 0.3f));
                GUIContainer Description_container = new GUIContainer(new GUIRectangle(0, 0, cardArea.Size.x * 0.52f, cardArea.Size.y - (Header_container.Size.y + (cardArea.Size.y * 0.1f))));

                // The description is inset from the bottom-right corner by a quarter of the header
                // height.
                cardArea.Layout.Add(Description_container, GUILocation.BottomRight, new Vector2(-Header_container.Size.y * 0.25f, -Header_container.Size.y * 0.25f));

                DetailScreenData data = helpdata.GetData(i);
                
                ConstructDescriptionArea(ref Description_container, data);

                // Places the icon centre at 25% of the card width and half its height, moved down
                // by half the header height so it clears the header.
                cardArea.Layout.Add(Icon_container, GUILocation.TopLeft, new Vector2((cardArea.Size.x * 0.25f) - (Icon_container.Size.x * 0.5f), (cardArea.Size.y * 0.5f) - (Icon_container.Size.y * 0.5f) + (Header_container.Size.y * 0.5f)));
                ConstructIconArea(ref Icon_container, data);

                cardArea.Layout.Add(Header_container, GUILocation.Top);
                ConstructHeaderArea(ref Header_container, data);
            }

            m_currentPage = pageControl.Page;
        }

		private void ConstructIconArea(ref GUIContainer o_container, DetailScreenData _item)
        {
            GUIImage icon = new GUIImage(ResTexture2D.Get(_item.icon));

            // Scales the icon to fit the square container.
            icon.AFit(o_container.Size.x, o_container.Size.y, 1.0f);

            o_container.Layout.Add(icon, GUILocation.Centre);
        }

		private void ConstructHeaderArea(ref GUIContainer o_container, DetailScreenData _item)
		{
			o_container.Layout.Add(new GUIText(GUIFonts.Medium, GUI.Local(_item.heading)), GUILocation.Centre);


		}


		private void ConstructDescriptionArea(ref GUIContainer o_container, DetailScreenData _item)
		{
			GUIText text = new GUIText(GUIFonts.Small, GUI.Local(_item.detail));

			// The scrolling box takes the container's size, so long descriptions scroll instead of
			// overflowing the card.
			GUIScrollingTextBox obj = new GUIScrollingTextBox(o_container, text, null, null, true, GUIScrollingTextBox.Alignment.Centred);

			obj.ShowBackground();
			obj.Interactive = true;
			o_container.Layout.Add(obj, GUILocation.Top);
			
		}

		public override void OnOutboundEnd()
		{
			// Clears the start index, current page and back action so the next showing opens at
			// the first card unless SetDisplayDetail is called again.
			m_startIndex = 0;
			m_currentPage = -1;
			m_backAction = null;
			this.Clear();
			base.OnOutboundEnd();
		}

		/// <summary>
		/// Has effect only if called before OnInboundBegin, since Populate reads the index there.
		/// </summary>
		public void SetDisplayDetail(int _startIndex)
		{
			m_startIndex = _startIndex;
		}


		public override void Draw(GUIRenderContext _context)
        {
            // Moves the current page to its slide position and shows it just for this draw.
            m_pages[pageControl.Page].Translation = pageControl.PagePosition;
            m_pages[pageControl.Page].Visible = true;

            if (pageControl.DrawOtherPage)
            {
                m_pages[pageControl.OtherPage].Visible = true;
                m_pages[pageControl.OtherPage].Translation = pageControl.OtherPagePosition;
            }

            base.Draw(_context);

            // Hides the pages again after drawing, so the next frame shows only the pages the page
            // control names then.
            m_pages[pageControl.Page].Visible = false;

            if (pageControl.DrawOtherPage)
            {
                m_pages[pageControl.OtherPage].Visible = false;
            }
        }


        public void SlideBeginEvent(object _sender, GUIPageSlideEventArgs _args)
        {
            // The page being left stops taking input while it slides.
            m_pages[m_currentPage].Interactive = false;
        }

        public void SlideEndEvent(object _sender, GUIPageSlideEventArgs _args)
        {
            // Records the page that has arrived and makes it interactive.
            m_currentPage = pageControl.Page;
            m_startIndex = m_currentPage;
            m_pages[m_currentPage].Interactive = true;

        }
    }
}
