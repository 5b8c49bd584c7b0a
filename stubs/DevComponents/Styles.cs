// Stand-in for DevComponents DotNetBar, written from AlteTia's callers on Windows Forms.
// The style objects and enums that the designer code sets. They only keep their settings;
// the controls in this stand-in draw with plain Windows Forms colours.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Nothing in this stub turns a colour scheme part into a colour or applies a style to a
    /// control, unlike DotNetBar, whose controls paint from the scheme parts and style settings
    /// held in these objects.
    /// </summary>
    public enum eDotNetBarStyle { Office2000, OfficeXP, Office2003, VS2005, Office2007, Metro, StyleManager, StyleManagerControlled }
    public enum eStyle { Office2007Blue, Metro }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eBorderType { None, SingleLine }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eStyleBorderType { None, Solid }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eColorSchemePart
    {
        None, BarBackground, BarDockedText, ButtonPressedBackground, ButtonPressedBackground2, ButtonPressedBorder,
        ItemPressedBackground, ItemPressedBackground2, ItemPressedText, ItemText,
        PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    [Flags] public enum eAmbientSettings { None = 0, Background = 1, Border = 2, ForeColor = 4 }
    public enum eButtonColor { Office2007WithBackground, OrangeWithBackground, BlueWithBackground, MagentaWithBackground, BlueOrb, Magenta, Flat }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eScrollBarAppearance { Default, ApplicationScroll }
    public enum eTooltipColor { System, Gray, Lemon, Office2003, Yellow }

    /// <summary>A colour given either directly or as a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>The Style of PanelEx and TabControlPanel.</summary>
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public int GradientAngle { get; set; }
        public StringAlignment Alignment { get; set; }
        public Font Font { get; set; }
        public string Class { get; set; }
    }

    /// <summary>The style of labels, check boxes, group panels, wizard headers and tree nodes.</summary>
    public class ElementStyle
    {
        public string Name { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public Color TextColor { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }
}
