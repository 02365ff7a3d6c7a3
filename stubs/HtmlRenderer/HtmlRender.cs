// Stand-in for the HtmlRenderer library, written from the project's calls: HTML reduced to plain text and measured.
// Tags are dropped, block tags and <br> break lines, entities are decoded, links are kept as character ranges.
// The font is the first font-family / font-size the HTML's style attributes name.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using HtmlRenderer.Entities;

namespace HtmlRenderer
{
    public static class HtmlRender
    {
        // Size of the HTML laid out as plain text no wider than maxWidth (0: no limit).
        public static SizeF Measure(Graphics g, string html, float maxWidth, CssData cssData,
            EventHandler<HtmlStylesheetLoadEventArgs> stylesheetLoad, EventHandler<HtmlImageLoadEventArgs> imageLoad)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }
            PlainHtml plain = PlainHtml.Parse(html);
            using (Font font = plain.CreateFont())
            {
                return PlainHtml.Measure(g, plain.Text, font ?? System.Windows.Forms.Control.DefaultFont, maxWidth);
            }
        }
    }

    internal sealed class PlainHtml
    {
        private static readonly Regex Hidden = new Regex(@"<(style|script|head|title)\b[^>]*>.*?</\1\s*>|<!--.*?-->",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Tag = new Regex(@"<(/?)([a-zA-Z][a-zA-Z0-9]*)([^>]*)>");
        private static readonly Regex Href = new Regex(@"href\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
        private static readonly Regex FontSize = new Regex(@"font-size\s*:\s*([0-9.]+)\s*(pt|px)", RegexOptions.IgnoreCase);
        private static readonly Regex FontFamily = new Regex(@"font-family\s*:\s*([^;""'<>]+)", RegexOptions.IgnoreCase);
        private static readonly Regex Space = new Regex(@"[ \t\r\n\f]+");
        private static readonly HashSet<string> Blocks = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "p", "div", "li", "ul", "ol", "tr", "table", "h1", "h2", "h3", "h4", "h5", "h6", "blockquote", "body", "hr"
        };

        private readonly StringBuilder _text = new StringBuilder();

        private PlainHtml()
        {
            Links = new List<KeyValuePair<CharacterRange, string>>();
        }

        internal string Text { get; private set; }

        // Character range of each link in Text, with its href.
        internal List<KeyValuePair<CharacterRange, string>> Links { get; private set; }

        private float _fontSize;
        private GraphicsUnit _fontUnit;
        private string _fontFamily;

        internal static PlainHtml Parse(string html)
        {
            PlainHtml result = new PlainHtml();
            html = Hidden.Replace(html ?? "", "");
            Match size = FontSize.Match(html);
            if (size.Success)
            {
                float.TryParse(size.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out result._fontSize);
                result._fontUnit = size.Groups[2].Value.ToLowerInvariant() == "px" ? GraphicsUnit.Pixel : GraphicsUnit.Point;
            }
            Match family = FontFamily.Match(html);
            if (family.Success)
            {
                result._fontFamily = family.Groups[1].Value.Trim();
            }

            int linkStart = -1;
            string linkHref = null;
            int pos = 0;
            foreach (Match tag in Tag.Matches(html))
            {
                result.AppendText(html.Substring(pos, tag.Index - pos));
                pos = tag.Index + tag.Length;
                string name = tag.Groups[2].Value;
                bool closing = tag.Groups[1].Length > 0;
                if (name.Equals("br", StringComparison.OrdinalIgnoreCase))
                {
                    result.NewLine(true);
                }
                else if (Blocks.Contains(name))
                {
                    result.NewLine(false);
                }
                else if (name.Equals("a", StringComparison.OrdinalIgnoreCase))
                {
                    if (!closing)
                    {
                        Match href = Href.Match(tag.Groups[3].Value);
                        linkHref = href.Success ? WebUtility.HtmlDecode(href.Groups[1].Value + href.Groups[2].Value + href.Groups[3].Value) : null;
                        linkStart = result._text.Length;
                    }
                    else if (linkHref != null)
                    {
                        result.AddLink(linkStart, linkHref);
                        linkHref = null;
                    }
                }
            }
            result.AppendText(html.Substring(pos));
            if (linkHref != null)
            {
                result.AddLink(linkStart, linkHref);
            }
            result.TrimLineEnd();
            while (result._text.Length > 0 && result._text[result._text.Length - 1] == '\n')
            {
                result._text.Length--;
            }
            result.Text = result._text.ToString();
            // Trimming may have shortened the end of the last links.
            result.Links.RemoveAll(l => l.Key.First >= result.Text.Length);
            for (int i = 0; i < result.Links.Count; i++)
            {
                CharacterRange range = result.Links[i].Key;
                range.Length = Math.Min(range.Length, result.Text.Length - range.First);
                result.Links[i] = new KeyValuePair<CharacterRange, string>(range, result.Links[i].Value);
            }
            return result;
        }

        // The font the HTML names, or null when it names none.
        internal Font CreateFont()
        {
            if (_fontSize <= 0 && string.IsNullOrEmpty(_fontFamily))
            {
                return null;
            }
            Font basis = System.Windows.Forms.Control.DefaultFont;
            try
            {
                return new Font(string.IsNullOrEmpty(_fontFamily) ? basis.FontFamily.Name : _fontFamily,
                    _fontSize > 0 ? _fontSize : basis.SizeInPoints, FontStyle.Regular, _fontSize > 0 ? _fontUnit : GraphicsUnit.Point);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        // The same layout for measuring and drawing.
        internal static StringFormat CreateFormat()
        {
            return new StringFormat(StringFormat.GenericDefault);
        }

        internal static SizeF Measure(Graphics g, string text, Font font, float maxWidth)
        {
            if (text.Length == 0)
            {
                return SizeF.Empty;
            }
            using (StringFormat format = CreateFormat())
            {
                SizeF area = new SizeF(maxWidth > 0 ? maxWidth : 100000f, 100000f);
                return g.MeasureString(text, font, area, format);
            }
        }

        private void AppendText(string raw)
        {
            string text = WebUtility.HtmlDecode(Space.Replace(raw, " "));
            foreach (char c in text)
            {
                bool atLineStart = _text.Length == 0 || _text[_text.Length - 1] == '\n';
                if (c == ' ' && (atLineStart || _text[_text.Length - 1] == ' '))
                {
                    continue;
                }
                _text.Append(c == '\u00A0' ? ' ' : c);
            }
        }

        // <br> always breaks; a block tag breaks only a line that has text.
        private void NewLine(bool always)
        {
            TrimLineEnd();
            if (always || (_text.Length > 0 && _text[_text.Length - 1] != '\n'))
            {
                _text.Append('\n');
            }
        }

        private void TrimLineEnd()
        {
            while (_text.Length > 0 && _text[_text.Length - 1] == ' ')
            {
                _text.Length--;
            }
        }

        private void AddLink(int start, string href)
        {
            if (start >= 0 && _text.Length > start)
            {
                Links.Add(new KeyValuePair<CharacterRange, string>(new CharacterRange(start, _text.Length - start), href));
            }
        }
    }
}
