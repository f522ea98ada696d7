/*
 * Read scans the markup once and gathers plain characters into a run, which goes to the text's
 * AddContent whenever a tag starts or the input ends. Two stacks, styles and links, hold the
 * current formatting. ReadTag pushes on opening tags and pops on closing ones, so each run takes
 * whatever is on top of both stacks when it is flushed. Derive, Attribute and Entity build font
 * variants, read tag attributes and decode character references.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Obmevel.Drawing.Layout.Text
{
    /// <summary>
    /// Reads simple HTML-like markup into a text: b/strong, i/em, u, s/strike, sub, sup, font
    /// (face, size in points, color), a href, br and the end of p, and the entities lt, gt, amp,
    /// quot, apos, nbsp and &amp;#N;. Other tags are skipped, and an unmatched close is ignored.
    /// Runs start from the text's style, or the default style when it has none.
    /// </summary>
    public class HTMLReader
    {
        /// <summary>
        /// Matches name=value pairs, with the value double-quoted, single-quoted, or bare up to
        /// white space or '&gt;'. The tag name itself never matches, since no '=' follows it.
        /// </summary>
        private static Regex _attribute = new Regex("(\\w+)\\s*=\\s*(\"[^\"]*\"|'[^']*'|[^\\s>]+)");
        /// <summary>
        /// Each tag listed here pushes exactly one style when it opens, and its close pops one.
        /// Pairs are counted, not matched, so in &lt;b&gt;&lt;i&gt;x&lt;/b&gt;y the &lt;/b&gt;
        /// removes the italic and y stays bold.
        /// </summary>
        private static string[] _styleTags = { "b", "strong", "i", "em", "u", "s", "strike", "sub", "sup", "font" };

        /// <summary>
        /// With normalize on, each run of white space, line ends included, becomes one space as
        /// in HTML; otherwise white space is kept and line ends break the line.
        /// </summary>
        public void Read(IText text, string markup, bool normalize)
        {
            if (markup == null)
            {
                return;
            }

            ArrayList styles = new ArrayList();
            ArrayList links  = new ArrayList();
            styles.Add(text.Style != null ? text.Style : Text.DefaultStyle);
            links.Add(null);

            StringBuilder run = new StringBuilder();
            // True right after a collapsed space was added, so the white space that follows adds
            // nothing; leading white space still gives one space.
            bool space = false;
            int i = 0;
            int n = markup.Length;

            while (i < n)
            {
                char ch = markup[i];
                int end = -1;

                if (ch == '<')
                {
                    end = markup.IndexOf('>', i);
                }
                else if (ch == '&')
                {
                    end = markup.IndexOf(';', i);
                }

                if (ch == '<' && end > i)
                {
                    // Flushing first keeps the old style for the text before the tag: a<b>c</b>
                    // adds a plain, then adds c in bold when </b> is reached.
                    Flush(text, run, styles, links);
                    ReadTag(text, markup.Substring(i + 1, end - i - 1), styles, links);
                    i = end + 1;
                    continue;
                }

                // end - i is 5 for &nbsp; and 7 for &#65535;. An unknown or longer reference falls
                // through: the '&' is added as text and the rest is read on as ordinary
                // characters.
                if (ch == '&' && end > i && end - i <= 8)
                {
                    char decoded = Entity(markup.Substring(i + 1, end - i - 1));

                    if (decoded != '\0')
                    {
                        // A decoded character bypasses white-space collapsing. So &nbsp; survives
                        // normalize, while a literal no-break space, which Char.IsWhiteSpace
                        // accepts, becomes an ordinary space.
                        run.Append(decoded);
                        space = false;
                        i = end + 1;
                        continue;
                    }
                }

                if (normalize && Char.IsWhiteSpace(ch))
                {
                    if (!space)
                    {
                        run.Append(' ');
                    }

                    space = true;
                }
                else
                {
                    run.Append(ch);
                    space = false;
                }

                i++;
            }

            Flush(text, run, styles, links);
        }

        private static void Flush(IText text, StringBuilder run, ArrayList styles, ArrayList links)
        {
            // Empty runs are skipped, so adjacent tags add nothing; setting Length to 0 reuses the
            // builder.
            if (run.Length > 0)
            {
                text.AddContent(run.ToString(), (Style)styles[styles.Count - 1], (Hyperlink)links[links.Count - 1]);
                run.Length = 0;
            }
        }

        private static void ReadTag(IText text, string tag, ArrayList styles, ArrayList links)
        {
            tag = tag.Trim();
            bool closing = tag.StartsWith("/");

            if (closing)
            {
                tag = tag.Substring(1);
            }

            int length = 0;

            while (length < tag.Length && Char.IsLetter(tag[length]))
            {
                length++;
            }

            // Only the leading letters form the name, lowered: br/ gives br, font color=... gives
            // font, and h1 gives h, which matches nothing and is skipped.
            string name = tag.Substring(0, length).ToLower();
            Style style = (Style)styles[styles.Count - 1];

            switch (name)
            {
                // A closing </br> also reaches here and adds a line end too. The newline goes
                // straight to AddContent, so normalize never collapses it.
                case "br":
                    text.AddContent("\n", style, (Hyperlink)links[links.Count - 1]);
                    return;

                case "p":
                    if (closing)
                    {
                        text.AddEOP();
                    }
                    return;

                case "a":
                    if (closing)
                    {
                        Pop(links);
                    }
                    else
                    {
                        links.Add(new Hyperlink(Attribute(tag, "href")));
                    }
                    return;
            }

            if (closing)
            {
                if (Array.IndexOf(_styleTags, name) >= 0)
                {
                    Pop(styles);
                }
                return;
            }

            Style derived = null;

            switch (name)
            {
                case "b":
                case "strong":
                    derived = Derive(style, FontStyle.Bold, null, 0f);
                    break;

                case "i":
                case "em":
                    derived = Derive(style, FontStyle.Italic, null, 0f);
                    break;

                case "u":
                    derived = Derive(style, FontStyle.Underline, null, 0f);
                    break;

                case "s":
                case "strike":
                    derived = Derive(style, FontStyle.Strikeout, null, 0f);
                    break;

                case "sub":
                    derived = new Style(style);
                    derived.FontVariant = FontVariant.Subscript;
                    break;

                case "sup":
                    derived = new Style(style);
                    derived.FontVariant = FontVariant.Superscript;
                    break;

                case "font":
                    string size = Attribute(tag, "size");
                    // The size is parsed with the invariant culture, so 10.5 reads the same
                    // everywhere; a value that is not a number throws FormatException, and 0 keeps
                    // the current size. FontStyle.Regular is 0, so no style is added.
                    derived = Derive(style, FontStyle.Regular, Attribute(tag, "face"), size == null ? 0f : Single.Parse(size, CultureInfo.InvariantCulture));
                    string color = Attribute(tag, "color");

                    if (color != null)
                    {
                        derived.Brush = new SolidBrush(ColorTranslator.FromHtml(color));
                    }
                    break;
            }

            if (derived != null)
            {
                styles.Add(derived);
            }
        }

        /// <summary>
        /// A copy of the style with a font style added and, when given, another face or size.
        /// </summary>
        private static Style Derive(Style style, FontStyle add, string face, float size)
        {
            Style derived = new Style(style);
            LocalFont local = style.LocalFont;
            Font font = style.Font;

            // LocalFont is checked first, so when both are set only it changes and Font is copied
            // unchanged. With neither set, the result is a plain copy and the tag has no visible
            // effect.
            if (local != null)
            {
                derived.LocalFont = new LocalFont(face != null ? face : local.Name, size > 0 ? size : local.Size, local.Style | add);
            }
            else if (font != null)
            {
                // Styles are OR-ed: Arial 10 Bold plus Italic gives Arial 10 Bold|Italic, and a
                // nested b changes nothing.
                derived.Font = new Font(face != null ? face : font.Name, size > 0 ? size : font.Size, font.Style | add);
            }

            return derived;
        }

        // The first entry is the text's own style or no link, and is never removed.
        private static void Pop(ArrayList stack)
        {
            if (stack.Count > 1)
            {
                stack.RemoveAt(stack.Count - 1);
            }
        }

        private static string Attribute(string tag, string name)
        {
            foreach (Match match in _attribute.Matches(tag))
            {
                // Names compare without regard to case, and the first match wins, so SIZE=3
                // answers a request for size.
                if (String.Compare(match.Groups[1].Value, name, true) == 0)
                {
                    return match.Groups[2].Value.Trim('"', '\'');
                }
            }

            return null;
        }

        // Returns '\0' for an entity it does not know, which is then read as plain text.
        private static char Entity(string name)
        {
            switch (name)
            {
                case "lt":   return '<';
                case "gt":   return '>';
                case "amp":  return '&';
                case "quot": return '"';
                case "apos": return '\'';
                case "nbsp": return '\u00A0';
            }

            int code;

            // Only decimal references count: &#65; gives 'A', while &#x41; fails to parse. 0 is
            // refused because '\0' means unknown, and values above 0xFFFF do not fit in one char.
            if (name.StartsWith("#") && Int32.TryParse(name.Substring(1), out code) && code > 0 && code < 0x10000)
            {
                return (char)code;
            }

            return '\0';
        }
    }
}
