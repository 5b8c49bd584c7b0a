// Stand-in for DevComponents DotNetBar, written from AlteTia's callers on Windows Forms.
// Labels, buttons, text and combo boxes, panels and list views: the Windows Forms controls
// with the extra style settings the designer code gives them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A label.</summary>
    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public Color SingleLineColor { get; set; }
        public bool WordWrap { get; set; }

        /// <summary>Vertical alignment of the text.</summary>
        public StringAlignment TextLineAlignment
        {
            get { return textLineAlignment; }
            set
            {
                textLineAlignment = value;
                TextAlign = value == StringAlignment.Near ? ContentAlignment.TopLeft
                    : value == StringAlignment.Far ? ContentAlignment.BottomLeft : ContentAlignment.MiddleLeft;
            }
        }
        private StringAlignment textLineAlignment = StringAlignment.Center;

        public LabelX()
        {
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>A push button.</summary>
    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public ButtonX()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }

    /// <summary>A panel that fills its background and draws its text from its Style.</summary>
    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (!Style.BackColor1.Color.IsEmpty && Style.BackColor1.Color != Color.Transparent)
                using (var brush = new SolidBrush(Style.BackColor1.Color))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Style.Border == eBorderType.SingleLine && !Style.BorderColor.Color.IsEmpty)
            {
                using (var pen = new Pen(Style.BorderColor.Color))
                {
                    Rectangle r = ClientRectangle;
                    if ((Style.BorderSide & eBorderSide.Left) != 0) e.Graphics.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom - 1);
                    if ((Style.BorderSide & eBorderSide.Right) != 0) e.Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                    if ((Style.BorderSide & eBorderSide.Top) != 0) e.Graphics.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Top);
                    if ((Style.BorderSide & eBorderSide.Bottom) != 0) e.Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                }
            }
            if (!string.IsNullOrEmpty(Text))
            {
                Color color = Style.ForeColor.Color.IsEmpty ? ForeColor : Style.ForeColor.Color;
                using (var format = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
                using (var brush = new SolidBrush(color))
                    e.Graphics.DrawString(Text, Style.Font ?? Font, brush, ClientRectangle, format);
            }
        }
    }

    /// <summary>
    /// A splitter that resizes the control docked next to it. With Expandable set, a double
    /// click hides or shows ExpandableControl.
    /// </summary>
    public class ExpandableSplitter : Splitter
    {
        public Control ExpandableControl { get; set; }
        public bool Expandable { get; set; }
        public bool ExpandActionClick { get; set; }
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Expandable && ExpandableControl != null)
                ExpandableControl.Visible = !ExpandableControl.Visible;
        }
    }

    public enum eSplitterStyle { Office2007, Office2010 }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A text box.</summary>
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    /// <summary>A combo box that draws its own items when DrawMode is owner-drawn.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        /// <summary>A choice in a drop-down list changes the text, as on Windows (Mono raises nothing).</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (DropDownStyle == ComboBoxStyle.DropDownList)
                OnTextChanged(EventArgs.Empty);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds,
                    (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>A list view.</summary>
    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    /// <summary>
    /// A panel with its Text as a caption bar. Child controls are placed in the area below the
    /// caption: they are kept in an inner panel, so their Location counts from there.
    /// </summary>
    public class GroupPanel : Control
    {
        private const int CaptionHeight = 20;
        private readonly Panel client = new Panel { BackColor = Color.Transparent };

        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public GroupPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            ((ClientCollection)Controls).AddClient(client);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutClient();
        }

        /// <summary>A size set while layout is suspended brings no layout, so a resize places the inner panel too.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutClient();
        }

        /// <summary>Without a text there is no caption row.</summary>
        private int Caption => string.IsNullOrEmpty(Text) ? 1 : CaptionHeight;

        private void LayoutClient()
        {
            client.Bounds = new Rectangle(1, Caption, Math.Max(0, Width - 2), Math.Max(0, Height - Caption - 1));
        }

        protected override ControlCollection CreateControlsInstance()
        {
            return new ClientCollection(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            LayoutClient();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
            if (string.IsNullOrEmpty(Text)) return;
            e.Graphics.FillRectangle(SystemBrushes.Control, 1, 1, r.Width - 1, CaptionHeight - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, r.Width - 8, CaptionHeight), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        /// <summary>Hands every added control to the inner panel.</summary>
        private class ClientCollection : ControlCollection
        {
            private readonly GroupPanel owner;

            public ClientCollection(GroupPanel owner) : base(owner) { this.owner = owner; }

            public void AddClient(Control value) { base.Add(value); }

            public override void Add(Control value)
            {
                if (value == owner.client) base.Add(value);
                else owner.client.Controls.Add(value);
            }

            public override void Remove(Control value)
            {
                if (value == owner.client) base.Remove(value);
                else owner.client.Controls.Remove(value);
            }
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An item of a combo box, shown by its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }
        public override string ToString() { return Text; }
    }

    /// <summary>The free-text button of an input control.</summary>
    public class InputButtonSettings
    {
        public DevComponents.DotNetBar.eShortcut Shortcut { get; set; }
    }

    /// <summary>An integer input on a NumericUpDown. Values are kept within MinValue and MaxValue.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool ShowUpDown { get; set; }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        /// <summary>A typed number is taken when the input is left (Mono takes it only from the arrows).</summary>
        protected override void OnLeave(EventArgs e)
        {
            ValidateEditText();
            base.OnLeave(e);
        }
    }

    /// <summary>A decimal-number input on a NumericUpDown.</summary>
    public class DoubleInput : NumericUpDown
    {
        public DoubleInput()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
        }

        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool ShowUpDown { get; set; }

        /// <summary>Raised with ValueChanged.</summary>
        public event EventHandler ValueObjectChanged;

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); }
        }

        public double MinValue
        {
            get { return (double)Minimum; }
            set { Minimum = (decimal)value; }
        }

        public new double Increment
        {
            get { return (double)base.Increment; }
            set { base.Increment = (decimal)value; }
        }

        /// <summary>The text shows the new value before the handlers read it.</summary>
        protected override void OnValueChanged(EventArgs e)
        {
            UpdateEditText();
            base.OnValueChanged(e);
            ValueObjectChanged?.Invoke(this, e);
        }

        /// <summary>A typed number is taken when the input is left (Mono takes it only from the arrows).</summary>
        protected override void OnLeave(EventArgs e)
        {
            ValidateEditText();
            base.OnLeave(e);
        }
    }
}
