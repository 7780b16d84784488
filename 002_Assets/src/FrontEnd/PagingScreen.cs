/*
 * Base screen for horizontally paged content. Init builds a ring page control over the whole GUI
 * and splits the screen into a top bar (20% of the height) and a bottom frame. It also puts a
 * swipe hint, text flanked by two arrow images, in the top bar. Input is captured and passed to
 * the page control first. Update fades the hints by page count and position and then advances the
 * page control. Subclasses set NumPages and call SetPage to reset the control. AddPagingArrows
 * adds tappable arrows that step pages.
 */
using UnityEngine;
using GUIEngine;
using Rendering;

namespace FrontEnd
{
	public class PagingScreen : FrontEndScreen
	{
		/// <summary>
		/// Init resets NumPages to zero. SetPage, Update and both arrow handlers read it, so it
		/// must be set before SetPage.
		/// </summary>
		public int NumPages = 0;
		
		public GUIContainer FrameTop, FrameBottom;
		public GUIText SwipeInfoText; private GUIContainer SwipeInfo;
		private GUIImage SwipeInfoLeft, SwipeInfoRight;
		
		internal GUIPageControl pageControl;
		protected GUIRectangle bottomBounds;

		public bool ShowSlideInfo = true;
		public bool ShowSlideArrows = true;

		// these will be buttons that only work if we're not swiping
		protected GUIButton rightArrow;
		private class SlideButtonFader : GUIFadeInOutEffect
		{
		    public SlideButtonFader() : base()
		    {
		        SetTransitionDurations(0.3f, 0.1f);
				State = GUIEffectState.Shown;	// note that this overrides the effect class's characteristics that your gui element will start hidden
		    }
		}		
		protected GUIButton leftArrow;
		
		/// <summary>
		/// Reset forces the owner's alpha to 0 before the base reset. Each inbound transition
		/// therefore restarts the hints fully transparent, and they fade in when Update calls Show.
		/// </summary>
		protected class InfoFader : GUIFadeInOutEffect
		{
		    public InfoFader() : base()
		    {
		        SetTransitionDurations(0.2f, 0.2f);
		    }
			public override void Reset()
			{
				if(Owner != null) Owner.Alpha = 0f;
				base.Reset();
			}
		}


		public PagingScreen(string _name) : base(_name) { }		
		public PagingScreen(System.UIntPtr dummy) : base(dummy) { }
		public override void Init()
		{
			WantsNullInputs = true;
			NumPages = 0;
			
			// The page control covers the full GUI bounds, so a swipe anywhere on the screen
			// drives paging.
			pageControl = new GUIPageControl(GUIPageControlType.HorizontalRing, GUI.Bounds, this);
			
			pageControl.SlideBeginEvent += new GUIPageControl.SlideChange(SlideBeginEvent);
			pageControl.SlideEndEvent += new GUIPageControl.SlideChange(SlideEndEvent);
			pageControl.InputReleaseEvent += new GUIPageControl.InputChange(InputReleaseEvent);
			
			float topBarHeight = GUI.Bounds.Height * 0.2f;
			// On a 1000-high screen the top bar is 200 high, and the bottom frame starts at y 200
			// with a height of 800.
			bottomBounds = new GUIRectangle(0, topBarHeight, GUI.Bounds.Width, GUI.Bounds.Height - topBarHeight);
			
			FrameTop = 		new GUIContainer(new GUIRectangle(0, 0, GUI.Bounds.Width, topBarHeight));
			FrameTop.TextPadding = new Vector2(16, 8);
			
			FrameBottom = 	new GUIContainer(bottomBounds);
			
			Root.Layout.Add(FrameTop, GUILocation.Top);
			Root.Layout.Add(FrameBottom, GUILocation.Bottom);
			
			FrameTop.Background = new GUIImage(ResTexture2D.Get("GUI_header_blue"));
			
			Vector2 swipeInfoTextSml = GUIFontTypeExtensions.MeasureString(GUIFonts.Medium, GUI.Local("GUI_Swipe_For_More"));
			// Medium is kept only if the text fits in 90% of the width left after two standard
			// buttons and a border. For example, 0.9*(1000 - 200 - 50) = 675 when the button is
			// 100 wide and the border fraction is 0.05. Otherwise Small is used.
			if (swipeInfoTextSml.x < 0.9f * (GUI.Bounds.Width - 2 * StandardButton.DefaultSize.x - (GUIDefaultStyle.BorderXOffset*GUI.Bounds.Width)))	
			{
				SwipeInfoText = new GUIText(GUIFonts.Medium,GUI.Local("GUI_Swipe_For_More"));
			}
			else
			{
				SwipeInfoText = new GUIText(GUIFonts.Small,GUI.Local("GUI_Swipe_For_More"));
			}
			SwipeInfoText.Colour = GUIColour.White;
			SwipeInfoText.AddEffect(new InfoFader());
			
			GUIImage baseArrowImg = new GUIImage(ResTexture2D.Get("GUI_button_arrow_small"));
			baseArrowImg.RotationAngle = Mathf.PI;
			// The hint arrows are square, each 30% of the top bar height.
			Vector2 arrowImgSize = new Vector2(FrameTop.Size.y * 0.3f,FrameTop.Size.y * 0.3f); // can't AHeight here.
			
			SwipeInfoLeft = baseArrowImg;			
			SwipeInfoLeft.ASize = arrowImgSize;			
			SwipeInfoLeft.AddEffect(new InfoFader());
			
			SwipeInfoRight = new GUIImage(SwipeInfoLeft);
			SwipeInfoRight.ASize = arrowImgSize;
			SwipeInfoRight.AddEffect(new InfoFader());
			
			SwipeInfo = new GUIContainer();
			
			GUIContainer slideContainerLeft = new GUIContainer();
			// The containers are 1.25 times the arrow width, and each arrow is pinned to the outer
			// side of its container, which leaves a gap next to the text.
			slideContainerLeft.ASize = new Vector2(arrowImgSize.x * 1.25f, arrowImgSize.y);
			slideContainerLeft.Layout.Add(SwipeInfoLeft, GUILocation.CentreLeft);
			
			GUIContainer slideContainerRight= new GUIContainer();
			slideContainerRight.ASize = new Vector2(arrowImgSize.x * 1.25f, arrowImgSize.y);
			slideContainerRight.Layout.Add(SwipeInfoRight, GUILocation.CentreRight);
						

			SwipeInfo.Layout.Begin();
				SwipeInfo.Layout.Add(slideContainerLeft, GUILocation.CentreLeft);
				SwipeInfo.Layout.Add(SwipeInfoText, GUILocation.Centre);
				SwipeInfo.Layout.Add(slideContainerRight, GUILocation.CentreRight);
			SwipeInfo.Layout.End();

			// The hint row is anchored at the bottom of the top bar and raised by 20% of the bar's
			// height.
			FrameTop.Layout.Add(SwipeInfo, GUILocation.Bottom, new Vector2(0, -FrameTop.Size.y * 0.2f));
			
			// The base Init runs only after every element has been created and laid out.
			base.Init();
		}

		public void AddPagingArrows(bool hasBottomBar)
		{
			// Arrow size comes from the bottom frame height, or 60% of the screen height when
			// there is a bottom bar. The button is 30% by 25% of that size.
			float arrowSize = FrameBottom.AHeight;
			if (hasBottomBar) arrowSize = 0.6f * GUI.Bounds.Height;
			
			GUIImage arrowImg = new GUIImage(ResTexture2D.Get("GUI_icon_arrow_large"));
			
			Vector2 arrowImgSize = new Vector2(arrowSize * 0.3f, arrowSize * 0.25f);
			
			leftArrow = new GUIButton();
			leftArrow.Background = new GUIImage(arrowImg);
			leftArrow.ASize = arrowImgSize;
			// The left button reuses the same texture, mirrored horizontally by a -1 x scale.
			leftArrow.Background.Scale = new Vector2(-1.0f, 1);
			
			rightArrow = new GUIButton();
			rightArrow.Background = new GUIImage(arrowImg);
			rightArrow.ASize = arrowImgSize;
		
			leftArrow.ButtonReleased += new GUIButton.ButtonEventHandler(LeftButtonReleasedHandler);
			rightArrow.ButtonReleased += new GUIButton.ButtonEventHandler(RightButtonReleasedHandler);
			
			leftArrow.Alpha = 0.75f;
			rightArrow.Alpha = 0.75f;
			
			leftArrow.LayerBias = GUILayer.OverlayImage;
			rightArrow.LayerBias = GUILayer.OverlayImage;
			
			GUIBasicEffect leftArrowFloat1 = new GUIBasicEffect();
			leftArrowFloat1.SetDurations(0.5f, GUIEffect.Forever, 0.5f);
			leftArrowFloat1.SetCycleTime(2f);
			// The keys rest, rest, shift the arrow by 10% of the image width outward (negative for
			// left, positive for right), then rest again. They repeat every 2 seconds for as long
			// as the effect is shown.
			leftArrowFloat1.SetKeyTranslations(new Vector2[]{Vector2.zero, Vector2.zero, new Vector2(arrowImg.Size.x * -0.1f,0), Vector2.zero});
		
			GUIBasicEffect rightArrowFloat1 = new GUIBasicEffect();
			rightArrowFloat1.SetDurations(0.5f, GUIEffect.Forever, 0.5f);
			rightArrowFloat1.SetCycleTime(2f);
			rightArrowFloat1.SetKeyTranslations(new Vector2[]{Vector2.zero, Vector2.zero, new Vector2(arrowImg.Size.x * 0.1f,0), Vector2.zero});
		
			leftArrow.AddEffect(leftArrowFloat1);
			rightArrow.AddEffect(rightArrowFloat1);			
			Root.Layout.Add(leftArrow, GUILocation.CentreLeft);
			Root.Layout.Add(rightArrow, GUILocation.CentreRight);
			leftArrowFloat1.Show();
			rightArrowFloat1.Show();
		}
		public void SetPage(int _page)
		{
			// Rebuilds the page control for the current NumPages with _page selected.
			pageControl.Reset(NumPages, _page);
		}

		// Passes certain inputs on to our pages, doesn't process gui element input					
		public override void HandleInput(GUIInputContext _context)
		{						
			// All touches are captured so that elements underneath don't receive them, and the
			// page control sees the input before the base handler does.
			_context.CaptureAllTouches();
			
			pageControl.HandleInput(_context);
			base.HandleInput(_context);
		}
		
		public override void OnInboundBegin()
		{
			// Effects[0] on each element is the InfoFader added in Init, so these resets hide the
			// hints before the screen comes in.
			SwipeInfoText.Effects[0].Reset();
			SwipeInfoLeft.Effects[0].Reset();
			SwipeInfoRight.Effects[0].Reset();
			base.OnInboundBegin();
		}
		public override void OnOutboundEnd()
		{
			// Restores ShowSlideArrows on leaving, so a subclass that cleared it gets the hint
			// arrows back on the next visit.
			ShowSlideArrows = true;
			base.OnOutboundEnd();
		}
				
		public override void Update(GUIUpdateContext _context)
		{
			if(NumPages > 1 && ShowSlideInfo)
			{				
				SwipeInfoText.Effects[0].Show();

				if (ShowSlideArrows)
				{
					// With 3 pages on a non-ring control at page 0, the left hint shows and the
					// right hint stays hidden. At page 2 it is the reverse.
					SwipeInfoLeft.Effects[0].Show(pageControl.RingOfPages || pageControl.Page < NumPages - 1);
					SwipeInfoRight.Effects[0].Show(pageControl.RingOfPages || pageControl.Page > 0);

				}
			}
			else
			{				
				// With one page or hints turned off, the elements are hidden directly through
				// Visible rather than faded.
				SwipeInfoText.Visible = false;
				SwipeInfoLeft.Visible = false;
				SwipeInfoRight.Visible = false;
			}
			
			pageControl.Update(_context);
			
			base.Update(_context);
		}
		public void InputReleaseEvent(object sender, GUIPageInputEventArgs args)
		{
			// do nothing here, but if you want a respondable event in child classes like to sort it into page inputs, implement
		}
		public void SlideBeginEvent(object sender, GUIPageSlideEventArgs args)
		{
			GUI.PlayOneShot(GUISounds.Swipe);
		}
		public void SlideEndEvent(object sender, GUIPageSlideEventArgs args)
		{
		}
		public void LeftButtonReleasedHandler(object _sender, GUIButton.ButtonEventArgs _args)
		{
			// On a ring, sliding needs more than one page; otherwise the current page must be past
			// the first. A single-page ring therefore ignores the tap.
			if ((pageControl.RingOfPages && NumPages > 1) || (pageControl.Page > 0))
				pageControl.SlideToPreviousPage();
		}
		public void RightButtonReleasedHandler(object _sender, GUIButton.ButtonEventArgs _args)
		{
			// Mirrors the left handler: on a non-ring control, a tap on the last page (NumPages-1)
			// does nothing.
			if ((pageControl.RingOfPages && NumPages > 1) || (pageControl.Page < NumPages-1))
				pageControl.SlideToNextPage();
		}
	}
}
