/*
 * Shows items as a grid of buttons split into pages, and animates moves between whole page sets.
 * Reset builds GridPage containers full of PagingGridButton items in a new bottom frame. PushPages
 * and PopPages save and restore page sets on a stack for drill-through navigation, with slide
 * effects between the outgoing and incoming page. A released item either calls its client handler
 * at once or starts a staggered "mushroom" effect chain. Update watches that chain and, once it
 * finishes, unshows the screen, pops pages or fires the handler. While a swap (swapOutPage) or a
 * chain (mushroomChain) is active, input is ignored and ScreenManager.InhibitInput is set until
 * Update clears it.
 */
using GUIEngine;
using Rendering;

using UnityEngine;

namespace FrontEnd
{
/// <summary>
/// Subclasses customise items by overriding the Item* virtuals. Reset calls each one once per item
/// index while it builds buttons, so any data they read must be ready before Reset runs.
/// </summary>
public class PagingGridScreen : PagingScreen
{
    // A chain of mushroom effects used to dissolve when going to another screen
    internal MushroomChain mushroomChain;

    // A stack of pages info to allow a "drill" through format of navigation
    internal System.Collections.Generic.Stack<pagesRef> pagesRefStack = new System.Collections.Generic.Stack<pagesRef> ();
    
    /// <summary>
    /// These effects are built by InitSwapEffect or InitSwapBackEffect and dropped by
    /// DetachSwapEffect.
    /// </summary>
    private GUIBasicEffect swapInEffect;
    private GUIBasicEffect swapOutEffect;
    private GUIBasicEffect rotateEffect;
    /// <summary>
    /// Non-null only while a page swap animates. HandleInput, Update and Draw all branch on it.
    /// </summary>
    private GridPage swapOutPage;

    /// <summary>
    /// Length in seconds of each slide in a swap. Init sets it to 0.5.
    /// </summary>
    public float SwapOutDuration;

    public int NumCols;

    public PagingGridStyle GridStyle;

    /// <summary>
    /// Every Reset leaves at least one page here, even with no items, so Draw can always index
    /// Pages[pageControl.Page].
    /// </summary>
    public GridPage[] Pages;

    /// <summary>
    /// Flat array by global item index: page p holds indices p*NumRows*NumCols up to the next
    /// page's start. It is null when there are no items.
    /// </summary>
    public PagingGridButton[] Items;

    public int NumItems;

    public int NumRows;

    public GridLayout PageLayout;

    public PagingGridScreen (string _name) : base (_name)
    {}

    // Clear the page ref stack (history for stacked pages)
    // USE WITH CAUTION
    public void ClearStackedPages ()
    {
        // Stack.Pop throws InvalidOperationException on an empty stack, so after this any PopPages
        // call fails until PushPages runs again.
        pagesRefStack.Clear ();
    }

    // Client provided function (pointer) to respond when an item button is released
    public virtual GUIButton.ButtonEventHandler ItemEventHandler (int _itemIndex)
    {
        // Returning null means a released item only runs its effects and calls no client code.
        return null;
    }

    // Client provided function (pointer) to determine whether an item button will run the mushroom effects on click (which in turn will fire it off when done). If this is false, the event will fire off immediately
    public virtual bool ItemRunMushroomChainOnRelease (int _itemIndex)
    {
        return false;
    }

    // Client provided function (pointer) to access BG
    public virtual GUIImageFramed ItemButtonBackground (int _itemIndex)
    {
        return new GUIImageFramed (ResTexture2D.Get ("GUI_BlueBox01"), 16f, 14f);
    }

    // Client provided function (pointer) to access transparent highlight for button
    public virtual GUIImageFramed ItemButtonHighlight (int _itemIndex)
    {
        return new GUIImageFramed (ResTexture2D.Get ("GUI_BlueBox01Highlight"), 16f, 14f);
    }

    // Set up the grid
    public override void Init ()
    {
        // Zeroes the grid counts and cancels any swap or chain state. Pages and Items are left as
        // they are, so a Reset call is still needed to build the grid.
        NumItems = 0;
        NumRows = 0;
        NumCols = 0;
        SwapOutDuration = 0.5f;
        swapOutPage = null;
        mushroomChain = null;
        pagesRefStack.Clear ();

        base.Init ();
        GridStyle = new PagingGridStyle (PagingGridStyle.ID.Grid3x2, bottomBounds);
    }

    public override void OnInboundBegin ()
    {
        mushroomChain = null;
        // Direction 1 sets each item's alpha to 0 and plays the chain with a 0.25 s lead-in. With
        // no items nothing starts and mushroomChain stays null.
        ApplyMushroomEffects (1, 0.25f);
        base.OnInboundBegin ();
    }
    
    public override void OnInboundEnd ()
    {
        // If the chain is still running, input stays blocked. Update clears the flag when the
        // chain completes.
        if (mushroomChain != null)
        {
            ScreenManager.InhibitInput = true;
        }

        base.OnInboundEnd ();
    }

    public void Reset (int _numItems, int _numRows, int _numCols)
    {
        // The swap slide is only used when the screen is already fully shown.
        Reset (_numItems, _numRows, _numCols, State == GUIEffectState.Shown);
    }

    public void Reset (int _numItems, int _numRows, int _numCols, AudioClip _releaseSound)
    {
        Reset (_numItems, _numRows, _numCols, State == GUIEffectState.Shown, _releaseSound);
    }
        
    public void Reset (int _numItems, int _numRows, int _numCols, bool _doSwapEffect)
    {
        // Maps the row and column counts to a style: 2x2 gives Grid2x2, 2x3 gives Grid2x3, and
        // every other size, 3x3 included, gives Grid3x2. The counts themselves are passed on
        // unchanged, so the style only sets page size and cell spacing.
        PagingGridStyle.ID style;
        if (_numRows == 2 && _numCols == 2)
        {
            style = PagingGridStyle.ID.Grid2x2;
        } else if (_numRows == 3 && _numCols == 3)
        {
            style = PagingGridStyle.ID.Grid3x2;
        } else if (_numRows == 2 && _numCols == 3)
        {
            style = PagingGridStyle.ID.Grid2x3;
        } else
        {
            style = PagingGridStyle.ID.Grid3x2;
        }
        
        // These overloads always start on page 0.
        Reset (_numItems, _numRows, _numCols, style, _doSwapEffect, 0);
    }

    /// <summary>
    /// Same style mapping as the overload above, but this one forwards a release sound for every
    /// item.
    /// </summary>
    public void Reset (int _numItems, int _numRows, int _numCols, bool _doSwapEffect, AudioClip _releaseSound)
    {
        PagingGridStyle.ID style;
        if (_numRows == 2 && _numCols == 2)
        {
            style = PagingGridStyle.ID.Grid2x2;
        } else if (_numRows == 3 && _numCols == 3)
        {
            style = PagingGridStyle.ID.Grid3x2;
        } else if (_numRows == 2 && _numCols == 3)
        {
            style = PagingGridStyle.ID.Grid2x3;
        } else
        {
            style = PagingGridStyle.ID.Grid3x2;
        }
        
        Reset (_numItems, _numRows, _numCols, style, _doSwapEffect, 0, _releaseSound);
    }

    // Generate pages based on grid width and height
    public void Reset (int _numItems, PagingGridStyle.ID _style)
    {
        // Style-based overloads take rows and columns from the style, and the counts-only overload
        // then picks the style again from those counts.
        Reset (_numItems, PagingGridStyle.GetNumRows (_style), PagingGridStyle.GetNumCols (_style), State == GUIEffectState.Shown);
    }

    public void Reset (int _numItems, PagingGridStyle.ID _style, AudioClip _releaseSound)
    {
        Reset (_numItems, PagingGridStyle.GetNumRows (_style), PagingGridStyle.GetNumCols (_style), State == GUIEffectState.Shown, _releaseSound);
    }

    public void Reset (int _numItems, PagingGridStyle.ID _style, bool _doSwapEffect)
    {
        Reset (_numItems, PagingGridStyle.GetNumRows (_style), PagingGridStyle.GetNumCols (_style), _doSwapEffect);
    }

    public void Reset (int _numItems, int _numRows, int _numCols, PagingGridStyle.ID _style, bool _doSwapEffect, int _page)
    {
        // Read before pageControl.Reset changes the page, because InitSwapEffect needs the old
        // index into the old Pages array.
        int outgoingPage = pageControl.Page;
        GridStyle = new PagingGridStyle (_style, bottomBounds);
        // A zero in any dimension makes everything zero, which also keeps the page-count division
        // from dividing by zero.
        if (_numItems == 0 || _numRows == 0 || _numCols == 0)
        {
            NumRows = 0;
            NumCols = 0;
            NumItems = 0;
            NumPages = 0;
        } else
        {
            NumRows = _numRows;
            NumCols = _numCols;
            NumItems = _numItems;

            // Round up to ensure enough pages to fit the items
            NumPages = (NumItems + NumRows * NumCols - 1) / (NumRows * NumCols);
        }
        
        pageControl.Reset (NumPages, _page);

        Vector2 pageRSize = GridStyle.PageRSize;
        Vector2 cellVSpacing = GridStyle.PageACellSpacing;
        PageLayout = new GridLayout (NumRows, NumCols);
        PageLayout.AutoSize = false;
        PageLayout.ACellSpacing = cellVSpacing;
        swapOutPage = null;
        // Pages is only null before the first Reset. On later calls the old frame is detached and
        // a fresh one added. InitSwapEffect must run first, while Pages still holds the outgoing
        // set.
        if (Pages != null)
        {
            if (_doSwapEffect)
            {
                InitSwapEffect (outgoingPage);
            }

            // The old frame may already be off Root after a PopPages, so it is only removed while
            // it is still attached.
            if (FrameBottom.Parent == Root)
            {
                Root.Remove (FrameBottom);
            }

            FrameBottom = new GUIContainer (bottomBounds);
            Root.Layout.Add (FrameBottom, GUILocation.Bottom);
        }


        // If there aren't any items, just generate an empty first page
        if (NumItems == 0)
        {
            // With no items, one empty, hidden page keeps Pages[pageControl.Page] valid for Draw
            // and HandleInput.
            Pages = new GridPage[1];
            Pages[0] = new GridPage ();
            Pages[0].RSize = pageRSize;
            FrameBottom.Layout.Add (Pages[0], GUILocation.Centre);
            Pages[0].Visible = false;
            Items = null;
        } else
        {
            Pages = new GridPage[NumPages];
            Items = new PagingGridButton[NumItems];
            for (int iPage = 0; iPage < NumPages; iPage++)
            {
                Pages[iPage] = new GridPage ();
                Pages[iPage].RSize = pageRSize;
                FrameBottom.Layout.Add (Pages[iPage], GUILocation.Centre);
                // This is the first global index on the page, filled row by row. For example, page
                // 1 of a 2x3 grid starts at 6, and with 7 items it holds only item 6.
                int iItem = iPage * NumRows * NumCols;
                for (int j = 0; j < NumRows; j++)
                {
                    for (int i = 0; i < NumCols; i++)
                    {
                        if (iItem < NumItems)
                        {
                            Items[iItem] = new PagingGridButton (iItem, ItemButtonBackground (iItem), ItemButtonHighlight (iItem));
                            // The screen's own handler runs on release and decides whether to call
                            // the stored client handler now or after the chain.
                            Items[iItem].ButtonReleased += ItemButtonReleasedHandler;
                            Items[iItem].ClientReleasedHandler = ItemEventHandler (iItem);
                            Items[iItem].RunMushroomChainOnRelease = ItemRunMushroomChainOnRelease (iItem);
                            Items[iItem].TextPadding = Vector2.zero;
                            Pages[iPage].Add (Items[iItem]);
                            iItem++;
                        }
                    }
                }

                // All pages share this one GridLayout instance.
                Pages[iPage].Layout = PageLayout;
                // Pages start hidden. Draw makes only the current page (and its neighbour during a
                // slide) visible for the base draw.
                Pages[iPage].Visible = false;
            }
        }
        if (BackButton != null)
        {
            BackButton.IconImg.RotationAngle = 0f;
        }
        // Set only when a swap was asked for and an old page set existed. It attaches after the
        // new pages exist because the incoming effect goes on Pages[pageControl.Page] of the new
        // set.
        if (swapOutPage != null)
        {
            AttachSwapEffect ();
        }
    }

    // Generate pages based on grid width and height, with an added sound effect
    public void Reset (int _numItems, int _numRows, int _numCols, PagingGridStyle.ID _style, bool _doSwapEffect, int _page, AudioClip _releaseSound)
    {
        // Matches the six-argument Reset step for step, except that it also sets ReleasedSound on
        // each button.
        int outgoingPage = pageControl.Page;
        GridStyle = new PagingGridStyle (_style, bottomBounds);
        if (_numItems == 0 || _numRows == 0 || _numCols == 0)
        {
            NumRows = 0;
            NumCols = 0;
            NumItems = 0;
            NumPages = 0;
        } else
        {
            NumRows = _numRows;
            NumCols = _numCols;
            NumItems = _numItems;

            // Round up to ensure enough pages to fit the items
            NumPages = (NumItems + NumRows * NumCols - 1) / (NumRows * NumCols);
        }
        
        pageControl.Reset (NumPages, _page);

        Vector2 pageRSize = GridStyle.PageRSize;
        Vector2 cellVSpacing = GridStyle.PageACellSpacing;
        PageLayout = new GridLayout (NumRows, NumCols);
        PageLayout.AutoSize = false;
        PageLayout.ACellSpacing = cellVSpacing;
        swapOutPage = null;
        if (Pages != null)
        {
            if (_doSwapEffect)
            {
                InitSwapEffect (outgoingPage);
            }

            if (FrameBottom.Parent == Root)
            {
                Root.Remove (FrameBottom);
            }

            FrameBottom = new GUIContainer (bottomBounds);
            Root.Layout.Add (FrameBottom, GUILocation.Bottom);
        }


        // If there aren't any items, just generate an empty first page
        if (NumItems == 0)
        {
            Pages = new GridPage[1];
            Pages[0] = new GridPage ();
            Pages[0].RSize = pageRSize;
            FrameBottom.Layout.Add (Pages[0], GUILocation.Centre);
            Pages[0].Visible = false;
            Items = null;
        } else
        {
            Pages = new GridPage[NumPages];
            Items = new PagingGridButton[NumItems];
            for (int iPage = 0; iPage < NumPages; iPage++)
            {
                Pages[iPage] = new GridPage ();
                Pages[iPage].RSize = pageRSize;
                FrameBottom.Layout.Add (Pages[iPage], GUILocation.Centre);
                int iItem = iPage * NumRows * NumCols;
                for (int j = 0; j < NumRows; j++)
                {
                    for (int i = 0; i < NumCols; i++)
                    {
                        if (iItem < NumItems)
                        {
                            Items[iItem] = new PagingGridButton (iItem, ItemButtonBackground (iItem), ItemButtonHighlight (iItem));
                            Items[iItem].ButtonReleased += ItemButtonReleasedHandler;
                            Items[iItem].ClientReleasedHandler = ItemEventHandler (iItem);
                            Items[iItem].RunMushroomChainOnRelease = ItemRunMushroomChainOnRelease (iItem);
                            Items[iItem].TextPadding = Vector2.zero;
                            Items[iItem].ReleasedSound = _releaseSound;
                            Pages[iPage].Add (Items[iItem]);
                            iItem++;
                        }
                    }
                }

                Pages[iPage].Layout = PageLayout;
                Pages[iPage].Visible = false;
            }
        }
        if (BackButton != null)
        {
            BackButton.IconImg.RotationAngle = 0f;
        }
        if (swapOutPage != null)
        {
            AttachSwapEffect ();
        }
    }

    // First push the current page
    public void PushPages ()
    {
        // Saves references, not copies, so PopPages brings back the very same frame, pages and
        // buttons. To drill in, call PushPages and then Reset. Reset builds a new frame and leaves
        // the saved one intact.
        pagesRef savedPages = new pagesRef ();
        savedPages.GridStyle = GridStyle;
        savedPages.NumRows = NumRows;
        savedPages.NumCols = NumCols;
        savedPages.Page = pageControl.Page;
        savedPages.FrameBottom = FrameBottom;
        savedPages.Pages = Pages;
        savedPages.Items = Items;
        pagesRefStack.Push (savedPages);
    }

    // OnPoppedPages triggered only when the pagesRef has been popped
    public virtual void OnPoppedPages (int _newStackDepth)
    {}

    public void PopPages ()
    {
        // The swap slide is only used when the screen is fully shown.
        PopPages (State == GUIEffectState.Shown);
    }

    public void PopPages (bool _doSwapEffect)
    {
        // Throws if nothing was pushed, so each PopPages call needs an earlier PushPages.
        pagesRef savedPages = pagesRefStack.Pop ();
        GridStyle = savedPages.GridStyle;
        NumRows = savedPages.NumRows;
        NumCols = savedPages.NumCols;
        swapOutPage = null;
        if (_doSwapEffect)
        {
            // Must run before Pages is replaced, so swapOutPage is the page being left.
            InitSwapBackEffect ();
        }

        // Unlike Reset, this removes the frame from Root without checking its parent first.
        Root.Remove (FrameBottom);
        FrameBottom = savedPages.FrameBottom;
        Root.Layout.Add (FrameBottom, GUILocation.Bottom);
        Pages = savedPages.Pages;
        Items = savedPages.Items;
        // NumPages and NumItems are not saved; they are worked out again from the restored arrays.
        NumPages = Pages.Length;
        NumItems = Items == null ? 0 : Items.Length;
        pageControl.Reset (NumPages, savedPages.Page);
        // Clears any leftover translation (from sliding or an earlier swap) so each restored page
        // sits at rest and hidden.
        for (int iPage = 0; iPage < NumPages; iPage++)
        {
            Pages[iPage].Visible = false;
            Pages[iPage].Translation = Vector2.zero;
        }

        if (swapOutPage != null)
        {
            AttachSwapEffect ();
        }

        // Passes the depth after the pop. Zero means the bottom-most page set is showing again.
        OnPoppedPages (pagesRefStack.Count);
    }

    private void InitSwapEffect (int _outgoingPage)
    {
        // Indexes the old array, because Reset calls this before replacing Pages.
        swapOutPage = Pages[_outgoingPage];

        // Regardless of whether we're displaying grid pages (one item per page at most) or Mushroom Page items (many items per page), move the current page down and off screen
        swapOutEffect = new GUIBasicEffect ();
        swapOutEffect.SetKeyTranslations (new Vector2 (0f, 0f), new Vector2 (0f, -GUI.Bounds.Height));
        swapOutEffect.SetTransitionDurations (SwapOutDuration);
        swapInEffect = new GUIBasicEffect ();
        // The outgoing page moves from 0 to -Height and the incoming page from +Height to 0. Both
        // use SwapOutDuration, so they finish together.
        swapInEffect.SetKeyTranslations (new Vector2 (0f, GUI.Bounds.Height), new Vector2 (0f, 0f));
        swapInEffect.SetTransitionDurations (SwapOutDuration);

        rotateEffect = new GUIBasicEffect ();
        rotateEffect.SetKeyAngles (0f, Mathf.PI / 2f);
        // A quarter turn over half the swap time.
        rotateEffect.SetTransitionDurations (SwapOutDuration * 0.5f);
    }

    private void InitSwapBackEffect ()
    {
        swapOutPage = Pages[pageControl.Page];
        
        swapOutEffect = new GUIBasicEffect ();
        // These are the reverse of InitSwapEffect: the page being left moves toward +Height and
        // the restored page comes in from -Height.
        swapOutEffect.SetKeyTranslations (new Vector2 (0f, 0f), new Vector2 (0f, GUI.Bounds.Height));
        swapOutEffect.SetTransitionDurations (SwapOutDuration);
        swapInEffect = new GUIBasicEffect ();
        swapInEffect.SetKeyTranslations (new Vector2 (0f, -GUI.Bounds.Height), new Vector2 (0f, 0f));
        swapInEffect.SetTransitionDurations (SwapOutDuration);
        
        rotateEffect = new GUIBasicEffect ();
        rotateEffect.SetKeyAngles (Mathf.PI / 2f, 0f);
        rotateEffect.SetTransitionDurations (SwapOutDuration * 0.5f);
    }

    // Attach the effects and wait for completion to remove them
    private void AttachSwapEffect ()
    {
        swapOutPage.AddEffect (swapOutEffect);
        swapOutEffect.Show ();
        Pages[pageControl.Page].AddEffect (swapInEffect);
        swapInEffect.Show ();
        // Input stays blocked until Update sees both effects Shown and calls DetachSwapEffect.
        ScreenManager.InhibitInput = true;
    }

    // Clear away the swap out effect when we're done
    private void DetachSwapEffect ()
    {
        swapOutPage.RemoveEffect (swapOutEffect);
        // Zeroing the translations leaves both pages at rest once the effects are removed.
        swapOutPage.Translation = Vector2.zero;
        Pages[pageControl.Page].RemoveEffect (swapInEffect);
        Pages[pageControl.Page].Translation = Vector2.zero;
        swapOutPage = null;
        swapOutEffect = null;
        swapInEffect = null;
        rotateEffect = null;
        ScreenManager.InhibitInput = false;
    }

    // Manage inputs
    public override void HandleInput (GUIInputContext _context)
    {
        // Touches are captured even while a swap or chain runs; the block below is simply skipped
        // then.
        _context.CaptureAllTouches ();
        if (swapOutPage == null && mushroomChain == null)
        {
            // Arrows -- check first, otherwise, if they're in the page, they'll have priority
            bool handledLeft = leftArrow != null && leftArrow.HandleInput (_context);
            bool handledRight = rightArrow != null && rightArrow.HandleInput (_context);
            
            if (!handledLeft && !handledRight)
            {
                pageControl.HandleInput (_context);
                // While a drag is under way or just ended, every item on the current page is
                // forced unheld so a swipe can't count as a press. Example: 8 items, 2x3, page 1
                // covers indices 6 to 7.
                if (pageControl.SlidingOrWasSliding)
                {
                    // Sliding or has recently ceased to slide: disable hit testing to prevent page mix up 
                    if (Items != null && Items.Length > 0)
                    {
                        int page = pageControl.Page;
                        int rowsTimesCols = NumRows * NumCols;
                        int startItem = page * rowsTimesCols;
                        int endItem = Items.Length < startItem + rowsTimesCols ? Items.Length : startItem + rowsTimesCols;
                        for (int i = startItem; i < endItem; i++)
                        {
                            Items[i].ForceUnheld ();
                        }
                    }
                } else
                {
                    // Allow input into page imagery
                    pageControl.EnableSlide ();
                    // Only the current page gets input, and then the top frame.
                    Pages[pageControl.Page].HandleInput (_context);
                    FrameTop.HandleInput (_context);
                }
            }
        }
    }

    public override void Update (GUIUpdateContext _context)
    {
        if (swapOutPage != null)
        {
            // Advances the outgoing effect here, then detaches once both the outgoing and incoming
            // effects report Shown.
            swapOutEffect.UpdateEffect (_context);
            if (swapOutEffect.State == GUIEffectState.Shown && swapInEffect.State == GUIEffectState.Shown)
            {
                DetachSwapEffect ();
            }
        }
        if (mushroomChain != null)
        {
            MushroomChain chain = mushroomChain; // cache in case we finish immediately and clear it
            int itemCount = chain.Effects.Length;
            // GridPageMushroomEffect removes itself from its owner when done, so a null Owner on
            // the last effect, the one with the latest start, means the whole chain has finished.
            if (chain.Effects[itemCount - 1].Owner == null)
            {
                // Last button in chain ran to completion
                mushroomChain = null;
                PagingGridButton invoker = chain.InvokingGridButton;

                // Flags are checked in order: unshow to the home screen, unshow, pop pages, then
                // fire the handler. Only the last two clear InhibitInput here.
                if (chain.UnshowToMapOnDone)
                {
                    ScreenManager.UnshowScreenTo (GUI.HomeScreen);
                }                
                else if (chain.UnshowOnDone)
                {
                    ScreenManager.UnshowScreen ();
                } else if (chain.PopPagesOnDone)
                {
                    PopPages (false);
                    ScreenManager.InhibitInput = false;
                } else
                {
                    ScreenManager.InhibitInput = false;
                    // Fire off the completed event
                    if (invoker != null && invoker.ClientReleasedHandler != null)
                    {
                        // Fires the deferred release with the arguments saved by
                        // ItemButtonReleasedHandler.
                        invoker.ClientReleasedHandler (invoker, invoker.ClientReleasedArgs);
                    }
                }
            }
        } 
        base.Update (_context);
        
    }

    // Client overridable event handler for when a page is displayed for the first time
    public virtual void OnNewlyDisplayedPage (int _page)
    {}

    // Draw the current and the next pages if transitioning along the paginator
    public override void Draw (GUIRenderContext _context)
    {
        if (swapOutPage == null)
        {
            // The slide position is only applied when no swap runs, so it doesn't overwrite the
            // swap effect's translation.
            Pages[pageControl.Page].Translation = pageControl.PagePosition;
            // Fires once per GridPage, since HasDisplayed is set here, and only once the page has
            // settled with no neighbour being drawn.
            if (!pageControl.DrawOtherPage && !Pages[pageControl.Page].HasDisplayed)
            {
                Pages[pageControl.Page].HasDisplayed = true;
                OnNewlyDisplayedPage (pageControl.Page);
            }
        }
        // Pages are visible only during base.Draw and hidden again afterwards, so the frame draws
        // just the current page and the neighbour.
        Pages[pageControl.Page].Visible = true;
        if (pageControl.DrawOtherPage)
        {
            Pages[pageControl.OtherPage].Visible = true;
            Pages[pageControl.OtherPage].Translation = pageControl.OtherPagePosition;
        }
        base.Draw (_context);
        if (swapOutPage != null)
        {
            swapOutPage.Visible = true;
            // The outgoing page's frame is no longer under Root, so it is drawn directly after the
            // base draw.
            swapOutPage.Draw (_context);
        }
        Pages[pageControl.Page].Visible = false;
        if (pageControl.DrawOtherPage)
        {
            Pages[pageControl.OtherPage].Visible = false;
        }
    }

    private void ItemButtonReleasedHandler (object _sender, GUIButton.ButtonEventArgs _args)
    {
        PagingGridButton sender = (PagingGridButton)_sender;
        sender.ClientReleasedArgs = _args;
        // Stops paging while the release is handled. HandleInput turns sliding back on during a
        // later frame with no slide.
        pageControl.DisableSlide ();
        if (sender.RunMushroomChainOnRelease)
        {
            // Pass reference to broker the event in another manner when it's fully scaled down into a point
            ApplyMushroomEffects (-1, 0f, sender, false);
        } else
        {
            if (sender.ClientReleasedHandler != null)
            {
                sender.ClientReleasedHandler (sender, sender.ClientReleasedArgs);
            }
        }
    }

    public void ApplyMushroomEffects (int _direction, float _delay)
    {
        // Runs a plain chain, with no finale item and no unshow when done.
        ApplyMushroomEffects (_direction, _delay, null, false);
    }

    // Save a reference to the last item; it'll have the extra effect when the dust is making its way to the center
    public void ApplyMushroomEffects (int _direction, float _delay, PagingGridButton _lastItem, bool _forUnshow)
    {
        // With no items there is nothing to animate, so the screen unshows at once if asked to,
        // and mushroomChain stays null.
        if (Items == null || Items.Length == 0)
        {
            // No items. Unshow the screen immediately. No animation [or pause]
            if (_forUnshow)
            {
                ScreenManager.UnshowScreen ();
            }
        } else
        {
            // Input stays blocked until Update sees the last effect finish.
            ScreenManager.InhibitInput = true;
            mushroomChain = new MushroomChain ();
            mushroomChain.InvokingGridButton = _lastItem;
            mushroomChain.UnshowOnDone = _forUnshow;
            PagingGridButton grandFinaleItem = null;
            float timeOffset = _delay;
            int page = pageControl.Page;
            int rowsTimesCols = NumRows * NumCols;
            int startItem = page * rowsTimesCols;
            // Limits the range to the current page. For example, 8 items on a 2x3 grid at page 1
            // gives indices 6 to 7 and two effects.
            int endItem = Items.Length < startItem + rowsTimesCols ? Items.Length : startItem + rowsTimesCols;
            mushroomChain.Effects = new GridPageMushroomEffect[endItem - startItem];
            int iEffect = 0;
            for (int i = startItem; i < endItem; i++)
            {
                // The pressed item is skipped here and added after the loop, so it owns the last
                // effect that Update watches.
                if (Items[i] == _lastItem)
                {
                    grandFinaleItem = _lastItem;
                } else
                {
                    mushroomChain.Effects[iEffect] = new GridPageMushroomEffect (timeOffset);
                    Items[i].AddEffect (mushroomChain.Effects[iEffect]);
                    mushroomChain.Effects[iEffect].Rerun (_direction);
                    iEffect++;
                    // Starts are staggered by 0.06 s. With delay 0 and four other items, they
                    // start at 0, 0.06, 0.12 and 0.18, and the finale starts at 0.24 + 0.12 =
                    // 0.36.
                    timeOffset += 0.06f;
                    if (_direction == 1)
                    {
                        // Direction 1 plays the items in, so they start invisible.
                        Items[i].Alpha = 0f;
                    }
                }
            }

            // If we found the grandFinale, add the transition that zooms it shut (or open)
            if (grandFinaleItem != null)
            {
                timeOffset += 0.12f;
                mushroomChain.Effects[iEffect] = new GridPageMushroomEffect (timeOffset);
                grandFinaleItem.AddEffect (mushroomChain.Effects[iEffect]);
                mushroomChain.Effects[iEffect].Rerun (_direction);
                if (_direction == 1)
                {
                    grandFinaleItem.Alpha = 0f;
                }
            }
        }
    }

    // Same as above, but can also pop the stacked pages or unshow to the home screen when done
    public void ApplyMushroomEffects (int _direction, float _delay, PagingGridButton _lastItem, bool _forUnshow, bool _forPopPages, bool _unshowToMap)
    {
        // Same as the four-argument version, plus flags that Update reads on completion. With no
        // items and both unshow flags set, both unshow calls run one after the other.
        if (Items == null || Items.Length == 0)
        {
            // No items. Unshow the screen immediately. No animation [or pause]
            if (_forUnshow)
            {
                ScreenManager.UnshowScreen ();
            }
            if (_unshowToMap)
            {
                ScreenManager.UnshowScreenTo (GUI.HomeScreen);
            }
        } else
        {
            ScreenManager.InhibitInput = true;
            mushroomChain = new MushroomChain ();
            mushroomChain.InvokingGridButton = _lastItem;
            mushroomChain.UnshowOnDone = _forUnshow;
            mushroomChain.UnshowToMapOnDone = _unshowToMap;
            mushroomChain.PopPagesOnDone = _forPopPages;
            PagingGridButton grandFinaleItem = null;
            float timeOffset = _delay;
            int page = pageControl.Page;
            int rowsTimesCols = NumRows * NumCols;
            int startItem = page * rowsTimesCols;
            int endItem = Items.Length < startItem + rowsTimesCols ? Items.Length : startItem + rowsTimesCols;
            mushroomChain.Effects = new GridPageMushroomEffect[endItem - startItem];
            int iEffect = 0;
            for (int i = startItem; i < endItem; i++)
            {
                if (Items[i] == _lastItem)
                {
                    grandFinaleItem = _lastItem;
                } else
                {
                    mushroomChain.Effects[iEffect] = new GridPageMushroomEffect (timeOffset);
                    Items[i].AddEffect (mushroomChain.Effects[iEffect]);
                    mushroomChain.Effects[iEffect].Rerun (_direction);
                    iEffect++;
                    timeOffset += 0.06f;
                    if (_direction == 1)
                    {
                        Items[i].Alpha = 0f;
                    }
                }
            }

            // If we found the grandFinale, add the transition that zooms it shut (or open)
            if (grandFinaleItem != null)
            {
                timeOffset += 0.12f;
                mushroomChain.Effects[iEffect] = new GridPageMushroomEffect (timeOffset);
                grandFinaleItem.AddEffect (mushroomChain.Effects[iEffect]);
                mushroomChain.Effects[iEffect].Rerun (_direction);
                if (_direction == 1)
                {
                    grandFinaleItem.Alpha = 0f;
                }
            }
        }
    }

    /// <summary>
    /// State for the one chain that is running. Update tests UnshowToMapOnDone, UnshowOnDone and
    /// PopPagesOnDone in that order and uses InvokingGridButton for the deferred handler.
    /// </summary>
    internal class MushroomChain
    {
        internal bool UnshowOnDone;
        internal bool UnshowToMapOnDone;
        internal bool PopPagesOnDone;
        internal PagingGridButton InvokingGridButton;
        internal GridPageMushroomEffect[] Effects;
        internal int ItemIndex = -1;
    }

    // Private inner class (for now)
    internal class GridPageMushroomEffect : MushroomEffect
    {
        /// <summary>
        /// Removes itself from its owner on both completion and shown, which is what Update's Owner
        /// check relies on. It plays the same sound in either case.
        /// </summary>
        public GridPageMushroomEffect (float _delay) : base (new Vector2 (0.5f, 0.5f), Vector2.one, new Vector2 (0.1f, 0.1f))
        {
            SetKeyAlphas (KeySubPhases);
            SetDelays (_delay);
            RemoveFromOwnerOnDone = true;
            RemoveFromOwnerOnShown = true;
            OnEffectCompleted += delegate (GUIEffect effect)
            {
                GUI.PlayOneShot (GUISounds.MushroomOut);
            };
            OnEffectShown += delegate (GUIEffect effect)
            {
                GUI.PlayOneShot (GUISounds.MushroomOut);
            };        
        }
    }

    /// <summary>
    /// Holds one page set saved by PushPages. Its arrays and frame are shared references, not
    /// copies.
    /// </summary>
    internal struct pagesRef
    {
        internal PagingGridStyle GridStyle;
        internal int NumRows;
        internal int NumCols;
        internal int Page;
        internal GUIContainer FrameBottom;
        internal GridPage[] Pages;
        internal PagingGridButton[] Items;
    }
}
}
