// Stand-in for DevComponents DotNetBar, written from AlteTia's callers on Windows Forms.
// The AdvTree is a Windows Forms TreeView of Nodes. A node's check box (drawn as its state
// image) shows only when its CheckBoxVisible is set, and every check change, by a click on the
// box or by code, raises the cancellable BeforeCheck and then AfterCheck. A click on a node selects
// it (right clicks too, unless it is not Selectable) and raises the node's NodeClick with a
// TreeNodeMouseEventArgs.
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eNodeExpandVisibility { Auto, Visible, Hidden }

    public delegate void AdvTreeCellBeforeCheckEventHandler(object sender, AdvTreeCellBeforeCheckEventArgs e);
    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);

    /// <summary>The cell of a node that holds its check box.</summary>
    public class Cell
    {
        /// <summary>
        /// This stub's Cell carries only its owning node, unlike the DotNetBar Cell, which also
        /// holds its own text, images and check state.
        /// </summary>
        internal Cell(Node parent) { Parent = parent; }
        public Node Parent { get; }
    }

    public class AdvTreeCellEventArgs : EventArgs
    {
        public AdvTreeCellEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; }
    }

    public class AdvTreeCellBeforeCheckEventArgs : AdvTreeCellEventArgs
    {
        public AdvTreeCellBeforeCheckEventArgs(Cell cell, CheckState newCheckState) : base(cell) { NewCheckState = newCheckState; }
        public CheckState NewCheckState { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>The mouse data of a node click.</summary>
    public class TreeNodeMouseEventArgs : MouseEventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int x, int y)
            : base(button, clicks, x, y, 0) { Node = node; }
        public Node Node { get; }
    }

    /// <summary>The connecting lines between nodes.</summary>
    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }

    /// <summary>The child nodes of a tree or node.</summary>
    public class NodeCollection : IEnumerable
    {
        private readonly TreeNodeCollection nodes;

        internal NodeCollection(TreeNodeCollection nodes) { this.nodes = nodes; }

        public int Count => nodes.Count;
        public Node this[int index] => (Node)nodes[index];
        public void Clear() => nodes.Clear();

        /// <summary>The nodes whose Name is key, here or (searchAllChildren) anywhere below.</summary>
        public Node[] Find(string key, bool searchAllChildren)
        {
            return Array.ConvertAll(nodes.Find(key, searchAllChildren), node => (Node)node);
        }

        public IEnumerator GetEnumerator()
        {
            foreach (TreeNode node in nodes) yield return (Node)node;
        }

        public int Add(Node node)
        {
            int index = nodes.Add(node);
            node.Attached();
            return index;
        }

        public void AddRange(Node[] range)
        {
            foreach (Node node in range) Add(node);
        }
    }

    public class Node : TreeNode
    {
        private Image image;
        private bool expanded;
        private bool checkBoxVisible;

        public event EventHandler NodeClick;

        public Node() { Nodes = new NodeCollection(base.Nodes); }

        public new NodeCollection Nodes { get; }
        public new Node Parent => base.Parent as Node;
        public string TagString { get; set; } = "";
        public bool Selectable { get; set; } = true;
        /// <summary>
        /// The stub stores ExpandVisibility but never reads it, so the TreeView decides whether an
        /// expand button shows; in DotNetBar, Visible or Hidden forces the node's expand button on
        /// or off.
        /// </summary>
        public eNodeExpandVisibility ExpandVisibility { get; set; }

        private AdvTree Tree => TreeView as AdvTree;

        public Image Image
        {
            get { return image; }
            set { image = value; Tree?.ShowImage(this); }
        }

        public bool CheckBoxVisible
        {
            get { return checkBoxVisible; }
            set { checkBoxVisible = value; Tree?.ShowCheckBox(this); }
        }

        public new bool Checked
        {
            get { return base.Checked; }
            set
            {
                if (value == base.Checked) return;
                if (Tree != null) Tree.SetChecked(this, value);
                else base.Checked = value;
            }
        }

        internal void SetBaseChecked(bool value)
        {
            base.Checked = value;
            Tree?.ShowCheckBox(this);
        }

        public bool Expanded
        {
            get { return TreeView != null ? IsExpanded : expanded; }
            set
            {
                expanded = value;
                if (TreeView == null) return;
                if (value) base.Expand(); else Collapse();
            }
        }

        public new void Expand() { Expanded = true; }

        /// <summary>Applies what was set before the node was in a tree, for it and its children.</summary>
        internal void Attached()
        {
            AdvTree tree = Tree;
            if (tree == null) return;
            tree.ShowImage(this);
            tree.ShowCheckBox(this);
            foreach (Node child in Nodes) child.Attached();
            if (expanded) base.Expand();
        }

        internal void OnNodeClick(EventArgs e) { NodeClick?.Invoke(this, e); }
    }

    public class AdvTree : TreeView, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }

        private readonly Dictionary<Image, int> imageIndexes = new Dictionary<Image, int>();
        private NodeConnector nodesConnector;
        
        public new event AdvTreeCellBeforeCheckEventHandler BeforeCheck;
        public new event AdvTreeCellEventHandler AfterCheck;

        public AdvTree()
        {
            Nodes = new NodeCollection(base.Nodes);
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            StateImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            StateImageList.Images.Add(CheckBoxImage(ButtonState.Normal));
            StateImageList.Images.Add(CheckBoxImage(ButtonState.Checked));
        }

        private static Bitmap CheckBoxImage(ButtonState state)
        {
            var bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
                ControlPaint.DrawCheckBox(g, new Rectangle(1, 1, 14, 14), state | ButtonState.Flat);
            return bitmap;
        }

        public new NodeCollection Nodes { get; }
        public new Node SelectedNode
        {
            get { return base.SelectedNode as Node; }
            set { base.SelectedNode = value; }
        }

        /// <summary>
        /// The stub keeps these ElementStyle objects but never paints with them, so background,
        /// node and custom styles leave the tree's look unchanged; the DotNetBar AdvTree draws its
        /// background and nodes from these styles.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NodeStyle { get; set; }
        public List<ElementStyle> Styles { get; } = new List<ElementStyle>();
        /// <summary>
        /// DragDropEnabled and ScrollBarAppearance are only stored in this stub and change nothing,
        /// whereas in DotNetBar the first lets users drag nodes and the second changes how the
        /// scroll bars are drawn.
        /// </summary>
        public bool DragDropEnabled { get; set; }
        public string LicenseKey { get; set; }
        public eScrollBarAppearance ScrollBarAppearance { get; set; }

        public NodeConnector NodesConnector
        {
            get { return nodesConnector; }
            set
            {
                nodesConnector = value;
                if (value != null && !value.LineColor.IsEmpty) LineColor = value.LineColor;
            }
        }

        internal void ShowImage(Node node)
        {
            if (node.Image == null)
            {
                node.ImageIndex = node.SelectedImageIndex = -1;
                return;
            }
            int index;
            if (!imageIndexes.TryGetValue(node.Image, out index))
            {
                ImageList.Images.Add(node.Image);
                index = ImageList.Images.Count - 1;
                imageIndexes[node.Image] = index;
            }
            node.ImageIndex = node.SelectedImageIndex = index;
        }

        /// <summary>Check boxes are the nodes' state images, so only some nodes show one.</summary>
        internal void ShowCheckBox(Node node)
        {
            node.StateImageIndex = node.CheckBoxVisible ? (node.Checked ? 1 : 0) : -1;
        }

        /// <summary>A check change made by code: BeforeCheck, the change, AfterCheck.</summary>
        internal void SetChecked(Node node, bool value)
        {
            var before = new AdvTreeCellBeforeCheckEventArgs(new Cell(node), value ? CheckState.Checked : CheckState.Unchecked);
            BeforeCheck?.Invoke(this, before);
            if (before.Cancel) return;
            node.SetBaseChecked(value);
            AfterCheck?.Invoke(this, new AdvTreeCellEventArgs(new Cell(node)));
        }

        /// <summary>A click on a node's check box ticks or clears it.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Node node = NodeInRow(Nodes, e.Y);
            if (node == null || !node.CheckBoxVisible) return;
            int boxRight = node.Bounds.X - ImageList.ImageSize.Width - 1;
            if (e.X >= boxRight - 20 && e.X < boxRight) node.Checked = !node.Checked;
        }

        private static Node NodeInRow(NodeCollection nodes, int y)
        {
            foreach (Node node in nodes)
            {
                if (y >= node.Bounds.Top && y < node.Bounds.Bottom) return node;
                if (node.Expanded)
                {
                    Node found = NodeInRow(node.Nodes, y);
                    if (found != null) return found;
                }
            }
            return null;
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            var node = e.Node as Node;
            if (node != null && !node.Selectable) e.Cancel = true;
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            var node = e.Node as Node;
            if (node == null) return;
            if (node.Selectable) base.SelectedNode = node;
            node.OnNodeClick(new TreeNodeMouseEventArgs(node, e.Button, e.Clicks, e.X, e.Y));
        }
    }
}
