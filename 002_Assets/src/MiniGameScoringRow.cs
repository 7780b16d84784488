/*
 * Lays out one labelled score row as a small yellow legend above a larger white value, anchored to
 * the top right or top left of a banner. Attach or AttachLeft places both texts and stacks rows by
 * advancing a shared y offset, and they hand back the widest legend seen so far. A legend that
 * outgrows the known width triggers the refresh callback so the other rows can be re-laid. Every
 * value change re-aligns the value against the legend's x offset, optionally nudged so decimal
 * digits line up.
 */
using UnityEngine;
using System;
using FrontEnd;
using GUIEngine;

public class MiniGameScoringRow
{
	public enum AlignType { Left, Right, RightFixedDP, Centre }
	/// <summary>
	/// ScoreLarge, ScoreSmall and NoFormat all reach the default branch of SetFormat(FormatType),
	/// so only Time changes how values print.
	/// </summary>
	public enum FormatType { ScoreLarge, ScoreSmall, Time, NoFormat }
	
	private const string c_timeFormat = "0.0";
	private const float c_defaultXOffset = -20f;
    private AlignType LegendAlign { get; set; }
    private AlignType ValueAlign { get; set; }

    private GUIEngine.GUIText m_legend;
    private GUIEngine.GUIText m_value;
    private string m_format = string.Empty;
    /// <summary>
    /// For each digit 0-9, how much narrower it is than the widest digit in the value font; built
    /// only for RightFixedDP.
    /// </summary>
    private float[] m_numberOffsets;
    /// <summary>
    /// Widest legend width known to this row; the Legend setter fires the refresh callback only
    /// when a new legend exceeds it.
    /// </summary>
    private float m_containerWidth;
	
	/// <summary>
	/// Called with this row and its new legend width so the owner can re-lay the other rows.
	/// </summary>
	public Action<MiniGameScoringRow, float> m_refreshAllRows;

    private bool m_flashing;
    /// <summary>
    /// Runs from 0 to 1 over one flash cycle.
    /// </summary>
    private float m_flashingPhase;
	private const float c_flashScale = 0.4f;

    internal MiniGameScoringRow(string _legend, AlignType _legendAlignType, AlignType _valueAlignType, Action<MiniGameScoringRow, float> _refreshFunction)
    {
		m_refreshAllRows = _refreshFunction;
        LegendAlign = _legendAlignType;
        ValueAlign = _valueAlignType;
        m_legend = new GUIEngine.GUIText(GUIFonts.Small, _legend);
        m_legend.Colour = GUIColour.Yellow;
        m_value = new GUIEngine.GUIText(GUIFonts.Medium, string.Empty);
        m_value.Colour = GUIColour.White;
        if (ValueAlign == AlignType.RightFixedDP)
        {
            // Measures each digit by setting it as the value text and reading its width, then
            // clears the text again.
            m_numberOffsets = new float[10];
            float maxNumberWidth = 0f;
            for (int i = 0; i < 10; ++i)
            {
                m_value.Text = i.ToString();
                m_numberOffsets[i] = m_value.Size.x;
                maxNumberWidth = Math.Max(maxNumberWidth, m_value.Size.x);
            }
            for (int i = 0; i < 10; ++i)
            {
                // Example: with the widest digit 10 wide and "1" 6 wide, slot 1 holds 4.
                m_numberOffsets[i] = maxNumberWidth - m_numberOffsets[i];
            }
            m_value.Text = string.Empty;
        }
    }

    public void SetFormat(string _format)
    {
        m_format = _format;
    }

    public void SetFormat(FormatType _format)
    {
        switch (_format)
        {
            case FormatType.Time:
                SetFormat(c_timeFormat);
                break;
            default:
                SetFormat(string.Empty);
                break;
        }
    }

    public string Legend
    {
        get { return m_legend.Text; }
        set
        {
            // Assigning the same text does nothing, so it neither resizes nor re-lays the row.
            if (m_legend.Text != value)
            {
                m_legend.Text = value;
				// Legend case needs refresh action so it can correct the width of the other rows
				if (m_legend.Size.x > m_containerWidth) // bigger means minimum one row to left must be shifted to keep column
				{
					m_containerWidth = m_legend.Size.x; // use w size ignoring 20 offset
					m_refreshAllRows(this,m_containerWidth); // refreshes all rows according to width and re-calculates container width for centre align
				}
				
                RepositionLegend();
            }
        }
    }

    public void SetValue(string _value)
    {
        m_value.Text = _value;
        RepositionValue();
    }

    public void FormatValue(IFormattable _value)
    {
        // An empty format uses the type's default ToString; for numeric types the null provider
        // means current-culture formatting.
        SetValue(_value.ToString(m_format, null));
    }

    /// <summary>
    /// Turning _on off does not stop at once: the current cycle runs until the phase wraps past 1,
    /// then the phase resets to 0. The brightness factor then goes back to 1, so the value ends at
    /// full white.
    /// </summary>
    public bool UpdateFlashing(bool _on, float _frequency)
    {
        if (_on)
        {
            m_flashing = true;
        }

        if (m_flashing)
        {
            m_flashingPhase += Time.deltaTime * _frequency;
            if (m_flashingPhase > 1f)
            {
                m_flashingPhase -= 1f;
                if (!_on)
                {
                    m_flashing = false;
                    m_flashingPhase = 0f;
                }
            }
			// value is 0.6+-0.4
            m_value.Colour = GUIColour.White * (((float)Math.Cos(m_flashingPhase * Math.PI * 2f)) * c_flashScale + 0.6f);
        }
        // True while a cycle is still running, including the last one after _on turned false.
        return m_flashing;
    }

    public void Attach(GUIBanner _container, ref float io_yOffset, ref float io_maxWidth)
    {
        io_maxWidth = Math.Max(io_maxWidth, m_legend.Size.x);
        string tempText = m_legend.Text;
        m_legend.Text = string.Empty;
        _container.Layout.Add(m_legend, GUILocation.TopRight, new Vector2(c_defaultXOffset, io_yOffset));
        m_legend.Text = tempText;
        // Advances the caller's running y so the next attached row sits below this one.
        io_yOffset += m_legend.Size.y;
        _container.Layout.Add(m_value, GUILocation.TopRight, new Vector2(c_defaultXOffset, io_yOffset));
        // The value holds a space before its height is read, so an empty value still takes up a
        // line of height.
        m_value.Text = " ";
        io_yOffset += m_value.Size.y;
        RecalculatePositions(io_maxWidth);
    }
	
	/// <summary>
	/// Mirrors Attach with a positive x offset from the left, but _yOffset is passed by value, so
	/// the caller's offset does not move.
	/// </summary>
	public void AttachLeft(GUIBanner _container, float _yOffset, ref float io_maxWidth)
    {
        io_maxWidth = Math.Max(io_maxWidth, m_legend.Size.x);
        string tempText = m_legend.Text;
        m_legend.Text = string.Empty;
        _container.Layout.Add(m_legend, GUILocation.TopLeft, new Vector2(-c_defaultXOffset, _yOffset));
        m_legend.Text = tempText;
        _yOffset += m_legend.Size.y;
        _container.Layout.Add(m_value, GUILocation.TopLeft, new Vector2(-c_defaultXOffset, _yOffset));
        m_value.Text = " ";
        _yOffset += m_value.Size.y;
        RecalculatePositions(io_maxWidth);
    }

    /// <summary>
    /// Stores the width shared by all rows; a refresh callback can use this to push a new width to
    /// each row.
    /// </summary>
    public void RecalculatePositions(float _containerWidth)
    {
        m_containerWidth = _containerWidth;
        RepositionLegend();
    }

    private void RepositionLegend()
    {
        RepositionValue();
    }

    private void RepositionValue()
    {
        float valueOffset = 0f;
		
		// special case for values to have decimal points fixed, known width of decimal points!
        if (ValueAlign == AlignType.RightFixedDP)
        {
            float offsetFromUnitDigit = 0f;
            // When there is no '.', IndexOf gives -1, so the loop starts at 0 and never runs; a
            // trailing '.' also leaves no digits to visit.
            for (int digitPos = m_value.Text.IndexOf('.') + 1; digitPos > 0 && digitPos < m_value.Text.Length; ++digitPos)
            {
                int i = (int)Char.GetNumericValue(m_value.Text, digitPos);
                offsetFromUnitDigit += m_numberOffsets[i];
            }
            // Example: "2.41" shifts the value left by the offsets for 4 and 1 added together.
            valueOffset -= offsetFromUnitDigit;
        }
		
		//now value x offset is always the same as legend width
		m_value.AOffset = new Vector2(m_legend.AOffset.x + valueOffset, m_value.AOffset.y);
    }
}
