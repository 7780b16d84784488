////////////////////////////////////////////////////////////////////////////////

using System;

using UnityEngine;

using Microsoft.Xna.Framework.Graphics.Localization;

using FrontEnd;
using Rendering;

////////////////////////////////////////////////////////////////////////////////

namespace GUIEngine
{

////////////////////////////////////////////////////////////////////////////////

public class GUIText : GUIObject
{
    public GUIFonts.Type Font;
    public Vector2 ShadowOffset = new Vector2(-2,2);
    /// <summary>
    /// Draw halves the RGB and alpha of this again. For example, the default black at 0.5 alpha
    /// draws at 0.25 times the screen alpha.
    /// </summary>
    public Color ShadowColour = GUIColour.Black*0.5f;
    private bool m_dropshadow = true;

    /// m_Text is actually more like m_textKey but is left as m_text to cause the least change to other code.
    private string m_text;
    
    public GUIText(GUIFonts.Type _font, string _text)
    {
        m_text = _text;
        Font = _font;
        CommonConstruct();
    }

    /// <summary>
    /// Runs no CommonConstruct, so text, size, sort key and layer all stay at their defaults.
    /// </summary>
    public GUIText(System.UIntPtr dummy)
    {
    }
    
    public GUIText(GUIFonts.Type _font, string _text, Vector2 _relOffset, Vector2 _absOffset)
    {
        m_text = _text;
        Font = _font;
        ROffset = _relOffset;
        AOffset = _absOffset;
        CommonConstruct();
    }

    private static Vector2 one = Vector2.one;
    /// <summary>
    /// Cached size of m_text. The Text setter clears it so that the next measure recomputes it
    /// once.
    /// </summary>
    private Vector2? cachedStringSize;
    public Vector2 MeasureString()
    {
        return cachedStringSize ?? (cachedStringSize = Font.MeasureString(m_text)).Value;
    }
    
    public string Text
    {
        get { return m_text; }
        set
        {
            m_text = value;
            cachedStringSize = null;
            Dirty = true;
            // When the object has been laid out, it is re-added with its cached anchor and offset
            // so its position reflects the new size.
            if (m_cachedLocation.HasValue)
            {
                if (m_cachedOffset.HasValue)
                {
                    m_parent.Layout.Add(this, m_cachedLocation.Value, m_cachedOffset.Value);
                }
                else
                {
                    m_parent.Layout.Add(this, m_cachedLocation.Value);
                }
            }
        }
    }
    
    public bool DropShadow
    {
        get { return m_dropshadow; }
        set { m_dropshadow = value; }
    }

    private void CommonConstruct()
    {
        CalcSize();
        
        // Text draws in the Text layer with sort key 30.
        SortKey = 30;
        Layer = GUILayer.Text;
        
        Name = m_text;
    }

    public override void CalcSize()
    {
        if(Text != null)
        {
            NativeSize = MeasureString();
        }
        else
        {
            // Null text gets a 1x1 native size, so the scaling division below never uses a missing
            // measurement.
            NativeSize = one;
        }
        
        if(AutoSize == true)
        {
            Size = NativeSize;
            ScalingFactor = one;
            ScreenTransform.Dirtify();
        }
        else
        {
            base.CalcSize();
            // For example, a laid-out width of 200 for text measuring 100 gives an x scale of 2.
            ScalingFactor.x = m_size.x / NativeSize.x;
            ScalingFactor.y = m_size.y / NativeSize.y;
            ScreenTransform.Dirtify();
        }
    }

    public override void Update(GUIUpdateContext _context)
    {
        base.Update(_context);
    }

    public override void Draw(GUIRenderContext _context)
    {
        if (!Visible)
        {
            return;
        }
        CalcScreenTransform(_context);

        // Don't draw if completely outside the drawing bounds
        if (!_context.Bounds.Intersects(this.DrawRect))
        {
            return;
        }

        float alpha = ScreenTransform.m_alpha;
        Color finalColour = ScreenTransform.m_colour;
        // The screen alpha scales both the text and the shadow.
        finalColour.a *= alpha; //effectively apply alpha to both the text and the shadow.
        Color shadowColour = ShadowColour;
        
        shadowColour.r *= 0.5f;
        shadowColour.g *= 0.5f;
        shadowColour.b *= 0.5f;
        shadowColour.a *= alpha * 0.5f;
        
        Vector2 scaling;
        scaling.x = ScreenTransform.m_scale.x * ScalingFactor.x;
        scaling.y = ScreenTransform.m_scale.y * ScalingFactor.y;

        _context.Renderer.Add(Font, m_text, 
            ScreenTransform.m_position,
            finalColour,
            shadowColour,
            scaling, 
            ScreenTransform.m_origin,
            ScreenTransform.m_angle, 
            ScreenTransform.m_depth, 
            ScreenTransform.m_layer);
    }
	
///////////////////////////////////////////////////////////////////////////////
}

////////////////////////////////////////////////////////////////////////////////

}
