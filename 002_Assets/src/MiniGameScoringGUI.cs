/*
 * Lays out a stack of scoring rows inside a full-screen banner anchored top-right, and fades the
 * whole banner in and out. Init must run before CreateNewRow, because Init creates m_container and
 * resets the running y offset and widest width that each new row advances. All rows share the
 * widest width seen so far. When a new row, or a row's own width callback, raises that width, the
 * other rows recalculate their positions. FadeAndDestroy fades the banner out and removes the
 * container once the fade-out finishes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using GUIEngine;
using Rendering;
using FrontEnd;

public class MiniGameScoringGUI
{
    private const float c_linePaddingAbove = 4.8f;
    private const float c_linePaddingRight = 8.0f;
    private const float c_freeplayTopPaddingMult = 1.0f / 6.0f;
    /// <summary>
    /// The separator line is as wide as this six-character string measured in the medium font.
    /// </summary>
    private const string c_horizLineSizeByString = "000000";
    
    // Data
    private GUIBanner m_container = null;
    /// <summary>
    /// The vertical position where the next stacked row goes. It is advanced by separator lines and
    /// by Attach through ref.
    /// </summary>
    private float     m_yOffset = 0.0f;
    /// <summary>
    /// The widest row width so far, passed to every row so they line up with each other.
    /// </summary>
    private float     m_maxWidth = 0.0f;
    
    List<MiniGameScoringRow> m_rows = new List<MiniGameScoringRow>(2);
    
    private GUIEffect m_fadeEffect = new GUIFadeInOutEffect();
   
    public MiniGameScoringGUI() { }
    public MiniGameScoringGUI(UIntPtr dummy) { }

    public MiniGameScoringRow CreateNewRow(string _legend, MiniGameScoringRow.AlignType _legendAlignType,
                                           MiniGameScoringRow.AlignType _valueAlignType)
    {
        return CreateNewRow(_legend, _legendAlignType, _valueAlignType, false);
    }

    public MiniGameScoringRow CreateNewRow(string                         _legend, 
                                           MiniGameScoringRow.AlignType   _legendAlignType,
                                           MiniGameScoringRow.AlignType   _valueAlignType,
                                           bool                           _leftTimer)
    {
        // Add a second row positions under for the horizontal line
        if ( m_rows.Count > 0 && _leftTimer == false )
        {
            // Every stacked row after the first gets a separator. For example, an offset of 50
            // places the line at 54.8, and the offset then moves past the line's height.
            m_yOffset += c_linePaddingAbove;
            // Add a white line
            GUIImage horizLine = new GUIImage( ResTexture2D.Get("GUI_Score_HorizLine") );
            horizLine.ASize = new Vector2( FrontEnd.GUIFontTypeExtensions.MeasureString(
                                           FrontEnd.GUIFonts.Medium, c_horizLineSizeByString ).x, horizLine.Size.y );
            m_container.Layout.Add(horizLine, GUILocation.TopRight, new Vector2(-c_linePaddingRight, m_yOffset));
            m_yOffset += horizLine.Size.y;
        }
        
        // Records the width before attaching, so the code can tell whether this row widened the
        // column.
        float lastMax = m_maxWidth;
        // RefreshAllRows is given to the row as a callback, so a later width change in the row can
        // reposition its siblings.
        MiniGameScoringRow tempRow = new MiniGameScoringRow(_legend, _legendAlignType, _valueAlignType, RefreshAllRows);
        
        // A left-timer row attaches at a fixed 1/6 of the GUI height and leaves m_yOffset
        // unchanged. Other rows attach at the running offset.
        if ( _leftTimer )
        {
             tempRow.AttachLeft( m_container, c_freeplayTopPaddingMult * FrontEnd.GUI.Bounds.Height, 
                                                                           ref m_maxWidth );
        
        }
        else
        {
            tempRow.Attach(m_container, ref m_yOffset, ref m_maxWidth);
        }
        
        // Recalculate positions when new max is larger
        if ( lastMax < m_maxWidth )
        {
            // The new row is not yet in m_rows, so only the rows that already exist are
            // repositioned here.
            foreach (MiniGameScoringRow r in m_rows)
            {
                r.RecalculatePositions( m_maxWidth );
            }
        }
        
        m_rows.Add(tempRow);
        return tempRow;
    }
   
    public void Init(bool _visible, bool _challenge)
    {
        // Builds a new container the size of the screen. Stacked rows start 1/6 of the GUI height
        // down.
        m_container = new GUIBanner((GUIImage)null, (GUIEngine.GUIText)null);
        m_container.TextPadding = new Vector2(5, 2);
        m_container.ASize = new Vector2(Screen.width, Screen.height);
        m_yOffset = c_freeplayTopPaddingMult * FrontEnd.GUI.Bounds.Height;
        m_maxWidth = 0.0f;
        
        // The starting alpha and the state of the fade effect are set together, so the first Show
        // call fades from the right point.
        if (!_visible)
        {
            m_container.Alpha = 0f;
            m_fadeEffect.Reset();
        }
        else
        {
            m_container.Alpha = 1f;
            m_fadeEffect.Set();
        }
        m_container.AddEffect(m_fadeEffect);
        FrontEnd.GUI.Add(m_container, GUILocation.TopRight);
    }

    public void HandleScreenResize(FrontEnd.FrontEndScreen _screen)
    {
        // Does nothing before Init. Otherwise it resizes the container and puts it back under the
        // screen's root if it is not already a child there.
        if (m_container != null)
        {
            m_container.ASize = new Vector2(FrontEnd.GUI.Bounds.Width, FrontEnd.GUI.Bounds.Height);
            
            if (!_screen.Root.Children.Contains(m_container))
            {
                _screen.Root.Layout.Add(m_container, GUILocation.TopRight);
            }
        }
    }
   
    public void Show(bool _show, float _time)
    {
        // The same duration is used for both fading in and fading out.
        m_fadeEffect.SetTransitionDurations(_time, _time);
        m_fadeEffect.Show(_show);
    }
   
    private void RefreshAllRows ( MiniGameScoringRow _caller, float _newWidth)
    {
        // Takes the caller's width even if it is smaller than before, then repositions every row
        // except the one that called.
        m_maxWidth = _newWidth;
        foreach ( MiniGameScoringRow r in m_rows )
        {
            if ( r != _caller )
            {
                r.RecalculatePositions( m_maxWidth );
            }
        }
    }
    
    public void FadeAndDestroy(float _fadeTime)
    {
        Show(false, _fadeTime);
        // The container is destroyed only when the outbound fade completes, not when this method
        // returns.
        m_fadeEffect.OnOutboundEndCompleted+= delegate() {
                        m_container.Die();
                    };
    }
    
    protected void ClearBanner(ref GUIBanner _banner, float _fadeTime)
    {
        if (_banner != null)
        {
            // Sets both lifetime and fade-out to _fadeTime, then clears the caller's reference
            // through ref so the banner is no longer used from there.
            _banner.LifeTime = _fadeTime;
            _banner.FadeOut = _fadeTime;
            _banner = null;
        }
    }
}
