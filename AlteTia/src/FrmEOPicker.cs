/*
 * Runs a recipient search through the policy's EOHelper and shows the hits in a checkable list
 * whose rows carry their display objects. Pressing OK then copies the ticked rows into
 * checkedEOObjects. The constructor stores the policy, btnSearch_Click refills the list on every
 * search, and btnOK_Click reads only the rows listed at that moment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.DotNetBar.Metro;

namespace AlteTia
{
    /// <summary>
    /// Searches Exchange Online recipients through the policy's connection and lets the user tick
    /// some of them. After the dialog, bOK tells whether OK was pressed and checkedEOObjects holds
    /// the ticked recipients.
    /// </summary>
    public class FrmEOPicker : MetroForm
    {
        /// <summary>
        /// Stored by the constructor and passed by ref to getEODisplayObjectList on every search.
        /// </summary>
        private PolicyHandler policy;

        private DevComponents.DotNetBar.Controls.TextBoxX txtSearch;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.Controls.ListViewEx lvEOObjects;
        private ColumnHeader columnDisplayName;
        private ColumnHeader columnMainSMTPAddress;
        private ColumnHeader columnObjectClass;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        /// <summary>
        /// Only btnOK_Click sets this, so Cancel or the title-bar close leaves it false.
        /// </summary>
        public bool bOK = false;
        public List<EODisplayObject> checkedEOObjects = new List<EODisplayObject>();

        public FrmEOPicker(ref PolicyHandler policy)
        {
            InitializeComponent();
            this.policy = policy;
        }

        /// <summary>
        /// Lists the recipients that match txtSearch; each item carries its EODisplayObject in Tag.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The catch below swallows every exception, so the default cursor is restored after a
            // failed search too.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Clearing first means a failed search shows an empty list, not stale hits, and
                // ticks from an earlier search are dropped.
                lvEOObjects.Items.Clear();
                // a cancel flag left over from an earlier run would stop the search at once
                DataFileHandler.bCancel = false;
                // Every configured recipient type is searched, reduced to its Type string.
                List<string> recipientTypes = EOObjectSettingsRecipientTypes.getTypes().ConvertAll(type => type.Type);
                // The search text and the attribute names DisplayName and Alias are passed to
                // getEODisplayObjectList as they stand.
                foreach (EODisplayObject eoObject in policy.EOHelper.getEODisplayObjectList(ref policy, recipientTypes, 500, txtSearch.Text, new List<string> { "DisplayName", "Alias" }))
                {
                    ListViewItem item = new ListViewItem(eoObject.DisplayName);
                    item.SubItems.Add(eoObject.MainSMTPAddress);
                    item.SubItems.Add(eoObject.ObjectClass);
                    // btnOK_Click reads the object back from Tag, so it needs no second lookup.
                    item.Tag = eoObject;
                    lvEOObjects.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AlteTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor = Cursors.Default;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Rebuilt from scratch, so pressing OK twice never doubles entries.
            checkedEOObjects.Clear();
            foreach (ListViewItem item in lvEOObjects.Items)
            {
                // Rows whose Tag is not an EODisplayObject are skipped rather than cast.
                if (item.Checked && item.Tag is EODisplayObject)
                {
                    checkedEOObjects.Add((EODisplayObject)item.Tag);
                }
            }
            bOK = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.txtSearch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.lvEOObjects = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnDisplayName = new ColumnHeader();
            this.columnMainSMTPAddress = new ColumnHeader();
            this.columnObjectClass = new ColumnHeader();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSearch.Location = new System.Drawing.Point(12, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(479, 22);
            this.txtSearch.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.Location = new System.Drawing.Point(497, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // columns
            // 
            this.columnDisplayName.Text = "Display Name";
            this.columnDisplayName.Width = 200;
            this.columnMainSMTPAddress.Text = "E-Mail Address";
            this.columnMainSMTPAddress.Width = 220;
            this.columnObjectClass.Text = "Type";
            this.columnObjectClass.Width = 130;
            // 
            // lvEOObjects
            // 
            this.lvEOObjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvEOObjects.CheckBoxes = true;
            this.lvEOObjects.Columns.AddRange(new ColumnHeader[] {
            this.columnDisplayName,
            this.columnMainSMTPAddress,
            this.columnObjectClass});
            this.lvEOObjects.FullRowSelect = true;
            this.lvEOObjects.Location = new System.Drawing.Point(12, 41);
            this.lvEOObjects.Name = "lvEOObjects";
            this.lvEOObjects.Size = new System.Drawing.Size(560, 350);
            this.lvEOObjects.TabIndex = 2;
            this.lvEOObjects.View = View.Details;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(416, 403);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(497, 403);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmEOPicker
            // 
            this.ClientSize = new System.Drawing.Size(584, 438);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lvEOObjects);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmEOPicker";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Exchange Online Recipients";
            this.ResumeLayout(false);
        }
    }
}
