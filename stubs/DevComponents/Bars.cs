// Stand-in for DevComponents DotNetBar, written from AlteTia's callers on Windows Forms.
// Menu and tool bars: a Bar is a ToolStrip and each item is a ToolStripItem (ButtonItem a
// ToolStripMenuItem whose SubItems open as its drop-down, LabelItem a ToolStripLabel,
// ComboBoxItem a ToolStripComboBox, ControlContainerItem a host for any control). Clicks on
// the items are raised with the item as sender. DockSite, DocumentDockContainer and
// DotNetBarManager keep the docking layout the designer gives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eGrabHandleStyle { None, Caption }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eShortcut { None, F1, F2, CtrlA, CtrlC, CtrlV, CtrlX, CtrlY, CtrlZ, Del, Ins }

    /// <summary>An item of a bar or of another item's drop-down.</summary>
    public abstract class BaseItem : Component
    {
        internal readonly ToolStripItem Item;

        public event EventHandler Click;

        /// <summary>Raised only once a handler is added: the item then tells double clicks apart.</summary>
        public event EventHandler DoubleClick
        {
            add { Item.DoubleClickEnabled = true; doubleClick += value; }
            remove { doubleClick -= value; }
        }

        private EventHandler doubleClick;

        protected BaseItem(ToolStripItem item)
        {
            Item = item;
            Item.Click += (s, e) => Click?.Invoke(this, e);
            Item.DoubleClick += (s, e) => doubleClick?.Invoke(this, e);
        }

        public string Name { get { return Item.Name; } set { Item.Name = value; } }
        public virtual string Text { get { return Item.Text; } set { Item.Text = value; } }
        public bool Enabled { get { return Item.Enabled; } set { Item.Enabled = value; } }
        public Image Image { get { return Item.Image; } set { Item.Image = value; } }
        public Color BackColor { get { return Item.BackColor; } set { Item.BackColor = value; } }
        public Color ForeColor { get { return Item.ForeColor; } set { Item.ForeColor = value; } }

        /// <summary>Whether the item is shown when its bar or menu is.</summary>
        public bool Visible { get { return Item.Available; } set { Item.Available = value; } }

        public override string ToString() { return Text; }
    }

    /// <summary>The items of a bar or of a drop-down, kept in step with its ToolStrip items.</summary>
    public class SubItemsCollection : IEnumerable
    {
        private readonly List<BaseItem> items = new List<BaseItem>();
        private readonly ToolStripItemCollection target;

        internal SubItemsCollection(ToolStripItemCollection target) { this.target = target; }

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        public int Add(BaseItem item)
        {
            items.Add(item);
            target.Add(item.Item);
            return items.Count - 1;
        }

        public void AddRange(BaseItem[] range)
        {
            foreach (BaseItem item in range) Add(item);
        }
    }

    /// <summary>A menu or tool bar button; its SubItems form its drop-down menu.</summary>
    public class ButtonItem : BaseItem
    {
        public ButtonItem() : base(new ToolStripMenuItem())
        {
            SubItems = new SubItemsCollection(((ToolStripMenuItem)Item).DropDownItems);
        }

        public SubItemsCollection SubItems { get; }
        public eButtonStyle ButtonStyle { get; set; }

        public bool Checked
        {
            get { return ((ToolStripMenuItem)Item).Checked; }
            set { ((ToolStripMenuItem)Item).Checked = value; }
        }
    }

    /// <summary>A text and/or image on a bar.</summary>
    public class LabelItem : BaseItem
    {
        public LabelItem() : base(new ToolStripLabel()) { }
    }

    /// <summary>
    /// A combo box on a bar. It is also used on its own as a list entry with a Name and a Text,
    /// shown by its Text.
    /// </summary>
    public class ComboBoxItem : BaseItem
    {
        public event EventHandler SelectedIndexChanged;
        public event EventHandler TextChanged;

        public ComboBoxItem() : base(new ToolStripComboBox())
        {
            ComboBox.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            ComboBox.TextChanged += (s, e) => TextChanged?.Invoke(this, e);
        }

        public ComboBoxItem(string name, string text) : this()
        {
            Name = name;
            Text = text;
        }

        private ToolStripComboBox ComboBox => (ToolStripComboBox)Item;

        public ComboBox.ObjectCollection Items => ComboBox.Items;
        public object SelectedItem { get { return ComboBox.SelectedItem; } set { ComboBox.SelectedItem = value; } }
        public int ComboWidth { get { return ComboBox.Width; } set { ComboBox.Width = value; } }
        public int DropDownWidth { get { return ComboBox.DropDownWidth; } set { ComboBox.DropDownWidth = value; } }
        public int DropDownHeight { get { return ComboBox.DropDownHeight; } set { ComboBox.DropDownHeight = value; } }
        public int ItemHeight { get { return ComboBox.ComboBox.ItemHeight; } set { ComboBox.ComboBox.ItemHeight = value; } }
    }

    /// <summary>Shows a control on a bar.</summary>
    public class ControlContainerItem : BaseItem
    {
        private Control control;

        public ControlContainerItem() : base(new ToolStripControlHost(new Panel())) { }

        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }

        public Control Control
        {
            get { return control; }
            set
            {
                Control holder = ((ToolStripControlHost)Item).Control;
                holder.Controls.Clear();
                control = value;
                if (value == null) return;
                holder.Size = value.Size;
                value.Location = Point.Empty;
                holder.Controls.Add(value);
                Item.Size = value.Size;
            }
        }
    }

    /// <summary>A menu bar, tool bar or status bar.</summary>
    public class Bar : ToolStrip, ISupportInitialize
    {
        public Bar()
        {
            Items = new SubItemsCollection(base.Items);
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public new SubItemsCollection Items { get; }
        public eDockSide DockSide { get; set; }
        public bool EqualButtonSize { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public bool MenuBar { get; set; }
        public bool RoundCorners { get; set; }
        public eDotNetBarStyle Style { get; set; }

        /// <summary>Lays the items out again, e.g. after some were shown or hidden.</summary>
        public void RecalcLayout() { PerformLayout(); }

        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }
    }

    /// <summary>The layout of the documents docked in a DockSite.</summary>
    public class DocumentDockContainer
    {
    }

    /// <summary>A panel docked at an edge of the form that holds bars.</summary>
    public class DockSite : Panel
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }
    }

    /// <summary>Keeps the dock sites and shortcut settings of a form's bars.</summary>
    public class DotNetBarManager : Component
    {
        public DotNetBarManager() { }
        public DotNetBarManager(IContainer container) { container?.Add(this); }

        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public string LicenseKey { get; set; }
        public Form ParentForm { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}
