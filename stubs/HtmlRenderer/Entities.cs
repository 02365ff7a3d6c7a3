// Stand-in for the HtmlRenderer library, written from the project's calls: the event argument and style types.
using System;

namespace HtmlRenderer.Entities
{
    public class HtmlLinkClickedEventArgs : EventArgs
    {
        public HtmlLinkClickedEventArgs(string link)
        {
            Link = link;
        }

        // The href of the clicked link.
        public string Link { get; private set; }
    }

    // Named by HtmlRender.Measure's signature only; the stand-in applies no style sheets.
    public sealed class CssData
    {
        private CssData()
        {
        }
    }

    // Named by HtmlRender.Measure's signature only; the stand-in loads no style sheets.
    public sealed class HtmlStylesheetLoadEventArgs : EventArgs
    {
        private HtmlStylesheetLoadEventArgs()
        {
        }
    }

    // Named by HtmlRender.Measure's signature only; the stand-in loads no images.
    public sealed class HtmlImageLoadEventArgs : EventArgs
    {
        private HtmlImageLoadEventArgs()
        {
        }
    }
}
