// Stand-in for ComponentFactory.Krypton.Toolkit, written from the project's calls: buttons, check buttons and the check set.
// They are WinForms buttons; the palette of the current state (normal, hover, pressed, checked) sets colours, font and images.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// The toolkit's button draws itself from its palette. Here the WinForms Button draws, and
    /// ApplyPalette copies onto it only the back settings, text, alignments, image, padding and a
    /// flat border picked from the states, so other palette settings change nothing on screen.
    /// </summary>
    public class KryptonButton : Button
    {
        private readonly PaletteApplier _applier = new PaletteApplier();

        public KryptonButton()
        {
            Action changed = ApplyPalette;
            Values = new ContentValues(this, changed);
            StateCommon = new PaletteTriple(changed);
            StateNormal = new PaletteTriple(changed);
            StatePressed = new PaletteTriple(changed);
            StateTracking = new PaletteTriple(changed);
            OverrideDefault = new PaletteTriple(changed);
            OverrideFocus = new PaletteTriple(changed);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public ContentValues Values { get; private set; }
        public PaletteTriple StateCommon { get; private set; }
        public PaletteTriple StateNormal { get; private set; }
        public PaletteTriple StatePressed { get; private set; }
        public PaletteTriple StateTracking { get; private set; }
        public PaletteTriple OverrideDefault { get; private set; }
        public PaletteTriple OverrideFocus { get; private set; }
        /// <summary>
        /// PaletteMode is only stored here and never read, so it changes nothing. In the toolkit it
        /// chooses which palette the button draws with.
        /// </summary>
        public PaletteMode PaletteMode { get; set; }

        internal bool Tracking { get; private set; }
        internal bool Pressed { get; private set; }

        // The states that decide the look now, most specific first.
        internal virtual PaletteTriple[] CurrentStates()
        {
            PaletteTriple state = Pressed ? StatePressed : Tracking ? StateTracking : StateNormal;
            return new[] { state, StateNormal, StateCommon };
        }

        internal virtual Image CurrentImage()
        {
            ImageStates images = Values.ImageStates;
            Image image = Pressed ? images.ImagePressed : Tracking ? images.ImageTracking : null;
            return image ?? Values.Image;
        }

        internal void ApplyPalette()
        {
            PaletteTriple[] states = CurrentStates();
            if (states == null || states[0] == null)
            {
                return;
            }
            bool styled = _applier.ApplyBack(this, Array.ConvertAll(states, s => s.Back));
            PaletteText[] texts = Array.ConvertAll(states, s => (PaletteText)s.Content.ShortText);
            _applier.ApplyText(this, texts, null);
            ContentAlignment? textAlign = PaletteApplier.Align(texts, t => t.TextH, t => t.TextV);
            if (textAlign.HasValue)
            {
                TextAlign = textAlign.Value;
            }
            ContentAlignment? imageAlign = PaletteApplier.Align(states, s => s.Content.Image.ImageH, s => s.Content.Image.ImageV);
            if (imageAlign.HasValue)
            {
                ImageAlign = imageAlign.Value;
            }
            _applier.Apply("Image", CurrentImage(), null, v => Image = v, () => Image = null);
            // Content.Padding: -1 on a side defers, which here means no padding on that side.
            Padding padding = PaletteApplier.Pick(states, s => s.Content.Padding, new Padding(-1));
            _applier.Apply("Padding", padding, new Padding(-1),
                v => Padding = new Padding(Math.Max(0, v.Left), Math.Max(0, v.Top), Math.Max(0, v.Right), Math.Max(0, v.Bottom)),
                () => Padding = Padding.Empty);

            InheritBool drawBorder = PaletteApplier.Pick(states, s => s.Border.Draw, InheritBool.Inherit);
            PaletteDrawBorders borders = PaletteApplier.Pick(states, s => s.Border.DrawBorders, PaletteDrawBorders.Inherit);
            Color borderColor = PaletteApplier.Pick(states, s => s.Border.Color1, Color.Empty);
            if (styled || drawBorder != InheritBool.Inherit || borders != PaletteDrawBorders.Inherit || !borderColor.IsEmpty)
            {
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = drawBorder == InheritBool.False || borders == PaletteDrawBorders.None ? 0 : 1;
                if (!borderColor.IsEmpty && borderColor.A == 255)
                {
                    FlatAppearance.BorderColor = borderColor;
                }
                // The hover and pressed looks come from the palette states, not from WinForms.
                FlatAppearance.MouseOverBackColor = BackColor;
                FlatAppearance.MouseDownBackColor = BackColor;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            Tracking = true;
            ApplyPalette();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Tracking = false;
            Pressed = false;
            ApplyPalette();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left)
            {
                Pressed = true;
                ApplyPalette();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (Pressed)
            {
                Pressed = false;
                ApplyPalette();
            }
            base.OnMouseUp(mevent);
        }
    }

    // A button that stays down: a click checks it, and unchecks it again when AllowUncheck is true
    // and it is not in a KryptonCheckSet.
    public class KryptonCheckButton : KryptonButton
    {
        private bool _checked;

        public KryptonCheckButton()
        {
            Action changed = ApplyPalette;
            StateCheckedNormal = new PaletteTriple(changed);
            StateCheckedPressed = new PaletteTriple(changed);
            StateCheckedTracking = new PaletteTriple(changed);
            AllowUncheck = true;
        }

        public event EventHandler CheckedChanged;

        public PaletteTriple StateCheckedNormal { get; private set; }
        public PaletteTriple StateCheckedPressed { get; private set; }
        public PaletteTriple StateCheckedTracking { get; private set; }

        [DefaultValue(true)]
        public bool AllowUncheck { get; set; }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                {
                    return;
                }
                _checked = value;
                if (value && CheckSet != null)
                {
                    CheckSet.OnButtonChecked(this);
                }
                ApplyPalette();
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }
            }
        }

        internal KryptonCheckSet CheckSet { get; set; }

        internal override PaletteTriple[] CurrentStates()
        {
            if (!_checked || StateCheckedNormal == null)
            {
                return base.CurrentStates();
            }
            PaletteTriple state = Pressed ? StateCheckedPressed : Tracking ? StateCheckedTracking : StateCheckedNormal;
            return new[] { state, StateCheckedNormal, StateCommon };
        }

        internal override Image CurrentImage()
        {
            if (!_checked)
            {
                return base.CurrentImage();
            }
            ImageStates images = Values.ImageStates;
            Image image = Pressed ? images.ImageCheckedPressed : Tracking ? images.ImageCheckedTracking : null;
            return image ?? images.ImageCheckedNormal ?? Values.Image;
        }

        // Checked changes before the Click handlers run (and after the form's DialogResult is set by Button).
        protected override void OnClick(EventArgs e)
        {
            if (!_checked)
            {
                Checked = true;
            }
            else if (AllowUncheck && CheckSet == null)
            {
                Checked = false;
            }
            base.OnClick(e);
        }
    }

    // Keeps at most one of its buttons checked; a click on the checked one leaves it checked.
    public class KryptonCheckSet : Component, ISupportInitialize
    {
        public KryptonCheckSet()
        {
            CheckButtons = new KryptonCheckButtonCollection(this);
        }

        public KryptonCheckSet(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public KryptonCheckButtonCollection CheckButtons { get; private set; }

        public KryptonCheckButton CheckedButton
        {
            get
            {
                foreach (KryptonCheckButton button in CheckButtons)
                {
                    if (button.Checked)
                    {
                        return button;
                    }
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    foreach (KryptonCheckButton button in CheckButtons)
                    {
                        button.Checked = false;
                    }
                    return;
                }
                if (!CheckButtons.Contains(value))
                {
                    throw new ArgumentOutOfRangeException("value", "The button is not in this check set.");
                }
                value.Checked = true;
            }
        }

        // -1 when no button is checked; setting -1 unchecks all.
        public int CheckedIndex
        {
            get
            {
                KryptonCheckButton button = CheckedButton;
                return button == null ? -1 : CheckButtons.IndexOf(button);
            }
            set
            {
                CheckedButton = value == -1 ? null : CheckButtons[value];
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void OnButtonChecked(KryptonCheckButton checkedButton)
        {
            foreach (KryptonCheckButton button in CheckButtons)
            {
                if (button != checkedButton && button.Checked)
                {
                    button.Checked = false;
                }
            }
        }
    }

    public class KryptonCheckButtonCollection : Collection<KryptonCheckButton>
    {
        private readonly KryptonCheckSet _set;

        internal KryptonCheckButtonCollection(KryptonCheckSet set)
        {
            _set = set;
        }

        protected override void InsertItem(int index, KryptonCheckButton item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            base.InsertItem(index, item);
            item.CheckSet = _set;
            if (item.Checked)
            {
                _set.OnButtonChecked(item);
            }
        }

        protected override void SetItem(int index, KryptonCheckButton item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].CheckSet = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (KryptonCheckButton button in this)
            {
                button.CheckSet = null;
            }
            base.ClearItems();
        }
    }
}
