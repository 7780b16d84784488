using System;

using FrontEnd;

namespace Microsoft.Xna.Framework.Graphics.Localization
{

// Splits text into lines no wider than a given width. Lines break at spaces, or between
// characters where one of them is East Asian (those scripts have no spaces between words).
public static class WordWrap
{
    public delegate float CharWidth(GUIFonts.Type _font, char _character);

    private static CharWidth s_charWidth;

    // _reserved is not used.
    public static void SetCallback(CharWidth _charWidth, object _reserved)
    {
        s_charWidth = _charWidth;
    }

    // Finds the first line of _text: o_line gets it (null when _text is empty) and o_lastIndex the index
    // of its last character. Returns the text after the line (without the spaces it broke at), or null.
    public static string FindNextLine(GUIFonts.Type _font, string _text, uint _maxWidth, out string o_line, out int o_lastIndex)
    {
        o_line = null;
        o_lastIndex = 0;
        if (string.IsNullOrEmpty(_text))
        {
            return null;
        }

        // first character that goes past the width
        float width = 0.0f;
        int over = -1;
        for (int i = 0; i < _text.Length; i++)
        {
            width += (s_charWidth != null) ? s_charWidth(_font, _text[i]) : 0.0f;
            if (width > _maxWidth)
            {
                over = i;
                break;
            }
        }

        int end = _text.Length;     // the line is _text[0, end)
        int next = _text.Length;    // the rest starts here
        if (over >= 0)
        {
            end = next = Math.Max(over, 1);
            for (int j = over; j > 0; j--)
            {
                if (_text[j] == ' ')
                {
                    end = j;
                    next = j;
                    break;
                }
                if (IsEastAsian(_text[j]) || IsEastAsian(_text[j - 1]))
                {
                    end = next = j;
                    break;
                }
            }
            while (end > 1 && _text[end - 1] == ' ')
            {
                end--;
            }
            while (next < _text.Length && _text[next] == ' ')
            {
                next++;
            }
        }

        o_line = _text.Substring(0, end);
        o_lastIndex = end - 1;
        return (next < _text.Length) ? _text.Substring(next) : null;
    }

    private static bool IsEastAsian(char _c)
    {
        return _c >= '\u2E80';
    }
}

}
