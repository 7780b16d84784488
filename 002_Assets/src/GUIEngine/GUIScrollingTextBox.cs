////////////////////////////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;

using UnityEngine;

using FrontEnd;
using Rendering;

////////////////////////////////////////////////////////////////////////////////

namespace GUIEngine
{

////////////////////////////////////////////////////////////////////////////////

/// Outer box will fill the space it is given. GUIScrollingTextBox will
/// insert GUIContainer into it that is slightly smaller than the outer box. Inner
/// box will be filled with GUIScrollingText and masked so GUIScrollingText
/// overhanging the edge will not be displayed.
public class GUIScrollingTextBox : GUIContainer
{
    /// <summary>
    /// Chooses the anchor WordWrap gives every line: Left maps to TopLeft with a TextMargin inset,
    /// Centred maps to Top with no inset, and Right maps to TopRight with the inset negated.
    /// </summary>
    public enum Alignment
    {
        Left,
        Centred,
        Right,
    }
    
    /// Scroll directions //////////////////////////////////////////////////////
    private enum ScrollDirection
    {
        /// <summary>
        /// These are the two phases of the auto-scroll cycle in Update. Down moves the content up
        /// until its bottom reaches the lower rest position. Up then eases it back to the top. Each
        /// phase starts only after the wait timer runs out.
        /// </summary>
        Down,
        Up,
    }
    
    /// Constants //////////////////////////////////////////////////////////////
    private const float c_scrollWaitTime = 1.5f;
    
    /// Members ////////////////////////////////////////////////////////////////

    private bool m_shouldAutoScroll = false;
    /// <summary>
    /// Update adds a fixed 0.016 per call rather than real elapsed time. The 1.5 wait therefore
    /// lasts 94 update calls, since 93 steps only reach 1.488.
    /// </summary>
    private float m_scrollWaitTimer = 0.0f;
    private ScrollDirection m_currentScrollDirection = ScrollDirection.Down;
    private Alignment m_textAlignment;

    /// <summary>
    /// Inner container that holds one GUIScrollingText per wrapped line. Scrolling moves this
    /// container's local position rather than moving each line.
    /// </summary>
    public GUIContainer m_box = null;
    /// <summary>
    /// Holds the source text, font and colour that WordWrap reads. SetText writes new text into it
    /// before rewrapping.
    /// </summary>
    private GUIText m_contents = null;
    /// <summary>
    /// Wrapped lines in display order, matching the line children of m_box. GetLine,
    /// GetNumberOfLines and SetLineStyle need WordWrap to have built it from non-empty text first.
    /// </summary>
    private GUIScrollingText[] m_lines = null;
    /// <summary>
    /// Copied from the first line when the text is wrapped. The fade code lerps toward it and
    /// restores it on fully visible lines.
    /// </summary>
    private Color m_textShadowColour;
    /// <summary>
    /// The wrap width is the box width minus 2.5 times this value, and left-aligned lines are inset
    /// by it. For example, a 300-wide box wraps at 300 - 37.5 = 262.5.
    /// </summary>
    public float TextMargin = 15.0f;

    /// Text positioning
    private float m_lineHeight = 0.0f; ///< Forced height of individual lines
    /// <summary>
    /// WordWrap sets this to line count times m_lineHeight. SetLineStyle then adjusts it for each
    /// restyled or split line.
    /// </summary>
    private float m_totalLineHeight = 0.0f; ///< Content height
    
    /// Scrolling
    private float m_inertia = 0.1f;
    /// <summary>
    /// Touch y from the previous input event. Each move adds the difference since then and then
    /// replaces this value, so drags are applied in small increments.
    /// </summary>
    private float m_initialDragPosition = 0.0f;
    private float m_currentDragPosition = 0.0f;
    /// <summary>
    /// The part of the pending delta that is applied to TopOffset in the current Update.
    /// </summary>
    private float m_translationDelta = 0.0f;
    /// <summary>
    /// Pending scroll distance, fed by the buttons, drags, auto-scroll and the end spring. Update
    /// applies 10% of it (m_inertia) per call and keeps the rest, so an impulse of 50 moves 5, then
    /// 4.5, then 4.05.
    /// </summary>
    private float m_accTranslationDelta = 0.0f;
    /// <summary>
    /// Added to the pending delta for each ButtonHeld event. Auto-scroll uses 6% of it, which is
    /// 0.3 per update.
    /// </summary>
    private float m_scrollButtonSpeed = 5.0f;
    
    /// Arrow buttons
    private bool m_usingScrollButtons;

    /// Markup
    private GUIImage m_backgroundImage;
    /// <summary>
    /// Width reserved at the right: the widest arrow button, else Screen.width / 16 when a bar is
    /// requested, else 0. A bar uses half of this width.
    /// </summary>
    private float m_buttonWidth = 0.0f;

    private GUIButton m_scrollDown;
    private GUIButton m_scrollUp;
    
    /// Slider-bar
    private bool m_requestedScrollBar;
    /// <summary>
    /// m_requestedScrollBar keeps the caller's choice. SetLayout recomputes m_usingScrollBar so
    /// that a bar is built only when the text overflows.
    /// </summary>
    private bool m_usingScrollBar;
    /// <summary>
    /// Full-height track image. Its size is the reference that Update and HandleInput use for the
    /// thumb.
    /// </summary>
    private GUIImageFramed m_sliderBarWhole;
    /// <summary>
    /// Thumb image. Update sets its height and offset every frame from the visible fraction of the
    /// content.
    /// </summary>
    private GUIImageFramed m_sliderBarShown;
    
    // Default alignment = left.
    public GUIScrollingTextBox(
        GUIContainer _size,
        GUIText _contents) :
            this(_size, _contents, null, null, false, Alignment.Left)
    {
    }
    
    /// <summary>
    /// Each shorter overload forwards to the full constructor and defaults whatever it omits: no
    /// buttons, no bar, left alignment.
    /// </summary>
    public GUIScrollingTextBox(
        GUIContainer _size,
        GUIText _contents,
        Alignment _textAlignment) :
            this(_size, _contents, null, null, false, _textAlignment)
    {
    }
    
    public GUIScrollingTextBox(
        GUIContainer _size,
        GUIText _contents,
        GUIButton _scrollUp,
        GUIButton _scrollDown) :
            this(_size, _contents, _scrollUp, _scrollDown, false, Alignment.Left)
    {
    }
    
    public GUIScrollingTextBox(
        GUIContainer _size,
        GUIText _contents,
        bool _usingBar) :
            this(_size, _contents, null, null, _usingBar, Alignment.Left)
    {
    }

    /// Constructor ////////////////////////////////////////////////////////////
    
    public GUIScrollingTextBox(
        GUIContainer _size,
        GUIText _contents,
        GUIButton _scrollUp,
        GUIButton _scrollDown,
        bool _usingBar,
        Alignment _textAlignment) :
            base()
    {
        // Arrow buttons are used only when both are supplied. A single button is ignored.
        m_usingScrollButtons = (_scrollUp != null) && (_scrollDown != null);
        m_usingScrollBar = m_requestedScrollBar = _usingBar;
    
        /// GUIObject.cs properties.
        AllowFade = true;
        DisableYOffset = false;
        // Only the Size of _size is read; the container itself is not added anywhere.
        ASize = _size.Size;
    
        // For example, on a 1024-wide screen with a bar and no buttons, this gives 64.
        m_buttonWidth = this.m_usingScrollButtons
            ? Mathf.Max(_scrollUp.Size.x, _scrollDown.Size.x)
            : (this.m_usingScrollBar
                ? (float)Screen.width / 16.0f
                : 0.0f);
    
        /// Box is resized due to the addition of scroll-buttons which add extra size; the container size.
        float box_width = _size.Size.x - this.m_buttonWidth;
        this.m_contents = _contents;
        // The inner box keeps the full height but loses the reserved width, so WordWrap wraps to
        // the narrower width.
        this.m_box = new GUIContainer(new GUIRectangle(0.0f, 0.0f, box_width, _size.Size.y));

        this.m_textAlignment = _textAlignment;
        // WordWrap must run before SetLayout, because Overflowed reads the line heights that
        // WordWrap computes.
        this.WordWrap();

        this.m_backgroundImage = new GUIImage(ResTexture2D.Get("GUI_scroll_text_backing"));
        // The background is sized relative to the outer box to match the inner box's width. For
        // example, 300 of 364 gives about 0.82.
        this.m_backgroundImage.RSize = new Vector2(box_width / _size.Size.x, 1.0f);
        this.HideBackground();

        // SetLayout runs before the buttons are stored. The null check in SetLayout therefore
        // skips them, and they are added below instead.
        SetLayout();

        if(this.m_usingScrollButtons == true)
        {
            this.m_scrollUp = _scrollUp;
            // ButtonHeld fires while the button is held, and each event nudges the pending delta
            // by m_scrollButtonSpeed.
            this.m_scrollUp.ButtonHeld += this.ScrollUp;
            
            this.m_scrollDown = _scrollDown;
            this.m_scrollDown.ButtonHeld += this.ScrollDown;

            // The buttons start inactive. Update activates each arrow only while there is room to
            // scroll in its direction.
            this.m_scrollUp.Deactivate();
            this.m_scrollDown.Deactivate();

            /// GUIContainer::Add
            this.Layout.Add(this.m_scrollUp, GUILocation.TopRight);
            this.Layout.Add(this.m_scrollDown, GUILocation.BottomRight);
        }
    }
    
    /// <summary>
    /// Write-only. When true, Update runs the down/up cycle and HandleInput ignores all touches.
    /// </summary>
    public bool ShouldAutoScroll
    {
        set { this.m_shouldAutoScroll = value; }
    }
   
    /// Accessors //////////////////////////////////////////////////////////////

    public float TopOffset
    {
        // The box's y plus half a line, so TopOffset equals MaxOffset when the box sits at y 0,
        // which is the top rest position. The setter inverts this and always sets x to 0.
        get { return this.m_box.LocalTransform.Position.y + this.MaxOffset; }
        set { this.m_box.LocalTransform.Position = new Vector2(0.0f, value - this.MaxOffset); }
    }
    
    private float BottomOffset
    {
        // How far the content's bottom reaches below the outer box. It is negative when the bottom
        // sits above the lower edge. For example, TopOffset 10, content 500 and height 300 give
        // 210.
        get { return this.TopOffset + this.TotalLineHeight - this.Size.y; }
        set { this.TopOffset = value + this.Size.y - this.TotalLineHeight; }
    }
    
    public float MaxOffset
    {
        // Half the forced line height. It serves as the padding above and below the text, the rest
        // margin at both ends and the width of the fade band.
        get { return this.m_lineHeight * 0.5f; }
    }
    
    /// <summary>
    /// When true, Update fades lines that are within MaxOffset of the top or bottom edge.
    /// </summary>
    public bool AllowFade { get; set; }
    /// <summary>
    /// When true, WordWrap places the first line at y 0 instead of using the centring or padding
    /// offset.
    /// </summary>
    public bool DisableYOffset { get; set; }
    
    /// When textbox is overflowed scroll arrows can be added to change the offset. The text height can be 
    /// calculated by the total line height plus a constant buffer height of two times the max offset. 
    /// Therefore if the text height exceeds the height of the container, overflow has occured.
    public bool Overflowed
    {
        // For example, 10 lines of 22 give 220 + 22 = 242, which overflows a 240-high box.
        get { return (this.TotalLineHeight + 2 * this.MaxOffset) > this.Size.y; }
    }
    
    private float TotalLineHeight
    {
        get { return this.m_totalLineHeight; }
    }
    
    /// Methods ////////////////////////////////////////////////////////////////

    public void SetLayout()
    {
        // Starts from an empty layout, then re-adds the box, the background, the optional bar and
        // the buttons in that order.
        this.Clear();
        
        if(this.Overflowed == false)
        {
            // Text that fits never gets a bar, even if one was requested, and both the box and the
            // background are centred.
            this.m_usingScrollBar = false;

            this.Layout.Add(this.m_box, GUILocation.Centre);
            this.Layout.Add(this.m_backgroundImage, GUILocation.Centre);
        }
        else
        {
            this.m_usingScrollBar = this.m_requestedScrollBar;

            /// GUIContainer::Add
            this.Layout.Add(this.m_box, GUILocation.TopRight, new Vector2(-this.m_buttonWidth / 2.0f, 1.0f));
            this.Layout.Add(this.m_backgroundImage, GUILocation.TopRight, new Vector2(-this.m_buttonWidth / 2.0f, 0.0f));
        }
        
        if(this.m_usingScrollBar == true)
        {
            // The bar column is half the reserved width. Its height is the full height minus two
            // button widths when the arrows occupy the corners.
            GUIContainer bar_container = new GUIContainer( 
                new GUIRectangle(0.0f, 
                    0.0f,
                    this.m_buttonWidth / 2.0f,
                    this.Size.y - (this.m_usingScrollButtons == true ? 2.0f * this.m_buttonWidth : 0.0f)));
            this.Layout.Add(bar_container, GUILocation.CentreRight);

            /// Fills up all of container.
            this.m_sliderBarWhole = new GUIImageFramed(ResTexture2D.Get("GUI_scrollbar_bar"), 10, 10);
            // The track is drawn as white at half strength so the thumb stands out against it.
            this.m_sliderBarWhole.Colour = GUIColour.White * 0.5f;
            this.m_sliderBarWhole.ASize = 
                new Vector2(bar_container.Size.x / 2.0f, bar_container.Size.y);
            bar_container.Layout.Add(this.m_sliderBarWhole, GUILocation.Centre);

            /// Fills part of container.
            this.m_sliderBarShown = new GUIImageFramed(ResTexture2D.Get("GUI_scrollbar_back"), 10, 10);
            // The thumb starts at the full track size. Update resizes and offsets it each frame.
            this.m_sliderBarShown.ASize = new Vector2(bar_container.Size.x / 2.0f, bar_container.Size.y);
            bar_container.Layout.Add(this.m_sliderBarShown, GUILocation.Centre);
        }

        // The buttons are re-added after Clear so they stay in the corners.
        if(this.m_usingScrollButtons == true && this.m_scrollUp != null && this.m_scrollDown != null)
        {
            this.Layout.Add(this.m_scrollUp, GUILocation.TopRight);
            this.Layout.Add(this.m_scrollDown, GUILocation.BottomRight);
        }
    }
    
    /// This function only needs to be called when an external function has either called SetText() or 
    /// SetLineStyle() with new text that would cause the GUIScrollingTextBox to become overflowed.
    /// If the GUIScrollingTextBox was not overflowed before the changing of text then no call to a text
    /// changing function will cause a need to call this function.
    /// If the textbox scroll order has to change because of text changes then are member variables need to be set.
    /// The Layout will deal with this if the parent class has context awareness or you can call Add function on
    /// the textbox.
    public void RefreshScrollBar()
    {
        // Unlike SetLayout, this does not clear the layout or consult the requested flag. Overflow
        // always turns the bar on, and no overflow also turns the arrow buttons off.
        if(this.Overflowed == false)
        {
            this.m_usingScrollBar = false;
            this.m_usingScrollButtons = false;

            this.Layout.Add(this.m_box, GUILocation.Centre);
            this.Layout.Add(this.m_backgroundImage, GUILocation.Centre);
        }
        else
        {
            this.m_usingScrollBar = true;

            /// GUIContainer::Add
            this.Layout.Add(this.m_box, GUILocation.TopRight, new Vector2(-this.m_buttonWidth / 2.0f, 1.0f));
            this.Layout.Add(this.m_backgroundImage, GUILocation.TopRight, new Vector2(-this.m_buttonWidth / 2.0f, 0.0f));
        }
        
        if(this.m_usingScrollBar == true)
        {
            // Builds the same bar column and images as SetLayout, using the m_buttonWidth computed
            // by the constructor.
            GUIContainer bar_container = new GUIContainer( 
                new GUIRectangle(0.0f, 
                    0.0f,
                    this.m_buttonWidth / 2.0f,
                    this.Size.y - (this.m_usingScrollButtons == true ? 2.0f * this.m_buttonWidth : 0.0f)));
            this.Layout.Add(bar_container, GUILocation.CentreRight);

            /// Fills up all of container.
            this.m_sliderBarWhole = new GUIImageFramed(ResTexture2D.Get("GUI_scrollbar_bar"), 10, 10);
            this.m_sliderBarWhole.Colour = GUIColour.White * 0.5f;
            this.m_sliderBarWhole.ASize = 
                new Vector2(bar_container.Size.x / 2.0f, bar_container.Size.y);
            bar_container.Layout.Add(this.m_sliderBarWhole, GUILocation.Centre);

            /// Fills part of container.
            this.m_sliderBarShown = new GUIImageFramed(ResTexture2D.Get("GUI_scrollbar_back"), 10, 10);
            this.m_sliderBarShown.ASize = new Vector2(bar_container.Size.x / 2.0f, bar_container.Size.y);
            bar_container.Layout.Add(this.m_sliderBarShown, GUILocation.Centre);
        }
    }
    
    public void SetText(string newText)
    {
        // The old line objects are removed from the box before WordWrap adds new ones for the new
        // text.
        this.m_box.Clear();
        this.m_contents.Text = newText;
        this.WordWrap();
    }
    
    /// Setting styles only works if Line[i] was already in array
    public void SetLineStyle(int _line, GUIFonts.Type _font, Color _colour)
    {
        // Restyles the line using its current text. It indexes m_lines directly, so the range
        // check in the overload below is never reached for a bad index.
        this.SetLineStyle(_line, m_lines[_line].Text, _font, _colour);
    }

    public void SetLineStyle(int _line, string textLine, GUIFonts.Type _font, Color _colour)
    {
        // An out-of-range index changes no line but still re-runs SetLayout.
        if((_line < 0) || (_line >= this.m_lines.Length))
        {
            this.SetLayout();
            return;
        }

        // Same wrap width as WordWrap.
        float container_width = this.m_box.Size.x - this.TextMargin * 2.5f;

        this.m_lines[_line].Font = _font;
        this.m_lines[_line].Colour = _colour;
        // The fade code restores m_originalColour, so it has to change together with Colour.
        this.m_lines[_line].m_originalColour = _colour;

        // The new height is the font's W height without WordWrap's 1.1 factor. The difference
        // adjusts both the line and the total. For example, a 22-high line restyled to a 30-high
        // font adds 8.
        float line_margin = GUIScrollingTextBox.TextHeight(_font);
        float line_height_dif = line_margin - this.m_lines[_line].LineHeight;
        this.m_totalLineHeight += line_height_dif;
        this.m_lines[_line].LineHeight += line_height_dif;
        this.m_lines[_line].Text = textLine;
        
        string[] splitted = GUIScrollingTextBox.Split(this.m_lines[_line], container_width);
        if(1 < splitted.Length)
        {
            this.m_lines[_line].Text = splitted[0];
            
            GUIScrollingText[] lines = new GUIScrollingText[this.m_lines.Length + splitted.Length - 1];
            Array.Copy(this.m_lines, lines, _line + 1);
            
            // These are the anchor and offset cached when the line was laid out. Each new piece
            // starts from there and steps down by one line height.
            GUILocation location = this.m_lines[_line].m_cachedLocation.Value;
            Vector2 offset = this.m_lines[_line].m_cachedOffset.Value;
            for(int i = 1; i < splitted.Length; i++)
            {
                lines[_line + i] = new GUIScrollingText(_font, splitted[i]);
                lines[_line + i].Colour = _colour;
                lines[_line + i].m_originalColour = _colour;
                lines[_line + i].LineHeight = line_margin;
                
                line_height_dif += line_margin;
                this.m_totalLineHeight += line_margin;
                offset.y += line_margin;
                // New pieces are added to the inner box with provisional offsets. The restacking
                // loop below corrects them.
                this.m_box.Layout.Add(lines[_line + i], location, offset);
            }
        
            // Moves the lines after _line to sit after the new pieces. With _line 2 of 5 and 3
            // pieces, old entries 3 and 4 go to 5 and 6.
            Array.Copy(this.m_lines, _line + 1, lines, _line + splitted.Length, this.m_lines.Length - _line - 1);

            this.m_lines = new GUIScrollingText[lines.Length];
            Array.Copy(lines, this.m_lines, lines.Length);
        }
        
        // The first line's y follows WordWrap's rule: MaxOffset of padding when overflowing,
        // otherwise the text is centred vertically.
        float start_offset = this.Overflowed == true 
            ? this.MaxOffset
            : (this.m_box.Size.y - this.TotalLineHeight) * 0.5f;
        
        // Restacks every line by its own height so mixed fonts sit without gaps. Each line is
        // re-added to its parent with its cached anchor and x offset.
        for (int i = 0; i < this.m_lines.Length; i++)
        {
            Vector2 offset = this.m_lines[i].m_cachedOffset.Value;
            offset.y = start_offset;
            start_offset += this.m_lines[i].LineHeight;
            this.m_lines[i].Parent.Layout.Add(this.m_lines[i], this.m_lines[i].m_cachedLocation.Value, offset);
        }

        // The restyle may have changed Overflowed, so the outer layout is rebuilt.
        this.SetLayout();
    }

    public GUIScrollingText GetLine(int index)
    {
        return this.m_lines[index];
    }

    public int GetNumberOfLines()
    {
        return this.m_lines.Length;
    }
    
    private void ScrollUp(object _s, GUIButton.ButtonEventArgs _args)
    {
        // A positive delta raises TopOffset toward its MaxOffset limit, which brings earlier lines
        // back into view.
        this.m_accTranslationDelta += this.m_scrollButtonSpeed;
    }

    private void ScrollDown(object _s, GUIButton.ButtonEventArgs _args)
    {
        // A negative delta lowers BottomOffset toward -MaxOffset, which reveals later lines.
        this.m_accTranslationDelta -= this.m_scrollButtonSpeed;
    }

    public void AddTextEffect(ref GUIColourEffect _effect)
    {
        // The effect is attached to the inner box, so it reaches the text lines but not the
        // buttons or the bar.
        this.m_box.AddEffect(_effect);
    }

    public override void Update(GUIUpdateContext _context)
    {
        // Text that fits skips scrolling, fading, the bar and the button updates.
        if(this.Overflowed == false)
        {
            base.Update(_context);
            return;
        }

        if(this.m_shouldAutoScroll == true)
        {
            if(this.m_scrollWaitTimer < GUIScrollingTextBox.c_scrollWaitTime)
            {
                this.m_scrollWaitTimer += 0.016f;
            }
            else if(this.m_currentScrollDirection == ScrollDirection.Down)
            {
                // In the Down phase the content moves 0.3 per update until its bottom is within 1
                // of the rest position -MaxOffset.
                if(this.BottomOffset > (-this.MaxOffset + 1.0f))
                {
                    m_accTranslationDelta -= this.m_scrollButtonSpeed * 0.06f;
                }
                else
                {
                    this.m_scrollWaitTimer = 0.0f;
                    this.m_currentScrollDirection = ScrollDirection.Up;
                }
            }        
            else
            {
                if(this.TopOffset < (this.MaxOffset - 1.0f))
                {
                    // In the Up phase the pending delta is reset to the whole remaining distance
                    // each call. With inertia, the content eases back 10% of the gap per frame.
                    m_accTranslationDelta = this.MaxOffset - this.TopOffset;
                }
                else
                {
                    this.m_scrollWaitTimer = 0.0f;
                    this.m_currentScrollDirection = ScrollDirection.Down;
                }
            }
        }
        
        // Overscroll spring: the pending delta is blended toward the distance back to rest, with a
        // weight that grows with the overshoot. For example, a line height of 22 and an overshoot
        // of 11 gives 0.5; Mathf.Lerp caps the weight at 1 from one full line.
        if(this.TopOffset > this.MaxOffset)
        {
            m_accTranslationDelta = Mathf.Lerp(
                this.m_accTranslationDelta,
                this.MaxOffset - this.TopOffset,
                (this.TopOffset - this.MaxOffset) / this.m_lineHeight);
        }
        else if(this.BottomOffset < -this.MaxOffset)
        {
            // Mirror of the top spring for content pulled too far up past the bottom rest
            // position.
            m_accTranslationDelta = Mathf.Lerp(
                this.m_accTranslationDelta,
                -this.BottomOffset - this.MaxOffset,
                (-this.MaxOffset - this.BottomOffset) / this.m_lineHeight);
        }
        
        // Only 10% of the pending delta moves the box this frame. The remainder decays on later
        // frames, which gives the scroll its glide.
        this.m_translationDelta = this.m_accTranslationDelta * this.m_inertia;
        this.m_accTranslationDelta -= this.m_accTranslationDelta * this.m_inertia;
        
        this.TopOffset = this.TopOffset + this.m_translationDelta;

        if(this.AllowFade == true)
        {
            foreach(GUIScrollingText textObj in this.m_lines)
            {
                // DrawRect distances from the outer box's edges decide each line's fade.
                float distanceFromTop = textObj.DrawRect.Top - this.DrawRect.Top;
                float distanceFromBottom = this.DrawRect.Bottom - textObj.DrawRect.Bottom;
                float alpha = 1.0f;
                
                textObj.Visible = true;
                
                // Lines within MaxOffset of an edge fade linearly. For example, 5 from the top
                // with MaxOffset 11 gives alpha about 0.45. Lines past the edge give a negative
                // alpha, which Color.Lerp clamps to transparent.
                if(distanceFromTop < this.MaxOffset)
                {
                    alpha = distanceFromTop / this.MaxOffset;
                }
                else if(distanceFromBottom < this.MaxOffset)
                {
                    alpha = distanceFromBottom / this.MaxOffset;
                }
                
                if(alpha == 0.0d) //for both +- 0.0f
                {
                    textObj.Visible = false;
                }
                else if(alpha == 1.0d)
                {
                    textObj.Colour = textObj.m_originalColour;
                    textObj.ShadowColour = this.m_textShadowColour;
                }
                else
                {
                    textObj.Colour = Color.Lerp(GUIColour.Transparent, textObj.m_originalColour, alpha);
                    textObj.ShadowColour = Color.Lerp(GUIColour.Transparent, this.m_textShadowColour, alpha);
                }
            }
        }
        
        if(this.m_usingScrollBar == true)
        {
            // title_height is the padded content height. Example: content 500, MaxOffset 11,
            // height 300, scrolled 100 (TopOffset -89) gives a top of 100/522 ≈ 0.19 and a bottom
            // of 1 - 122/522 ≈ 0.77. The thumb height of about 0.57 equals 300/522, the visible
            // fraction.
            float title_height = this.TotalLineHeight + (2.0f * MaxOffset);
            float value_top = (MaxOffset - TopOffset) / title_height;
            float value_bottom = 1.0f - (BottomOffset + MaxOffset) / title_height;
            float value_height = value_bottom - value_top;

            this.m_sliderBarShown.ASize = new Vector2(this.m_sliderBarWhole.Size.x, value_height * this.m_sliderBarWhole.Size.y);
            this.m_sliderBarShown.AOffset = new Vector2(0.0f, value_top * this.m_sliderBarWhole.Size.y);
        }

        if(this.m_usingScrollButtons == true)
        {
            // Each arrow is active only while more than 1 unit of scrolling remains in its
            // direction.
            if(this.TopOffset < (this.MaxOffset - 1.0f))
            {
                this.m_scrollUp.Activate();
            }
            else
            {
                this.m_scrollUp.Deactivate();
            }

            if(this.BottomOffset > (-this.MaxOffset + 1.0f))
            {
                this.m_scrollDown.Activate();
            }
            else
            {
                this.m_scrollDown.Deactivate();
            }
        }

        base.Update(_context);
    }

    public override bool HandleInput(GUIInputContext _context)
    {
        // During auto-scroll the touch is not passed to the base class either.
        if(this.m_shouldAutoScroll == true)
        {
            return false;
        }

        bool isConsumed = false;
        
        // Touches are handled only when the object is interactive and a touch exists.
        if(this.Interactive == true && _context.GUITouch != null)
        {
            Vector2 touchPosition = _context.GUITouch.UnfilteredTouchPosition;
            
            if(_context.TouchState != GUITouchState.Nothing && this.DrawRect.Contains(touchPosition))
            {
                switch (_context.TouchState)
                {
                case GUITouchState.NewPress:
                    // Capturing on the first press keeps the later move events routed here.
                    _context.CaptureTouch();
                    this.m_initialDragPosition = touchPosition.y;
                    break;
                    
                case GUITouchState.MoveOrHold:
                    this.m_currentDragPosition = touchPosition.y;
                    
                    // Dragging on the bar moves opposite to a text drag and is scaled by track
                    // height over thumb height. For example, a 300 track with a 150 thumb doubles
                    // the drag.
                    if(this.m_usingScrollBar == true &&
                        this.m_sliderBarWhole.DrawRect.Contains(touchPosition))
                    {
                        m_accTranslationDelta -= 
                            (m_currentDragPosition - m_initialDragPosition) *
                            (this.m_sliderBarWhole.Size.y / this.m_sliderBarShown.Size.y);
                    }
                    else
                    {
                        m_accTranslationDelta += m_currentDragPosition - m_initialDragPosition;
                    }
                    
                    this.m_initialDragPosition = m_currentDragPosition;
                    break;
                    
                case GUITouchState.Release:
                    break;
                }
                
                // Any touch state inside the box counts as consumed, including a release.
                isConsumed = true;
            }
        }
        
        // The base class is called first and always, so children such as the arrow buttons still
        // see the touch.
        return base.HandleInput(_context) || isConsumed;
    }

    ///////////////////////////////////////////////////////////////////////////
    /// Word wrap & Word wrap helpers.
    ///////////////////////////////////////////////////////////////////////////
    
    private static float TextWidth(GUIFonts.Type _font, string _in)
    {
        return _font.MeasureString(_in).x;
    }

    private static float TextHeight(GUIFonts.Type _font)
    {
        // The height of "W" serves as the height for every line in that font.
        return _font.MeasureString("W").y;
    }
    
    private static string[] Split(GUIText _original, float _containerWidth)
    {
        List<string> lines = new List<string>();
        GUIFonts.Type font = _original.Font;
        
        // Explicit newlines are split first. Each empty piece becomes a blank line, so "a\n\nb"
        // yields three lines.
        string[] userLines = _original.Text.Split(new char[1] { '\n' });
        foreach(string userLine in userLines)
        {
            if(userLine == string.Empty)
            {
                lines.Add(string.Empty);
            }
            else
            {
                string textToBeParsed = userLine;
                do
                {
                    string word;
                    int breakingPosition;
                    // The loop treats a null return as the end of the paragraph. The width is cast
                    // to uint, which drops its fraction.
                    string remainingText = Microsoft.Xna.Framework.Graphics.Localization.WordWrap.FindNextLine(
                        font, textToBeParsed, (uint)_containerWidth, out word, out breakingPosition);
                    
                    // A null word takes nothing from the text. Otherwise the reported position
                    // plus one is the length of the next line.
                    breakingPosition = (null != word) ? breakingPosition + 1 : 0;

                    if(0 != breakingPosition)
                    {
                        lines.Add(textToBeParsed.Substring(0, breakingPosition));
                    }
                    
                    textToBeParsed = remainingText;
                }
                while(null != textToBeParsed);
            }
        }
        
        return lines.ToArray();
    }
    
    /// Warps current text onto lines.
    public void WordWrap()
    {
        this.m_box.TextPadding = Vector2.zero;

        float container_width = this.m_box.Size.x - this.TextMargin * 2.5f; //slightly smaller than container width.

        // Empty text returns before any line is built or any height is changed.
        if(this.m_contents.Text.Length == 0)
        {
            return;
        }

        string[] strs = GUIScrollingTextBox.Split(this.m_contents, container_width);
        
        GUIFonts.Type font = this.m_contents.Font;
        Color colour = this.m_contents.Colour;
        // Line pitch is 10% above the font's W height, and MaxOffset is half of this. For example,
        // a height of 20 gives a pitch of 22 and a MaxOffset of 11.
        this.m_lineHeight = GUIScrollingTextBox.TextHeight(font) * 1.1f;
        
        this.m_lines = new GUIScrollingText[strs.Length];

        if(this.m_lines.Length == 0)
            return;

        // m_totalLineHeight and m_lineHeight must be set before Overflowed is read below.
        this.m_totalLineHeight = strs.Length * this.m_lineHeight;

        float yOffset;
        if (this.DisableYOffset)
            yOffset = 0;
        else
            yOffset = this.Overflowed == true ? this.MaxOffset : (this.m_box.Size.y - this.TotalLineHeight) / 2.0f;
        
        // Left alignment insets by TextMargin. The switch below zeroes this for Centred and
        // negates it for Right.
        float lineOffsetHack = this.TextMargin;
        
        for (int i = 0; i < this.m_lines.Length; i++)
        {
            this.m_lines[i] = new GUIScrollingText(font, strs[i]);
            this.m_lines[i].LineHeight = this.m_lineHeight;
            this.m_lines[i].Colour = colour;
            this.m_lines[i].m_originalColour = colour;

            GUILocation lineAlign;
            switch(this.m_textAlignment)
            {
            case GUIScrollingTextBox.Alignment.Left:
                lineAlign = GUILocation.TopLeft;
                break;
            case GUIScrollingTextBox.Alignment.Centred:
                lineAlign = GUILocation.Top;
                lineOffsetHack = 0.0f;
                break;
            case GUIScrollingTextBox.Alignment.Right:
                lineAlign = GUILocation.TopRight;
                lineOffsetHack = 0.0f - this.TextMargin;
                break;
            default:
                lineAlign = GUILocation.TopLeft;
                break;
            }

            // Each line is added with the alignment anchor and the running y, and the y then steps
            // down one pitch.
            this.m_box.Layout
                .Add(this.m_lines[i], lineAlign, new Vector2(lineOffsetHack, yOffset));
            yOffset += this.m_lineHeight;
        }
        
        // The shadow colour is read from the first line as it was created, not taken from
        // m_contents.
        this.m_textShadowColour = this.m_lines[0].ShadowColour;
    }
    
    public void ShowBackground()
    {
        this.m_backgroundImage.Visible = true;
    }
    
    public void HideBackground()
    {
        this.m_backgroundImage.Visible = false;
    }
}

////////////////////////////////////////////////////////////////////////////////

}
