// Stand-in for ComponentFactory.Krypton.Toolkit, written from the project's calls: labels, link labels and wrap labels.
// They are WinForms labels; the palette's ShortText sets colour, font and alignment, Values the text and image.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// KryptonLabel collects its palette states, most specific first, and passes their ShortText
    /// values and its Values image to a PaletteApplier whenever any of them changes.
    /// KryptonLinkLabel puts OverrideNotVisited in front until the link is visited, and underlines
    /// the chosen font according to LinkBehavior and hover. KryptonWrapLabel applies only a font
    /// and a text colour.
    /// </summary>
    public class KryptonLabel : Label
    {
        private readonly PaletteApplier _applier = new PaletteApplier();

        public KryptonLabel()
        {
            Action changed = ApplyPalette;
            Values = new ContentValues(this, changed);
            StateCommon = new PaletteContent(changed);
            StateNormal = new PaletteContent(changed);
            AutoSize = true;
            BackColor = Color.Transparent;
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
        }

        public ContentValues Values { get; private set; }
        public PaletteContent StateCommon { get; private set; }
        public PaletteContent StateNormal { get; private set; }
        /// <summary>
        /// LabelStyle is only stored in this stub and changes nothing, while in Krypton it selects
        /// the palette style the label draws with.
        /// </summary>
        public LabelStyle LabelStyle { get; set; }

        internal virtual PaletteContent[] CurrentStates()
        {
            return new[] { StateNormal, StateCommon };
        }

        // Lets a link label underline the font the palette chose.
        internal virtual Font AdjustFont(Font font)
        {
            return font;
        }

        internal void ApplyPalette()
        {
            PaletteContent[] states = CurrentStates();
            if (states == null || states[0] == null)
            {
                return;
            }
            PaletteText[] texts = Array.ConvertAll(states, s => s.ShortText);
            _applier.ApplyText(this, texts, AdjustFont);
            ContentAlignment? textAlign = PaletteApplier.Align(texts, t => t.TextH, t => t.TextV);
            if (textAlign.HasValue)
            {
                TextAlign = textAlign.Value;
            }
            ContentAlignment? imageAlign = PaletteApplier.Align(states, s => s.Image.ImageH, s => s.Image.ImageV);
            if (imageAlign.HasValue)
            {
                ImageAlign = imageAlign.Value;
            }
            _applier.Apply("Image", Values.Image, null, v => Image = v, () => Image = null);
        }

        // Krypton sizes a label to its image and text together.
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (Image != null)
            {
                size.Width += Image.Width;
                size.Height = Math.Max(size.Height, Image.Height + Padding.Vertical);
            }
            return size;
        }
    }

    public class KryptonLinkLabel : KryptonLabel
    {
        private bool _linkVisited;
        private bool _hover;
        private Font _underlineBase;
        private Font _underlineFont;

        public KryptonLinkLabel()
        {
            Action changed = ApplyPalette;
            OverrideFocus = new PaletteContent(changed);
            OverrideNotVisited = new PaletteContent(changed);
            LinkBehavior = KryptonLinkBehavior.AlwaysUnderline;
            ForeColor = SystemColors.HotTrack;
            Cursor = Cursors.Hand;
            ApplyPalette();
        }

        public event EventHandler LinkClicked;

        public PaletteContent OverrideFocus { get; private set; }
        public PaletteContent OverrideNotVisited { get; private set; }

        private KryptonLinkBehavior _linkBehavior;

        [DefaultValue(KryptonLinkBehavior.AlwaysUnderline)]
        public KryptonLinkBehavior LinkBehavior
        {
            get { return _linkBehavior; }
            set
            {
                _linkBehavior = value;
                ApplyPalette();
            }
        }

        [DefaultValue(false)]
        public bool LinkVisited
        {
            get { return _linkVisited; }
            set
            {
                _linkVisited = value;
                ApplyPalette();
            }
        }

        internal override PaletteContent[] CurrentStates()
        {
            if (_linkVisited || OverrideNotVisited == null)
            {
                return base.CurrentStates();
            }
            return new[] { OverrideNotVisited, StateNormal, StateCommon };
        }

        internal override Font AdjustFont(Font font)
        {
            bool underline = _linkBehavior == KryptonLinkBehavior.AlwaysUnderline
                || (_linkBehavior == KryptonLinkBehavior.HoverUnderline && _hover);
            if (!underline)
            {
                return font;
            }
            Font basis = font ?? (Parent != null ? Parent.Font : DefaultFont);
            if (basis != _underlineBase)
            {
                _underlineBase = basis;
                _underlineFont = new Font(basis, basis.Style | FontStyle.Underline);
            }
            return _underlineFont;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            ApplyPalette();
        }

        protected override void OnParentFontChanged(EventArgs e)
        {
            base.OnParentFontChanged(e);
            ApplyPalette();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            ApplyPalette();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            ApplyPalette();
            base.OnMouseLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (LinkClicked != null)
            {
                LinkClicked(this, EventArgs.Empty);
            }
        }
    }

    public class KryptonWrapLabel : Label
    {
        private readonly PaletteApplier _applier = new PaletteApplier();

        public KryptonWrapLabel()
        {
            StateCommon = new PaletteWrapLabel(ApplyPalette);
            AutoSize = true;
        }

        public PaletteWrapLabel StateCommon { get; private set; }

        private void ApplyPalette()
        {
            _applier.Apply("Font", StateCommon.Font, null, v => Font = v, ResetFont);
            _applier.Apply("ForeColor", StateCommon.TextColor, Color.Empty, v => ForeColor = v, ResetForeColor);
        }
    }
}
