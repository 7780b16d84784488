using System;

namespace GUIEngine
{
    /// <summary>
    /// GUIPage is a container derived from GUIContainer that holds the content of a
    /// single page.
    /// </summary>
    public class GUIPage : GUIContainer
    {
        public GUIPage() : base() {}
        public GUIPage(GUIRectangle _bounds) : base(_bounds){}
    }

    /// <summary>
    /// Event arguments class for PageController events.
    /// </summary>
    public class GUIPageInputEventArgs
    {
        public int Page;
        public GUIInputContext InputContext;  // Note input events are in local space
        public Object UserObject;

        internal GUIPageInputEventArgs(int page, GUIInputContext inputContext, Object userObject)
        {
            this.Page = page;
            this.InputContext = inputContext;
            this.UserObject = userObject;
        }
    };

    public class GUIPageSlideEventArgs
    {
        public int Page;
        public int Direction;  // Next or previous page
        public Object UserObject;

        internal GUIPageSlideEventArgs(int page, int direction, Object userObject)
        {
            this.Page = page;
            this.Direction = direction;
            this.UserObject = userObject;
        }
    };


    public class GUIPageControl
    {
        public enum InputState { Nothing, Press, Slide };

        public GUIRectangle SlideTriggerBounds;

        public bool SlidingTouch;

        /// <summary>The position of the current page, relative to origin.</summary>
        public UnityEngine.Vector2 PagePosition;

        /// <summary>The position of the other visible page, relative to origin, if any.</summary>
        public UnityEngine.Vector2 OtherPagePosition;

        /// <summary>Current input state.</summary>
        public InputState State;

        /// <summary>Whether the pages wrap around in a ring.</summary>
        public bool RingOfPages;

        /// <summary>Whether the pages slide horizontally (otherwise vertically).</summary>
        public bool HorizontalSlide = false;

        /// <summary>Callback object reference for event-handler use.</summary>
        private Object UserObject;

        /// <summary>
        /// The origin of the slideable area - the supplied boundary box for page content
        /// </summary>
        private UnityEngine.Vector2 Origin;

        /// <summary>
        /// The extent of a page along the sliding direction.
        /// </summary>
        private float Wrap;

        /// <summary>
        /// Record of the total drag displacement.
        /// </summary>
        private float DragP;

        /// <summary>
        /// Within boundaries page control velocity.
        /// </summary>
        private float DragV;

        /// <summary>
        /// How much the dragging or sliding event triggers amongst the axial
        /// coordinate.
        /// </summary>
        private float DeltaP;

        /// <summary>
        /// Record of exactly how far into current page we are.
        /// </summary>
        private float PageP;

        /// <summary>
        /// The distance the pages must be dragged from the midpoint for dragging one way
        /// to switch page 
        /// </summary>
        private float dragThreshold;

        /// <summary>The distance the pages must have slid on dragging both ways
        /// to snap to the next page.</summary>
        private float snapThreshold;

        /// <summary>Low-pass filter on velocity to smooth bumps.</summary>
        private float vfilter;

        /// <summary>Initial display-scrolling velocity.</summary>
        private float slideV;

        /// <summary>Velocity threshold below which we decide to move towards the
        /// nearest page instead of drifting in one direction (not of a flick).</summary>
        private float driftV;

        /// <summary>
        /// Largest touch movement per update that is accepted as a drag; larger jumps are ignored.
        /// </summary>
        private float fusedP;

        /// <summary>
        /// Previous touched position
        /// </summary>
        private UnityEngine.Vector2 prevTouchPos;

        private float prevDeltaP;

        /// <summary>
        /// Slide disabled
        /// </summary>
        private bool slideDisabled;

        /// <summary>Input and slide notifications.</summary>
        public delegate void InputChange(object sender, GUIPageInputEventArgs args);
        public event InputChange InputPressEvent;
        public event InputChange InputHoldEvent;
        public event InputChange InputReleaseEvent;
        public delegate void SlideChange(object sender, GUIPageSlideEventArgs args);
        public event SlideChange SlideBeginEvent;
        public event SlideChange SlideEndEvent;

        /// <summary>The distance, as a fraction of the page size, the pages must be dragged
        /// from the midpoint for dragging one way to switch page.</summary>
        public float DragThreshold {get {return dragThreshold / Wrap;} set {dragThreshold = value * Wrap;}}
        /// <summary>The distance the pages must have slid on dragging both ways
        /// to snap to the next page.</summary>
        public float SnapThreshold {get {return snapThreshold / Wrap;} set {snapThreshold = value * Wrap;}}
        /// <summary>Initial display-scrolling velocity.</summary>
        public float SlideV {get {return slideV / Wrap;} set {slideV = value * Wrap;}}
        /// <summary>Velocity threshold below which we decide to move towards the
        /// nearest page instead of drifting in one direction (not of a flick).</summary>
        public float DriftV {get {return driftV / Wrap;} set {driftV = value * Wrap;}}
        /// <summary>Low-pass filter on velocity to smooth bumps.</summary>
        public float Vfilter {get {return vfilter;} set {vfilter = UnityEngine.Mathf.Clamp(value, 0f, 1f);}}

        /// <summary>Number of pages.</summary>
        public int NumPages { get; private set; }

        /// <summary>Index of the current page.</summary>
        public int Page { get; private set; }

        /// <summary>Whether or not other page is to be drawn right now.</summary>
        public bool DrawOtherPage {get {return Slidable && (PageP != 0f);}}

        /// <summary>Index number of the other visible page.</summary>
        public int OtherPage
        {
            get
            {
                if (!DrawOtherPage) return Page;
                return (PageP < 0f) ?
                    ((Page + 1 == NumPages) ? 0 : Page + 1) :
                        ((Page == 0) ? NumPages - 1 : Page - 1);
             }
        }

        public int InputHoldThreshold { get; set; }

        /// <summary>Whether or not a sliding animation is currently in process and
        /// not yet settled on a page.</summary>
        public bool Sliding { get { return (PageP != 0.0f) || (State == InputState.Slide); } }

        /// <summary>Whether or not a sliding animation is currently in process and
        /// not yet settled on a page or the touch was used for sliding even if we've now
        /// released.</summary>
        public bool SlidingOrWasSliding { get { return Sliding || SlidingTouch; } }

        /// <summary>Whether or not the content can be slid around. True
        /// as long as there is more than one page.</summary>
        public bool Slidable { get { return (!slideDisabled) && (NumPages > 1); } }


        /// <summary>
        /// Constructor for page controlled sliding, ringing and tiling.
        /// </summary>
        /// <param name="_type">
        /// Sliding direction and whether the pages form a ring.
        /// </param>
        /// <param name="_bounds">
        /// The bounds of the input rect for paging input.
        /// </param>
        /// <param name="_userObject">
        /// User object that will be passed back as page change is manifested.
        /// </param>
        public GUIPageControl(GUIPageControlType _type, GUIRectangle _bounds, Object _userObject)
        {
            RingOfPages = ((_type == GUIPageControlType.HorizontalRing) || (_type == GUIPageControlType.VerticalRing)) ? true : false;
            HorizontalSlide = ((_type == GUIPageControlType.Horizontal) || (_type == GUIPageControlType.HorizontalRing)) ? true : false;

            Origin = new UnityEngine.Vector2(_bounds.X, _bounds.Y);
            Wrap = HorizontalSlide ? _bounds.Width : _bounds.Height;
            fusedP = Wrap / 2.0f;
            UserObject = _userObject;

            SlideTriggerBounds = _bounds;

            Reset(0, 0);

            DragThreshold = 0.03f;
            SnapThreshold = 0.01f;
            SlideV = 2.0f;
            DriftV = 0.2f;
            Vfilter = 0.5f;

            InputHoldThreshold = 2;

        }

        /// <summary>
        /// Public function for resetting page states.
        /// </summary>
        /// <param name="_numPages">
        /// Number of pages that exist beyond given boundary size.
        /// </param>
        /// <param name="_setPage">
        /// Initial page number to start on.
        /// </param>
        public void Reset(int _numPages, int _setPage)
        {
            if (_numPages <= 0)
            {
                NumPages = 1;
                Page = 0;
            }
            else
            {
                NumPages = _numPages;
                Page = ((_setPage >= 0) && (_numPages > _setPage)) ? _setPage : 0;
            }
            PageP = DragP = DragV = 0.0f;

            State = InputState.Nothing;
            SlidingTouch = false;
            PagePosition = OtherPagePosition = UnityEngine.Vector2.zero;

            slideDisabled = NumPages < 2;
            UpdatePagePositions();
        }

        public void DisableSlide()
        {
            if (!Sliding)
             {
                 slideDisabled = true;
             }
        }

        public void EnableSlide()
        {
            if (NumPages > 1)
            {
                slideDisabled = false;
            }
        }

        public void SlideToNextPage()
        {
            // Make sure we're not sliding already.
            if (PageP == 0f && !slideDisabled && (RingOfPages || Page < NumPages - 1))
            {
                PageP = -1f;  // Slide to the right
                DragP = 0f;
                DragV = -slideV;

                if (SlideBeginEvent != null)
                {
                    SlideBeginEvent.Invoke(
                        this,
                        new GUIPageSlideEventArgs(Page, -1, UserObject));
                }
            }
        }

        public void SlideToPreviousPage()
        {
            // Make sure we're not sliding already.
            if (PageP == 0f && !slideDisabled && (RingOfPages || Page > 0))
            {
                PageP = 1f;  // Slide to the left
                DragP = 0f;
                DragV = slideV;

                if (SlideBeginEvent != null)
                {
                    SlideBeginEvent.Invoke(
                        this,
                        new GUIPageSlideEventArgs(Page, 1, UserObject));
                }
            }
        }

        /// <summary>
        /// Handle input elements that correspond to this paging element.
        /// </summary>
        /// <param name="_context">
        /// GUI input context
        /// </param>
        public void HandleInput(GUIInputContext _context)
        {
            float TangentialDelta;
            UnityEngine.Vector2 currentPos;

            switch (_context.TouchState)
            {
                case GUITouchState.NewPress:

                    // Only process input if we are the managing the gesture.
                    if (State != InputState.Nothing || this.SlideTriggerBounds.Contains(_context.GUITouch.UnfilteredTouchPosition.x, _context.GUITouch.UnfilteredTouchPosition.y) == false)
                    {
                        break;
                    }

                    _context.CaptureTouch();
                    State = InputState.Press;

                    // Make it stop on the spot
                    DragV = 0;

                    // No sliding, and we probably interpreted it as a tap.
                    prevTouchPos = _context.GUITouch.UnfilteredTouchPosition;
                    DeltaP = prevDeltaP = 0.0f;
                    // Record no difference between start and last touch for fuse filter

                    if (InputPressEvent != null)
                    {
                        InputPressEvent.Invoke(this, new GUIPageInputEventArgs(Page, _context, UserObject));
                    }
                    break;

                case GUITouchState.MoveOrHold:

                    // Only handle moves of a touch we captured
                    if (State != InputState.Nothing)
                    {
                        currentPos = _context.GUITouch.UnfilteredTouchPosition;

                        // Special case for horizontal and vertical sliding.
                        if (HorizontalSlide)
                        {
                            DeltaP = currentPos.x - prevTouchPos.x;
                            TangentialDelta = currentPos.y - prevTouchPos.y;
                        }
                        else
                        {
                            DeltaP = currentPos.y - prevTouchPos.y;
                            TangentialDelta = currentPos.x - prevTouchPos.x;
                        }

                        // Handle touch position store with no prior move (resulting in the full page displacement)
                        if (DeltaP < -fusedP || DeltaP > fusedP)
                        {
                            DeltaP = 0f;
                            prevDeltaP = DeltaP;
                        }
                        else if (DeltaP == 0 && prevDeltaP != 0)
                        {
                            // Else if there was no previous move, use last *significant* DetaP,
                            DeltaP = prevDeltaP;
                            // And subsequently zero it
                            prevDeltaP = 0;
                        }
                        else
                        {
                            prevDeltaP = DeltaP;
                        }

                        // Check whether user intended to page or drag/flick; if the slide wasn't
                        // initiated we should only trigger a page change if we have dragged with 
                        // the slide at a greater amplitude than that tangent to the slide (and
                        // thereby expect that the user hadn't mean to page).
                        if ((State != InputState.Slide) && (Math.Abs(DeltaP) <= Math.Abs(TangentialDelta)))
                        {
                            DeltaP = 0.0f;
                        }

                        // Check for out of bounds slides if ring of pages has not been specified;
                        // we don't need to zero P in this case as it is the accumulation of Delta P
                        // that we're using to decide if we wish to page.
                        if (!RingOfPages)
                        {
                            // If we're trying to drag beyond the bounds of potential other pages,
                            // then we should set DeltaP to 0 (it'll snap back).
                            if ((((DragP + DeltaP) < 0.0f) && (Page >= (NumPages - 1)))
                             || (((DragP + DeltaP) > 0.0f) && (Page <= 0)))
                            {
                                DeltaP = 0f;
                            }
                        }

                        prevTouchPos = currentPos;
                    }
                    break;

                case GUITouchState.Release:
                    // Not touching, no problem
                    DeltaP = prevDeltaP = 0.0f;

                    if (State != InputState.Nothing)
                    {
                        State = InputState.Nothing;

                        if (InputReleaseEvent != null)
                        {
                            InputReleaseEvent.Invoke(this,
                                 new GUIPageInputEventArgs(Page, _context, UserObject));
                        }
                    }
                    break;

                case GUITouchState.Nothing:
                default:

                    // Not touching, no problem
                    DeltaP = prevDeltaP = 0.0f;

                    if (PageP == 0f)
                    {
                        // Was sliding on touch and has ended.
                        SlidingTouch = false;
                        PageP = DragV = DragP = 0f;
                    }
                    break;
            }

            // Check for holding down (state != 0 means we are pressing)
            if (InputHoldEvent != null && State == InputState.Press && _context.GUITouchTicks >= InputHoldThreshold)
            {
                InputHoldEvent(this, new GUIPageInputEventArgs(Page, _context, UserObject));
            }
        }

        /// <summary>
        /// Make page controller do things
        /// </summary>
        public void Update(GUIUpdateContext _context)
        {
            // Update manages all movement related to dragging and sliding operations.

            // Set maximum velocity
            float vmax = slideV * 3f;

            // Do auto-sliding etc
            if (State == InputState.Nothing)
            {
                // The goal is to minimise DeltaP, which means we'll get to the target page.

                if (PageP != 0.0f)
                {
                    // We've got a page size and are sliding;
                    // make way towards the target page.
                    AutoSlide(_context.FrameTime);
                }
                else
                {
                    // Settled on a page; nothing moves.
                    return;
                }
            }
            else
            {
                // Drag with the touch movement until release.

                // Calculate the control velocity based on DeltaP and actual frame time;
                // limit at max v
                float ctrlVelocity = DeltaP / _context.FrameTime;
                if (ctrlVelocity < -vmax)
                {
                    ctrlVelocity = -vmax;
                }
                else if (ctrlVelocity > vmax)
                {
                    ctrlVelocity = vmax;
                }

                // Smooth out bumps
                DragV = vfilter * DragV + (1f - vfilter) * ctrlVelocity;
            }

            // In the case of a non-zero DeltaP, either from touching and moving or from releasing
            // and autosliding, we update the position of the slide by DeltaP, unless sliding among
            // pages was disabled.
            if (DeltaP != 0f && (Slidable || NumPages < 2))
            {
                UpdateSlidePosition();
            }

            // A press that has moved the page becomes a slide.
            if (State == InputState.Press && PageP != 0f)
            {
                SlidingTouch = true;
                // We are calling this the start of sliding...
                State = InputState.Slide;
                if (Slidable && (SlideBeginEvent != null))
                {
                    SlideBeginEvent.Invoke(this,
                        new GUIPageSlideEventArgs(Page, (PageP > 0) ? 1 : -1, UserObject));
                }
            }

            // Only update positions of the pages if it makes sense to have pages to start with.
            if (Slidable)
            {
                UpdatePagePositions();
            }
        }



        /// <summary>
        /// Make page controller snap the currently applied sliding condition into place
        /// on the desired page (typically when the Slide() operation can be considered
        /// complete)
        /// </summary>
        private void SnapToPage(int page)
        {
            Page = (page < 0) ? NumPages - 1 : ((page > NumPages - 1) ? 0 : page);
            if (Slidable && PageP != 0f && State == InputState.Nothing && SlideEndEvent != null)
            {
                SlideEndEvent(this, new GUIPageSlideEventArgs(Page, (PageP > 0) ? 1 : -1, UserObject));
            }
            PageP = DragV = DragP = 0f;
        }

        private void AutoSlide(float _frameTime)
        {
            // Scroll the display to the desired page.
            float newDragV;

            // Without much velocity we head for the nearest page; otherwise
            // we keep drifting in the direction of motion.
            if (Math.Abs(DragV) < driftV)
            {
                // We've not got much velocity, we'll go to the
                // nearest page.
                bool unitAlignment;
                if (Math.Abs(DragP) < Wrap / 2.0f)
                {
                    // It's more too the page on the left (remember +ve X => page to the right)
                    unitAlignment = (DragP > 0.0f);
                }
                else
                {
                    // It's more too the page on the right.
                    unitAlignment = (DragP < 0.0f);
                }

                if (unitAlignment == true)
                {
                    // Nearer the left page... zoom left
                    newDragV = -slideV;
                }
                else
                {
                    // Nearer the right page... zoom right
                    newDragV = slideV;
                }
            }
            else
            {
                // We've got enough velocity to drift past several values,
                // so set slide direction to motion instead, thereby drifting
                // on through.
                newDragV = DragV < 0.0f ? -slideV : slideV;
            }

            // Smooth the velocity
            DragV = vfilter * DragV + (1f - vfilter) * newDragV;

            // Calculate displacement (frame time is evaluated to the time required for a frame)
            DeltaP = DragV * _frameTime;
        }


        /// <summary>
        /// Make window appear to scroll.
        /// </summary>
        private void UpdateSlidePosition()
        {
            if (DragP + DeltaP <= 0.0f)
            {
                DragP += DeltaP;
                if (DragP < -Wrap)
                {
                    DragP = -Wrap;
                }
            }
            else
            {
                DragP += DeltaP;
                if (DragP > Wrap)
                {
                    DragP = Wrap;
                }
            }

            // Decide whether we want to stay on this page, or switch.
            float thresholdUsed = (Sliding) ? snapThreshold : dragThreshold;
            if ((DragP >= -thresholdUsed) && (DragP <= thresholdUsed))
            {
                // Stay on this page; a press not yet past the threshold keeps its drag
                if (Sliding)
                {
                    SnapToPage(Page);
                }
            }
            else if (DragP <= -Wrap + snapThreshold)
            {
                // Next page
                SnapToPage(Page + 1);
            }
            else if (DragP >= Wrap - snapThreshold)
            {
                // Previous page
                SnapToPage(Page - 1);
            }
            else
            {
                // Between pages; if the slide has crossed the current page
                // in either direction, snap back onto it.
                float previousPageP = PageP;
                PageP = DragP;

                if (((previousPageP > 0f) && (PageP < 0f)) || ((previousPageP < 0f) && (PageP > 0f)))
                {
                    SnapToPage(Page);
                }
                // ... we'll stay on this page otherwise.
            }
        }

        /// <summary>
        /// Calculate positions of pages based on previously calculated
        /// page position and the state of the sliding, etc
        /// </summary>
        private void UpdatePagePositions()
        {
            if (HorizontalSlide == true)
            {
                PagePosition.x = Origin.x + PageP;
                PagePosition.y = Origin.y;

                OtherPagePosition.x = (PageP < 0) ? Origin.x + PageP + Wrap : Origin.x + PageP - Wrap;
                OtherPagePosition.y = Origin.y;
            }
            else
            {
                PagePosition.x = Origin.x;
                PagePosition.y = Origin.y + PageP;

                OtherPagePosition.x = Origin.x;
                OtherPagePosition.y = (PageP < 0) ? Origin.y + PageP + Wrap : Origin.y + PageP - Wrap;
            }
        }
    }		// GUIPageControl

}   // namespace GUIEngine
