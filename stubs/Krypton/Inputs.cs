// Stand-in for ComponentFactory.Krypton.Toolkit, written from the project's calls: text boxes, lists, check boxes,
// radio buttons, track bars and the data grid. Each is the WinForms control; the palette sets colours and fonts.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonTextBox : TextBox
    {
        private readonly PaletteApplier _applier = new PaletteApplier();

        public KryptonTextBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            AlwaysActive = true;
            StateCommon = new PaletteTriple(ApplyPalette);
        }

        public PaletteTriple StateCommon { get; private set; }

        /// <summary>
        /// AlwaysActive is stored here and affects nothing. In the toolkit, when it is false, the
        /// box shows its inactive look until it has focus or the mouse is over it.
        /// </summary>
        [DefaultValue(true)]
        public bool AlwaysActive { get; set; }

        private void ApplyPalette()
        {
            _applier.ApplyText(this, new PaletteText[] { StateCommon.Content }, null);
            PaletteBorder border = StateCommon.Border;
            bool noBorder = border.Draw == InheritBool.False || border.DrawBorders == PaletteDrawBorders.None || border.Width == 0;
            BorderStyle = noBorder ? BorderStyle.None : BorderStyle.FixedSingle;
        }
    }

    public class KryptonRichTextBox : RichTextBox
    {
        private readonly PaletteApplier _applier = new PaletteApplier();

        public KryptonRichTextBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Action changed = ApplyPalette;
            StateCommon = new PaletteTriple(changed);
            StateDisabled = new PaletteTriple(changed);
        }

        public PaletteTriple StateCommon { get; private set; }
        public PaletteTriple StateDisabled { get; private set; }

        private void ApplyPalette()
        {
            if (StateDisabled == null)
            {
                return;
            }
            PaletteTriple[] states = Enabled ? new[] { StateCommon } : new[] { StateDisabled, StateCommon };
            Color back = PaletteApplier.Pick(states, s => s.Back.Color1, Color.Empty);
            _applier.Apply("BackColor", back, Color.Empty, v => BackColor = v, ResetBackColor);
            _applier.ApplyText(this, Array.ConvertAll(states, s => (PaletteText)s.Content), null);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyPalette();
        }
    }

    /// <summary>
    /// Here this is the WinForms ComboBox itself, with no palette, and BeginInit and EndInit do
    /// nothing. The toolkit's combo box is its own control that hosts an inner ComboBox and draws
    /// itself from a palette.
    /// </summary>
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonListBox : ListBox
    {
    }

    public class KryptonCheckBox : CheckBox
    {
        private readonly PaletteApplier _applier = new PaletteApplier();
        private VisualOrientation _checkPosition = VisualOrientation.Left;

        public KryptonCheckBox()
        {
            Action changed = ApplyPalette;
            Values = new ContentValues(this, changed);
            StateCommon = new PaletteContent(changed);
            AutoSize = true;
        }

        public ContentValues Values { get; private set; }
        public PaletteContent StateCommon { get; private set; }
        /// <summary>
        /// LabelStyle is stored but never read here, so every check box uses the same text
        /// settings. In the toolkit it picks the palette's label style for the text.
        /// </summary>
        public LabelStyle LabelStyle { get; set; }

        [DefaultValue(VisualOrientation.Left)]
        public VisualOrientation CheckPosition
        {
            get { return _checkPosition; }
            set
            {
                _checkPosition = value;
                switch (value)
                {
                    case VisualOrientation.Top:
                        CheckAlign = ContentAlignment.TopCenter;
                        TextAlign = ContentAlignment.BottomCenter;
                        break;
                    case VisualOrientation.Bottom:
                        CheckAlign = ContentAlignment.BottomCenter;
                        TextAlign = ContentAlignment.TopCenter;
                        break;
                    case VisualOrientation.Right:
                        CheckAlign = ContentAlignment.MiddleRight;
                        TextAlign = ContentAlignment.MiddleLeft;
                        break;
                    default:
                        CheckAlign = ContentAlignment.MiddleLeft;
                        TextAlign = ContentAlignment.MiddleLeft;
                        break;
                }
            }
        }

        private void ApplyPalette()
        {
            _applier.ApplyText(this, new PaletteText[] { StateCommon.ShortText }, null);
            _applier.Apply("Image", Values.Image, null, v => Image = v, () => Image = null);
        }
    }

    public class KryptonRadioButton : RadioButton
    {
        private readonly PaletteApplier _applier = new PaletteApplier();

        public KryptonRadioButton()
        {
            Action changed = ApplyPalette;
            Values = new ContentValues(this, changed);
            StateCommon = new PaletteContent(changed);
            AutoSize = true;
        }

        public ContentValues Values { get; private set; }
        public PaletteContent StateCommon { get; private set; }

        private void ApplyPalette()
        {
            _applier.ApplyText(this, new PaletteText[] { StateCommon.ShortText }, null);
            _applier.Apply("Image", Values.Image, null, v => Image = v, () => Image = null);
        }
    }

    public class KryptonTrackBar : TrackBar
    {
        public KryptonTrackBar()
        {
            DrawBackground = true;
        }

        /// <summary>
        /// BackStyle and DrawBackground are only stored here, and the WinForms TrackBar draws its
        /// own background. The toolkit's track bar paints one in the chosen style when
        /// DrawBackground is true.
        /// </summary>
        public PaletteBackStyle BackStyle { get; set; }

        [DefaultValue(true)]
        public bool DrawBackground { get; set; }
    }

    public class KryptonDataGridView : DataGridView
    {
        private readonly PaletteApplier _applier = new PaletteApplier();

        public KryptonDataGridView()
        {
            GridStyles = new DataGridViewStyles();
            Action changed = ApplyPalette;
            StateCommon = new PaletteDataGridView(changed);
            StateNormal = new PaletteDataGridView(changed);
            StateSelected = new PaletteDataGridView(changed);
        }

        /// <summary>
        /// GridStyles is created but never read here. In the toolkit it selects the palette styles
        /// for the grid's background, cells and headers.
        /// </summary>
        public DataGridViewStyles GridStyles { get; private set; }
        public PaletteDataGridView StateCommon { get; private set; }
        public PaletteDataGridView StateNormal { get; private set; }
        public PaletteDataGridView StateSelected { get; private set; }

        private void ApplyPalette()
        {
            if (StateSelected == null)
            {
                return;
            }
            PaletteDataGridView[] normal = { StateNormal, StateCommon };
            PaletteDataGridView[] selected = { StateSelected, StateNormal, StateCommon };

            ApplyColor("BackgroundColor", PaletteApplier.Pick(normal, s => s.Background.Color1, Color.Empty),
                v => BackgroundColor = v, () => BackgroundColor = SystemColors.AppWorkspace);
            ApplyColor("GridColor", PaletteApplier.Pick(normal, s => s.DataCell.Border.Color1, Color.Empty),
                v => GridColor = v, () => GridColor = SystemColors.ControlDark);
            ApplyCells("Cell", DefaultCellStyle, Array.ConvertAll(normal, s => s.DataCell), Array.ConvertAll(selected, s => s.DataCell));
            ApplyCells("Column", ColumnHeadersDefaultCellStyle, Array.ConvertAll(normal, s => s.HeaderColumn),
                Array.ConvertAll(selected, s => s.HeaderColumn));
            ApplyCells("Row", RowHeadersDefaultCellStyle, Array.ConvertAll(normal, s => s.HeaderRow),
                Array.ConvertAll(selected, s => s.HeaderRow));
        }

        private void ApplyCells(string name, DataGridViewCellStyle style, PaletteTriple[] normal, PaletteTriple[] selected)
        {
            ApplyColor(name + "Back", PaletteApplier.Pick(normal, s => s.Back.Color1, Color.Empty), v => style.BackColor = v, null);
            ApplyColor(name + "Fore", PaletteApplier.Pick(normal, s => s.Content.Color1, Color.Empty), v => style.ForeColor = v, null);
            ApplyColor(name + "SelBack", PaletteApplier.Pick(selected, s => s.Back.Color1, Color.Empty),
                v => style.SelectionBackColor = v, null);
            ApplyColor(name + "SelFore", PaletteApplier.Pick(selected, s => s.Content.Color1, Color.Empty),
                v => style.SelectionForeColor = v, null);
            _applier.Apply(name + "Font", PaletteApplier.Pick(normal, s => s.Content.Font, null), null,
                v => style.Font = v, () => style.Font = null);
            Padding padding = PaletteApplier.Pick(normal, s => s.Content.Padding, new Padding(-1));
            _applier.Apply(name + "Padding", padding, new Padding(-1), v => style.Padding = v, () => style.Padding = Padding.Empty);
            ContentAlignment? align = PaletteApplier.Align(normal, s => s.Content.TextH, s => s.Content.TextV);
            if (align.HasValue)
            {
                // DataGridViewContentAlignment has the same values as ContentAlignment.
                style.Alignment = (DataGridViewContentAlignment)align.Value;
            }
        }

        private void ApplyColor(string name, Color color, Action<Color> set, Action reset)
        {
            if (name.StartsWith("Column", StringComparison.Ordinal) || name.StartsWith("Row", StringComparison.Ordinal))
            {
                // Header colours show only without the system's visual styles.
                if (!color.IsEmpty)
                {
                    EnableHeadersVisualStyles = false;
                }
            }
            _applier.Apply(name, color, Color.Empty, set, reset ?? (() => set(Color.Empty)));
        }
    }
}
