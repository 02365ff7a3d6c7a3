// Stand-in for ComponentFactory.Krypton.Toolkit, written from the project's calls: the palette and value objects.
// They only hold values; each change calls back the owning control, which passes what WinForms can show
// on to its own BackColor, ForeColor, Font, Text or Image. Unset values (Color.Empty, null, Inherit) defer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// PaletteHolder keeps the change callback that each palette object gets from its owning
    /// control. Set writes the field and then runs that callback, even when the value is unchanged.
    /// Composite holders pass the same callback to their children, so a change anywhere in a state
    /// tree reaches the owner. PaletteApplier walks an ordered array of states and picks the first
    /// value that differs from its unset marker. It remembers which properties it has set, so it
    /// resets each one only when the palette stops naming it.
    /// </summary>
    public abstract class PaletteHolder
    {
        private readonly Action _changed;

        internal PaletteHolder(Action changed)
        {
            _changed = changed;
        }

        internal Action Changed
        {
            get { return _changed; }
        }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            if (_changed != null)
            {
                _changed();
            }
        }
    }

    // Background: the Back of buttons and groups, and the whole StateCommon of panels and border edges.
    public class PaletteBack : PaletteHolder
    {
        private Color _color1;
        private Color _color2;
        private PaletteColorStyle _colorStyle = PaletteColorStyle.Inherit;
        private InheritBool _draw = InheritBool.Inherit;
        private Image _image;
        private PaletteImageStyle _imageStyle = PaletteImageStyle.Inherit;

        internal PaletteBack(Action changed) : base(changed)
        {
        }

        public Color Color1 { get { return _color1; } set { Set(ref _color1, value); } }
        /// <summary>
        /// Color2 and ColorStyle are stored and run the callback, but nothing applies them; in
        /// Krypton they give the second colour and the gradient style of the drawn background.
        /// </summary>
        public Color Color2 { get { return _color2; } set { Set(ref _color2, value); } }
        public PaletteColorStyle ColorStyle { get { return _colorStyle; } set { Set(ref _colorStyle, value); } }
        public InheritBool Draw { get { return _draw; } set { Set(ref _draw, value); } }
        public Image Image { get { return _image; } set { Set(ref _image, value); } }
        public PaletteImageStyle ImageStyle { get { return _imageStyle; } set { Set(ref _imageStyle, value); } }
    }

    public class PaletteBorder : PaletteHolder
    {
        private Color _color1;
        private Color _color2;
        private InheritBool _draw = InheritBool.Inherit;
        private PaletteDrawBorders _drawBorders = PaletteDrawBorders.Inherit;
        private int _rounding = -1;
        private int _width = -1;

        internal PaletteBorder(Action changed) : base(changed)
        {
        }

        public Color Color1 { get { return _color1; } set { Set(ref _color1, value); } }
        public Color Color2 { get { return _color2; } set { Set(ref _color2, value); } }
        public InheritBool Draw { get { return _draw; } set { Set(ref _draw, value); } }
        public PaletteDrawBorders DrawBorders { get { return _drawBorders; } set { Set(ref _drawBorders, value); } }
        public int Rounding { get { return _rounding; } set { Set(ref _rounding, value); } }
        public int Width { get { return _width; } set { Set(ref _width, value); } }
    }

    public class PaletteText : PaletteHolder
    {
        private Color _color1;
        private Color _color2;
        private Font _font;
        private PaletteRelativeAlign _textH = PaletteRelativeAlign.Inherit;
        private PaletteRelativeAlign _textV = PaletteRelativeAlign.Inherit;
        private InheritBool _multiLine = InheritBool.Inherit;

        internal PaletteText(Action changed) : base(changed)
        {
        }

        public Color Color1 { get { return _color1; } set { Set(ref _color1, value); } }
        public Color Color2 { get { return _color2; } set { Set(ref _color2, value); } }
        public Font Font { get { return _font; } set { Set(ref _font, value); } }
        public PaletteRelativeAlign TextH { get { return _textH; } set { Set(ref _textH, value); } }
        public PaletteRelativeAlign TextV { get { return _textV; } set { Set(ref _textV, value); } }
        public InheritBool MultiLine { get { return _multiLine; } set { Set(ref _multiLine, value); } }
    }

    public class PaletteContentImage : PaletteHolder
    {
        private PaletteRelativeAlign _imageH = PaletteRelativeAlign.Inherit;
        private PaletteRelativeAlign _imageV = PaletteRelativeAlign.Inherit;

        internal PaletteContentImage(Action changed) : base(changed)
        {
        }

        public PaletteRelativeAlign ImageH { get { return _imageH; } set { Set(ref _imageH, value); } }
        public PaletteRelativeAlign ImageV { get { return _imageV; } set { Set(ref _imageV, value); } }
    }

    // Content: the texts and image of buttons and labels (ShortText, LongText, Image, DrawFocus, Padding),
    // and the single text of input controls and grid cells (Color1, Color2, Font, TextH, TextV).
    public class PaletteContent : PaletteText
    {
        private InheritBool _drawFocus = InheritBool.Inherit;
        private Padding _padding = new Padding(-1);

        internal PaletteContent(Action changed) : base(changed)
        {
            ShortText = new PaletteText(changed);
            LongText = new PaletteText(changed);
            Image = new PaletteContentImage(changed);
        }

        public PaletteText ShortText { get; private set; }
        public PaletteText LongText { get; private set; }
        public PaletteContentImage Image { get; private set; }
        public InheritBool DrawFocus { get { return _drawFocus; } set { Set(ref _drawFocus, value); } }
        public Padding Padding { get { return _padding; } set { Set(ref _padding, value); } }
    }

    // Back, Border and Content together: the states of buttons, groups, text boxes, forms and grid parts.
    public class PaletteTriple : PaletteHolder
    {
        internal PaletteTriple(Action changed) : base(changed)
        {
            Back = new PaletteBack(changed);
            Border = new PaletteBorder(changed);
            Content = new PaletteContent(changed);
        }

        public PaletteBack Back { get; private set; }
        public PaletteBorder Border { get; private set; }
        public PaletteContent Content { get; private set; }
    }

    public class PaletteDataGridView : PaletteHolder
    {
        private PaletteBackStyle _backStyle;

        internal PaletteDataGridView(Action changed) : base(changed)
        {
            Background = new PaletteBack(changed);
            DataCell = new PaletteTriple(changed);
            HeaderColumn = new PaletteTriple(changed);
            HeaderRow = new PaletteTriple(changed);
        }

        public PaletteBack Background { get; private set; }
        public PaletteBackStyle BackStyle { get { return _backStyle; } set { Set(ref _backStyle, value); } }
        public PaletteTriple DataCell { get; private set; }
        public PaletteTriple HeaderColumn { get; private set; }
        public PaletteTriple HeaderRow { get; private set; }
    }

    public class PaletteWrapLabel : PaletteHolder
    {
        private Font _font;
        private Color _textColor;

        internal PaletteWrapLabel(Action changed) : base(changed)
        {
        }

        public Font Font { get { return _font; } set { Set(ref _font, value); } }
        public Color TextColor { get { return _textColor; } set { Set(ref _textColor, value); } }
    }

    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    public class ImageStates : PaletteHolder
    {
        private Image _imagePressed;
        private Image _imageTracking;
        private Image _imageCheckedNormal;
        private Image _imageCheckedPressed;
        private Image _imageCheckedTracking;

        internal ImageStates(Action changed) : base(changed)
        {
        }

        public Image ImagePressed { get { return _imagePressed; } set { Set(ref _imagePressed, value); } }
        public Image ImageTracking { get { return _imageTracking; } set { Set(ref _imageTracking, value); } }
        public Image ImageCheckedNormal { get { return _imageCheckedNormal; } set { Set(ref _imageCheckedNormal, value); } }
        public Image ImageCheckedPressed { get { return _imageCheckedPressed; } set { Set(ref _imageCheckedPressed, value); } }
        public Image ImageCheckedTracking { get { return _imageCheckedTracking; } set { Set(ref _imageCheckedTracking, value); } }
    }

    // Values of buttons, labels and check boxes: Text is the control's own Text.
    public class ContentValues : PaletteHolder
    {
        private readonly Control _owner;
        private string _extraText = "";
        private Image _image;
        private Color _imageTransparentColor;

        internal ContentValues(Control owner, Action changed) : base(changed)
        {
            _owner = owner;
            ImageStates = new ImageStates(changed);
        }

        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }

        public string ExtraText { get { return _extraText; } set { Set(ref _extraText, value ?? ""); } }
        public Image Image { get { return _image; } set { Set(ref _image, value); } }
        public Color ImageTransparentColor { get { return _imageTransparentColor; } set { Set(ref _imageTransparentColor, value); } }
        public ImageStates ImageStates { get; private set; }
    }

    // Picks the first set value along a chain of states and applies it to a control property.
    internal sealed class PaletteApplier
    {
        private readonly HashSet<string> _owned = new HashSet<string>();

        internal static T Pick<TState, T>(IEnumerable<TState> states, Func<TState, T> get, T unset)
        {
            foreach (TState state in states)
            {
                T value = get(state);
                if (!EqualityComparer<T>.Default.Equals(value, unset))
                {
                    return value;
                }
            }
            return unset;
        }

        // Sets the property while the palette names a value; resets it once when the palette stops naming one,
        // so values the code sets on the control itself are left alone.
        internal void Apply<T>(string name, T value, T unset, Action<T> set, Action reset)
        {
            if (!EqualityComparer<T>.Default.Equals(value, unset))
            {
                set(value);
                _owned.Add(name);
            }
            else if (_owned.Remove(name))
            {
                reset();
            }
        }

        // Back colour and image of a control; true when the palette names any of them.
        internal bool ApplyBack(Control control, PaletteBack[] backs)
        {
            InheritBool draw = Pick(backs, b => b.Draw, InheritBool.Inherit);
            Color color = draw == InheritBool.False ? Color.Transparent : Pick(backs, b => b.Color1, Color.Empty);
            Image image = draw == InheritBool.False ? null : Pick(backs, b => b.Image, null);
            PaletteImageStyle style = Pick(backs, b => b.ImageStyle, PaletteImageStyle.Inherit);
            Apply("BackColor", color, Color.Empty, v => control.BackColor = v, control.ResetBackColor);
            Apply("BackgroundImage", image, null, v => control.BackgroundImage = v, () => control.BackgroundImage = null);
            Apply("BackgroundImageLayout", style, PaletteImageStyle.Inherit,
                v => control.BackgroundImageLayout = Layout(v), () => control.BackgroundImageLayout = ImageLayout.Tile);
            return !color.IsEmpty || image != null || draw != InheritBool.Inherit;
        }

        // Text colour and font of a control.
        internal void ApplyText(Control control, PaletteText[] texts, Func<Font, Font> adjustFont)
        {
            Apply("ForeColor", Pick(texts, t => t.Color1, Color.Empty), Color.Empty, v => control.ForeColor = v, control.ResetForeColor);
            Font font = Pick(texts, t => t.Font, null);
            if (adjustFont != null)
            {
                font = adjustFont(font);
            }
            Apply("Font", font, null, v => control.Font = v, control.ResetFont);
        }

        // Alignment named by a pair of palette values, or null when both defer.
        internal static ContentAlignment? Align<TState>(TState[] states, Func<TState, PaletteRelativeAlign> getH,
            Func<TState, PaletteRelativeAlign> getV)
        {
            PaletteRelativeAlign h = Pick(states, getH, PaletteRelativeAlign.Inherit);
            PaletteRelativeAlign v = Pick(states, getV, PaletteRelativeAlign.Inherit);
            if (h == PaletteRelativeAlign.Inherit && v == PaletteRelativeAlign.Inherit)
            {
                return null;
            }
            return Align(h, v);
        }

        internal static ContentAlignment Align(PaletteRelativeAlign h, PaletteRelativeAlign v)
        {
            int col = h == PaletteRelativeAlign.Near ? 0 : h == PaletteRelativeAlign.Far ? 2 : 1;
            int row = v == PaletteRelativeAlign.Near ? 0 : v == PaletteRelativeAlign.Far ? 2 : 1;
            // ContentAlignment: TopLeft = 1, doubling along the row, then 16x per row.
            return (ContentAlignment)((1 << col) << (row * 4));
        }

        internal static ImageLayout Layout(PaletteImageStyle style)
        {
            switch (style)
            {
                case PaletteImageStyle.Stretch:
                case PaletteImageStyle.StretchNineWay:
                    return ImageLayout.Stretch;
                case PaletteImageStyle.Tile:
                // TileFlipXY tiles here without flipping, unlike Krypton, which mirrors alternate
                // tiles in both directions.
                case PaletteImageStyle.TileFlipXY:
                    return ImageLayout.Tile;
                case PaletteImageStyle.CenterMiddle:
                    return ImageLayout.Center;
                default:
                    return ImageLayout.None;
            }
        }
    }
}
