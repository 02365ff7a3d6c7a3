// Stand-in for ComponentFactory.Krypton.Toolkit, written from the project's calls: panels, groups, forms and border edges.
// The palette's back colour and image become the control's BackColor and BackgroundImage.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Palette states become BackColor, BackgroundImage and Padding. A panel applies StateNormal
    /// over StateCommon. A group shows its border colour through padding as wide as the border, one
    /// pixel by default. An edge applies one back state.
    /// </summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        private readonly PaletteApplier _applier = new PaletteApplier();

        public KryptonPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Action changed = ApplyPalette;
            StateCommon = new PaletteBack(changed);
            StateNormal = new PaletteBack(changed);
        }

        public PaletteBack StateCommon { get; private set; }
        public PaletteBack StateNormal { get; private set; }
        public PaletteBackStyle PanelBackStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void ApplyPalette()
        {
            if (StateNormal != null)
            {
                _applier.ApplyBack(this, new[] { StateNormal, StateCommon });
            }
        }
    }

    public class KryptonGroupPanel : KryptonPanel
    {
    }

    // A border around a KryptonGroupPanel: the group's own background, showing through its padding, is the border.
    public class KryptonGroup : Control, ISupportInitialize
    {
        private readonly PaletteApplier _applier = new PaletteApplier();

        public KryptonGroup()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            StateCommon = new PaletteTriple(ApplyPalette);
            Panel = new KryptonGroupPanel();
            Panel.Dock = DockStyle.Fill;
            Controls.Add(Panel);
            ApplyPalette();
        }

        public PaletteTriple StateCommon { get; private set; }
        public KryptonGroupPanel Panel { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void ApplyPalette()
        {
            if (Panel == null)
            {
                return;
            }
            PaletteBorder border = StateCommon.Border;
            PaletteDrawBorders sides = border.DrawBorders == PaletteDrawBorders.Inherit ? PaletteDrawBorders.All : border.DrawBorders;
            int width = border.Draw == InheritBool.False ? 0 : border.Width < 0 ? 1 : border.Width;
            Padding = new Padding(
                (sides & PaletteDrawBorders.Left) != 0 ? width : 0,
                (sides & PaletteDrawBorders.Top) != 0 ? width : 0,
                (sides & PaletteDrawBorders.Right) != 0 ? width : 0,
                (sides & PaletteDrawBorders.Bottom) != 0 ? width : 0);
            BackColor = border.Color1.IsEmpty ? SystemColors.ControlDark : border.Color1;
            _applier.Apply("PanelBack", StateCommon.Back.Color1, Color.Empty, v => Panel.BackColor = v, Panel.ResetBackColor);
        }
    }

    public class KryptonForm : Form
    {
        public KryptonForm()
        {
            // With no callback, values set on this StateCommon change nothing, whereas Krypton's
            // form paints its caption and border from them.
            StateCommon = new PaletteTriple(null);
        }

        public PaletteTriple StateCommon { get; private set; }
    }

    // A thin line in the palette colour.
    public class KryptonBorderEdge : Control
    {
        private readonly PaletteApplier _applier = new PaletteApplier();

        public KryptonBorderEdge()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = SystemColors.ControlDark;
            StateCommon = new PaletteBack(ApplyPalette);
        }

        public PaletteBack StateCommon { get; private set; }

        [DefaultValue(Orientation.Horizontal)]
        public Orientation Orientation { get; set; }

        private void ApplyPalette()
        {
            _applier.ApplyBack(this, new[] { StateCommon });
        }
    }
}
