/*
 * Formats text for display: WarpWord inserts line breaks so no line passes a given width, and
 * Seperate cuts a string into fixed-size chunks joined by a separator.
 */
using System.Text;

// Line breaking for text meshes: a width counts a wide (CJK) character as 2 and any other as 1.
public static class StringUtil
{
    public static string WarpWord(string text, int width)
    {
        StringBuilder sb = new StringBuilder();
        int line = 0;
        foreach (char c in text)
        {
            // An existing newline is copied through and restarts the width count, so the caller's
            // own line breaks are kept.
            if (c == '\n')
            {
                line = 0;
            }
            else
            {
                // Any char above 0xFF counts as 2. With width 5, "ab中文" reaches 4 after 中, and 文
                // would make it 6, so a newline goes in before 文.
                int w = c > 0xFF ? 2 : 1;
                if (line + w > width)
                {
                    sb.Append('\n');
                    line = 0;
                }
                line += w;
            }
            sb.Append(c);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Joining with newlines makes each array entry start its own line before wrapping.
    /// </summary>
    public static string WarpWord(string[] lines, int width)
    {
        return WarpWord(string.Join("\n", lines), width);
    }

    // Puts separator after every count characters.
    public static string Seperate(string text, int count, string separator)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < text.Length; i += count)
        {
            if (i > 0)
            {
                sb.Append(separator);
            }
            // The last chunk takes whatever is left, so "abcdefg" with count 3 and "-" gives
            // "abc-def-g". Empty text gives an empty string.
            sb.Append(text, i, System.Math.Min(count, text.Length - i));
        }
        return sb.ToString();
    }
}
