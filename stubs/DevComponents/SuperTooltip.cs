// Stand-in for DevComponents DotNetBar, written from AlteTia's callers on Windows Forms.
// SuperTooltip shows the header, body and footer texts of each control's SuperTooltipInfo
// in a Windows Forms ToolTip (for a bar item, in the item's own tool tip).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string hRef) { HRef = hRef; }
        public string HRef { get; }
    }

    /// <summary>The texts and images of one super tooltip.</summary>
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage,
            Image footerImage, eTooltipColor color, bool headerVisible, bool footerVisible, Size customSize)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            BodyImage = bodyImage;
            FooterImage = footerImage;
            Color = color;
            HeaderVisible = headerVisible;
            FooterVisible = footerVisible;
            CustomSize = customSize;
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage,
            Image footerImage, eTooltipColor color)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color, true, true, Size.Empty)
        {
        }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
        public bool HeaderVisible { get; set; }
        public bool FooterVisible { get; set; }
        public Size CustomSize { get; set; }

        /// <summary>The visible texts, one paragraph each.</summary>
        internal string ToText()
        {
            var parts = new System.Collections.Generic.List<string>();
            if (HeaderVisible && !string.IsNullOrEmpty(HeaderText)) parts.Add(HeaderText);
            if (!string.IsNullOrEmpty(BodyText)) parts.Add(BodyText);
            if (FooterVisible && !string.IsNullOrEmpty(FooterText)) parts.Add(FooterText);
            return string.Join(Environment.NewLine + Environment.NewLine, parts);
        }
    }

    public class SuperTooltip : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        /// <summary>Raised for a click on a link in a tooltip's markup text.</summary>
        public event MarkupLinkClickEventHandler MarkupLinkClick;

        public SuperTooltip() { }
        public SuperTooltip(IContainer container) { container?.Add(this); }

        public string LicenseKey { get; set; }
        public Font DefaultFont { get; set; }

        /// <summary>Seconds until a shown tooltip hides.</summary>
        public int DelayTooltipHideDuration
        {
            get { return toolTip.AutoPopDelay / 1000; }
            set { toolTip.AutoPopDelay = value * 1000; }
        }

        /// <summary>Sets the tooltip of a control or of a bar item; null removes it.</summary>
        public void SetSuperTooltip(object target, SuperTooltipInfo info)
        {
            string text = info?.ToText();
            var control = target as Control;
            if (control != null) toolTip.SetToolTip(control, text);
            var item = target as BaseItem;
            if (item != null) item.Item.ToolTipText = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
