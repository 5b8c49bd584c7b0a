// Stand-in for DevComponents DotNetBar, written from AlteTia's callers on Windows Forms.
// Tabs: a TabStrip draws a row of TabItems and switches between them on a click or when code
// sets SelectedTab/SelectedTabIndex, raising SelectedTabChanging (cancellable) and
// SelectedTabChanged. The selected tab's AttachedControl is shown and the others' hidden.
// A TabControl is a TabStrip docked at its top with the TabControlPanels below it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Style is only stored in this stub, and tabs are always painted as plain rectangles in system
    /// colours, unlike DotNetBar's TabStrip and TabControl, which draw their tabs in the look the
    /// chosen style names.
    /// </summary>
    public enum eTabStripStyle { Office2007Document, VS2005Dock, VS2010, Metro }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }

    public class TabStripTabChangingEventArgs : EventArgs
    {
        public TabStripTabChangingEventArgs(TabItem oldTab, TabItem newTab) { OldTab = oldTab; NewTab = newTab; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
        public bool Cancel { get; set; }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab) { OldTab = oldTab; NewTab = newTab; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
    }

    /// <summary>A tab of a TabStrip or TabControl.</summary>
    public class TabItem : Component
    {
        private string text;
        private bool visible = true;
        private Image image;
        internal TabStrip Strip;

        public TabItem() { }
        public TabItem(IContainer container) { container?.Add(this); }

        public string Name { get; set; }

        /// <summary>The page; shown only while this tab is the selected one, also when attached after the tab was added.</summary>
        public Control AttachedControl
        {
            get { return attachedControl; }
            set
            {
                attachedControl = value;
                Strip?.AttachedControlChanged(this);
            }
        }
        private Control attachedControl;

        public string Text
        {
            get { return text; }
            set { text = value; Strip?.Invalidate(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Strip?.Invalidate(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                Strip?.TabVisibilityChanged(this);
            }
        }
    }

    /// <summary>The tabs of a strip, in display order.</summary>
    public class TabsCollection : IEnumerable
    {
        private readonly List<TabItem> items = new List<TabItem>();
        private readonly TabStrip owner;

        internal TabsCollection(TabStrip owner) { this.owner = owner; }

        public int Count => items.Count;
        public TabItem this[int index] => items[index];
        public int IndexOf(TabItem item) => items.IndexOf(item);
        public IEnumerator GetEnumerator() => items.GetEnumerator();

        public int Add(TabItem item)
        {
            items.Add(item);
            item.Strip = owner;
            owner.TabAdded(item);
            return items.Count - 1;
        }
    }

    /// <summary>A row of tabs.</summary>
    public class TabStrip : Control
    {
        public delegate void SelectedTabChangingEventHandler(object sender, TabStripTabChangingEventArgs e);
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        private TabItem selectedTab;
        private int pendingIndex;
        private Font selectedTabFont;
        private readonly List<KeyValuePair<TabItem, Rectangle>> tabBounds = new List<KeyValuePair<TabItem, Rectangle>>();

        public event SelectedTabChangingEventHandler SelectedTabChanging;
        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public TabStrip()
        {
            Tabs = new TabsCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Height = Font.Height + 10;
        }

        /// <summary>The sender of the tab events: the strip, or the TabControl it belongs to.</summary>
        internal object EventSender { get; set; }

        public TabsCollection Tabs { get; }
        /// <summary>
        /// CanReorderTabs is only stored in this stub, so the user can never drag a tab to a new
        /// place, unlike DotNetBar, where true lets tabs be reordered by dragging.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public eTabStripStyle Style { get; set; }
        /// <summary>
        /// TabLayoutType is only stored in this stub: LayoutTabs always shrinks every visible tab
        /// by the same factor to fit the strip's width and never shows a navigation box, unlike
        /// DotNetBar, where FixedWithNavigationBox keeps tab widths and adds navigation buttons.
        /// </summary>
        public eTabLayoutType TabLayoutType { get; set; }

        public Font SelectedTabFont
        {
            get { return selectedTabFont ?? Font; }
            set { selectedTabFont = value; Invalidate(); }
        }

        public TabItem SelectedTab
        {
            get { return selectedTab; }
            set { Select(value); }
        }

        public int SelectedTabIndex
        {
            get { return selectedTab == null ? -1 : Tabs.IndexOf(selectedTab); }
            set
            {
                if (value >= 0 && value < Tabs.Count) Select(Tabs[value]);
                else pendingIndex = value;
            }
        }

        private void Select(TabItem tab)
        {
            if (tab == selectedTab) return;
            TabItem old = selectedTab;
            var changing = new TabStripTabChangingEventArgs(old, tab);
            SelectedTabChanging?.Invoke(EventSender ?? this, changing);
            if (changing.Cancel) return;
            selectedTab = tab;
            foreach (TabItem item in Tabs)
                if (item != tab && item.AttachedControl != null) item.AttachedControl.Visible = false;
            if (tab?.AttachedControl != null)
            {
                tab.AttachedControl.Visible = true;
                tab.AttachedControl.BringToFront();
            }
            Invalidate();
            SelectedTabChanged?.Invoke(EventSender ?? this, new TabStripTabChangedEventArgs(old, tab));
        }

        internal void TabAdded(TabItem tab)
        {
            if (selectedTab == null && Tabs.IndexOf(tab) == pendingIndex) Select(tab);
            else if (tab.AttachedControl != null) tab.AttachedControl.Visible = false;
            Invalidate();
        }

        internal void AttachedControlChanged(TabItem tab)
        {
            if (tab.AttachedControl == null) return;
            tab.AttachedControl.Visible = tab == selectedTab;
            if (tab == selectedTab) tab.AttachedControl.BringToFront();
        }

        /// <summary>A hidden selected tab hands the selection to the first visible tab.</summary>
        internal void TabVisibilityChanged(TabItem tab)
        {
            if (!tab.Visible && tab == selectedTab)
            {
                foreach (TabItem item in Tabs)
                    if (item.Visible) { Select(item); break; }
            }
            else if (tab.Visible && (selectedTab == null || !selectedTab.Visible))
            {
                Select(tab);
            }
            Invalidate();
        }

        private void LayoutTabs(Graphics g)
        {
            tabBounds.Clear();
            var widths = new List<int>();
            var visibleTabs = new List<TabItem>();
            int total = 0;
            foreach (TabItem tab in Tabs)
            {
                if (!tab.Visible) continue;
                Font font = tab == selectedTab ? SelectedTabFont : Font;
                int width = TextRenderer.MeasureText(g, tab.Text ?? "", font).Width + 16 + (tab.Image != null ? 20 : 0);
                visibleTabs.Add(tab);
                widths.Add(width);
                total += width;
            }
            float scale = total > Width && total > 0 ? (float)Width / total : 1f;
            int x = 0;
            for (int i = 0; i < visibleTabs.Count; i++)
            {
                int width = (int)(widths[i] * scale);
                tabBounds.Add(new KeyValuePair<TabItem, Rectangle>(visibleTabs[i], new Rectangle(x, 0, width, Height)));
                x += width;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            LayoutTabs(e.Graphics);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
            foreach (var pair in tabBounds)
            {
                TabItem tab = pair.Key;
                Rectangle r = pair.Value;
                bool selected = tab == selectedTab;
                var box = new Rectangle(r.X, r.Y + (selected ? 1 : 3), r.Width - 1, r.Height - (selected ? 1 : 4));
                e.Graphics.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, box);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, box);
                int textX = box.X + 6;
                if (tab.Image != null)
                {
                    e.Graphics.DrawImage(tab.Image, new Rectangle(textX, box.Y + (box.Height - 16) / 2, 16, 16));
                    textX += 20;
                }
                TextRenderer.DrawText(e.Graphics, tab.Text ?? "", selected ? SelectedTabFont : Font,
                    new Rectangle(textX, box.Y, box.Right - textX, box.Height), ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            foreach (var pair in tabBounds)
                if (pair.Value.Contains(e.Location)) { Select(pair.Key); break; }
        }
    }

    /// <summary>A TabStrip above the TabControlPanels that its tabs switch between.</summary>
    public class TabControl : Control, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }

        private readonly TabStrip strip = new TabStrip { Dock = DockStyle.Top };

        public TabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            strip.EventSender = this;
            Controls.Add(strip);
        }

        public event TabStrip.SelectedTabChangingEventHandler SelectedTabChanging
        {
            add { strip.SelectedTabChanging += value; }
            remove { strip.SelectedTabChanging -= value; }
        }

        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged
        {
            add { strip.SelectedTabChanged += value; }
            remove { strip.SelectedTabChanged -= value; }
        }

        public TabsCollection Tabs => strip.Tabs;
        public TabItem SelectedTab { get { return strip.SelectedTab; } set { strip.SelectedTab = value; } }
        public int SelectedTabIndex { get { return strip.SelectedTabIndex; } set { strip.SelectedTabIndex = value; } }
        public Font SelectedTabFont { get { return strip.SelectedTabFont; } set { strip.SelectedTabFont = value; } }
        public bool CanReorderTabs { get { return strip.CanReorderTabs; } set { strip.CanReorderTabs = value; } }
        public eTabStripStyle Style { get { return strip.Style; } set { strip.Style = value; } }
        public eTabLayoutType TabLayoutType { get { return strip.TabLayoutType; } set { strip.TabLayoutType = value; } }

        /// <summary>The strip is docked before the panels, so it keeps the top row.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != strip) strip.SendToBack();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            strip.Height = Font.Height + 10;
        }
    }

    /// <summary>The page that a TabItem of a TabControl shows.</summary>
    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }
}
