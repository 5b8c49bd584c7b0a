// Stand-in for DevComponents DotNetBar, written from AlteTia's callers on Windows Forms.
// A check box that can also look and act as a radio button. Every change, by the user or by
// code, first raises the cancellable CheckedChanging, then CheckedChanged. In RadioButton
// style, a box that becomes checked unchecks the other radio-style boxes in the same parent.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Style, BackgroundStyle and CheckValue are only stored and never read in this stub, and the
    /// glyph and text are drawn with plain Windows Forms routines, unlike DotNetBar's CheckBoxX,
    /// which draws itself in the look its style settings choose.
    /// </summary>
    public delegate void CheckBoxXChangeEventHandler(object sender, CheckBoxXChangeEventArgs e);

    public class CheckBoxXChangeEventArgs : EventArgs
    {
        public CheckBoxXChangeEventArgs(CheckState newCheckState) { NewCheckState = newCheckState; }

        public CheckState NewCheckState { get; }
        public bool Cancel { get; set; }
    }

    public class CheckBoxX : Control
    {
        private const int GlyphSize = 13;
        private CheckState checkState = CheckState.Unchecked;
        private eCheckBoxStyle checkBoxStyle;

        public event CheckBoxXChangeEventHandler CheckedChanging;
        public event EventHandler CheckedChanged;

        public CheckBoxX()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
            TabStop = true;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public object CheckValue { get; set; }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set { checkBoxStyle = value; Invalidate(); }
        }

        public bool Checked
        {
            get { return checkState != CheckState.Unchecked; }
            set { SetCheckState(value ? CheckState.Checked : CheckState.Unchecked); }
        }

        public CheckState CheckState
        {
            get { return checkState; }
            set { SetCheckState(value); }
        }

        private void SetCheckState(CheckState value)
        {
            if (value == checkState) return;
            var args = new CheckBoxXChangeEventArgs(value);
            CheckedChanging?.Invoke(this, args);
            if (args.Cancel) return;
            checkState = value;
            Invalidate();
            if (checkBoxStyle == eCheckBoxStyle.RadioButton && value == CheckState.Checked && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    var other = sibling as CheckBoxX;
                    if (other != null && other != this && other.checkBoxStyle == eCheckBoxStyle.RadioButton)
                        other.Checked = false;
                }
            }
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A click ticks a radio button, or toggles a check box.</summary>
        private void Toggle()
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton) Checked = true;
            else Checked = !Checked;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && CanFocus) Focus();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && ClientRectangle.Contains(e.Location))
            {
                Toggle();
                OnClick(e);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space)
            {
                Toggle();
                OnClick(EventArgs.Empty);
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(Text, Font);
            return new Size(GlyphSize + 6 + text.Width, Math.Max(GlyphSize + 2, text.Height + 2));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var glyph = new Rectangle(0, (ClientSize.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
            ButtonState state = ButtonState.Normal;
            if (checkState != CheckState.Unchecked) state |= ButtonState.Checked;
            if (!Enabled) state |= ButtonState.Inactive;
            if (checkBoxStyle == eCheckBoxStyle.RadioButton)
                ControlPaint.DrawRadioButton(e.Graphics, glyph, state);
            else if (checkState == CheckState.Indeterminate)
                ControlPaint.DrawMixedCheckBox(e.Graphics, glyph, state);
            else
                ControlPaint.DrawCheckBox(e.Graphics, glyph, state);

            var textBounds = new Rectangle(GlyphSize + 4, 0, Math.Max(0, ClientSize.Width - GlyphSize - 4), ClientSize.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(e.Graphics, textBounds);
        }
    }
}
