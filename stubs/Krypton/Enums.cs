// Stand-in for ComponentFactory.Krypton.Toolkit, written from the project's calls: the enums and the values the project names.
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum InheritBool
    {
        Inherit = -1,
        True,
        False
    }

    [Flags]
    public enum PaletteDrawBorders
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        TopBottom = Top | Bottom,
        Left = 4,
        Right = 8,
        TopLeftRight = Top | Left | Right,
        TopBottomLeftRight = Top | Bottom | Left | Right,
        All = TopBottomLeftRight,
        Inherit = 16
    }

    public enum PaletteRelativeAlign
    {
        Inherit = -1,
        Near,
        Center,
        Far
    }

    public enum PaletteColorStyle
    {
        Inherit = -1,
        Solid,
        Switch25,
        Rounded,
        Rounding3,
        RoundedEtchedSheen,
        SolidRotational,
        Radial,
        ClassicSheet,
        OneNote,
        GlassNormalStump,
        GlassCheckedStump,
        ButtonStandalone
    }

    public enum PaletteImageStyle
    {
        Inherit = -1,
        Stretch,
        Tile,
        TileFlipXY,
        CenterMiddle,
        StretchNineWay
    }

    public enum PaletteBackStyle
    {
        GridBackgroundList,
        GridBackgroundSheet,
        GridBackgroundCustom3,
        GridHeaderColumnList,
        ButtonStandalone,
        ControlClient,
        ControlRibbon,
        ControlStandalone,
        PanelClient
    }

    public enum LabelStyle
    {
        NormalControl,
        NormalPanel,
        TitleControl,
        TitlePanel,
        AlternateControl,
        BoldPanel,
        ItalicPanel,
        ToolTip
    }

    /// <summary>
    /// The toolkit's PaletteMode has more modes than these three, so the numbers behind
    /// Office2007Silver and Office2010Silver here need not match its values.
    /// </summary>
    public enum PaletteMode
    {
        Global,
        Office2007Silver,
        Office2010Silver
    }

    public enum KryptonLinkBehavior
    {
        AlwaysUnderline,
        HoverUnderline,
        NeverUnderline
    }

    public enum VisualOrientation
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public enum DataGridViewStyle
    {
        List,
        Sheet
    }

    public enum GridStyle
    {
        List,
        Sheet
    }
}
