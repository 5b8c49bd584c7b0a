/*
 * Lets the user tick Active Directory containers in a modal tree and hands their ADObjects back
 * through listCheckedObjects. The constructor builds the whole tree up front by recursing through
 * PolicyHandler.ADTree, so every directory query runs before the form is shown. AfterCheck keeps a
 * single tick when bMultiSelect is false. OK walks the tree to collect the ticked nodes, and
 * Cancel leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Metro;

namespace AlteTia
{
    /// <summary>
    /// Active Directory tree picker. The caller shows it modally and reads listCheckedObjects
    /// afterwards: the ADObjects of the ticked nodes, empty when nothing was chosen or the dialog
    /// was cancelled.
    /// </summary>
    public class FrmADTree : MetroForm
    {
        private AdvTree advTreeAD;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        /// <summary>
        /// true: several containers may be ticked (the objects to export); false: one container
        /// only (the import target OU).
        /// </summary>
        private bool bMultiSelect;

        public List<ADObject> listCheckedObjects = new List<ADObject>();

        public FrmADTree(bool bMultiSelect)
        {
            InitializeComponent();
            this.bMultiSelect = bMultiSelect;
            loadTree();
        }

        /// <summary>
        /// Fills advTreeAD from the directory; each node carries its ADObject in Tag.
        /// </summary>
        private void loadTree()
        {
            List<ADObject> forest = PolicyHandler.ADForest();
            if (forest.Count == 0)
                return;
            // The first entry is the forest itself; its domains follow and carry the containers.
            Node root = new Node();
            // The root has no Tag and no visible checkbox, so collectChecked never returns it.
            root.Text = forest[0].name;
            advTreeAD.Nodes.Add(root);
            // Starting at 1 skips the forest entry itself. A list of three entries gives the root
            // two child nodes.
            for (int i = 1; i < forest.Count; i++)
            {
                root.Nodes.Add(createNode(forest[i]));
            }
            root.Expand();
        }

        private Node createNode(ADObject adObject)
        {
            Node node = new Node();
            node.Text = adObject.name;
            node.Tag = adObject;
            node.CheckBoxVisible = true;
            // There is one directory query per node, and the recursion goes as deep as the
            // container hierarchy.
            foreach (ADObject child in PolicyHandler.ADTree(adObject.distinguishedName))
            {
                node.Nodes.Add(createNode(child));
            }
            return node;
        }

        private void advTreeAD_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            // Only a newly ticked node matters here. The unticks made by uncheckOthers raise
            // AfterCheck again, but then Checked is false, so the handler stops.
            if (!bMultiSelect && e.Cell.Parent.Checked)
            {
                for (int i = 0; i < advTreeAD.Nodes.Count; i++)
                {
                    uncheckOthers(advTreeAD.Nodes[i], e.Cell.Parent);
                }
            }
        }

        private void uncheckOthers(Node node, Node keep)
        {
            // Nodes are compared by reference, so only the node that was just ticked stays
            // checked.
            if (node != keep)
                node.Checked = false;
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                uncheckOthers(node.Nodes[i], keep);
            }
        }

        private void collectChecked(Node node)
        {
            // Each node is judged on its own tick, so ticking a parent does not add its children.
            if (node.Checked && node.Tag is ADObject)
            {
                listCheckedObjects.Add((ADObject)node.Tag);
            }
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                collectChecked(node.Nodes[i]);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            listCheckedObjects.Clear();
            for (int i = 0; i < advTreeAD.Nodes.Count; i++)
            {
                collectChecked(advTreeAD.Nodes[i]);
            }
            // Close sets no DialogResult, so the caller can tell OK from Cancel only by whether
            // the list is empty.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            listCheckedObjects.Clear();
            Close();
        }

        private void InitializeComponent()
        {
            this.advTreeAD = new AdvTree();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // advTreeAD
            // 
            this.advTreeAD.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.advTreeAD.Location = new System.Drawing.Point(12, 12);
            this.advTreeAD.Name = "advTreeAD";
            this.advTreeAD.Size = new System.Drawing.Size(460, 380);
            this.advTreeAD.TabIndex = 0;
            this.advTreeAD.AfterCheck += new AdvTreeCellEventHandler(this.advTreeAD_AfterCheck);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(316, 403);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(397, 403);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmADTree
            // 
            this.ClientSize = new System.Drawing.Size(484, 438);
            this.Controls.Add(this.advTreeAD);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmADTree";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Active Directory";
            this.ResumeLayout(false);
        }
    }
}
