/*
 * Lets the user find a directory account and take its logon name and distinguished name back to
 * the caller through two public fields. Search results go into lvUsers as two columns, and OK
 * reads the selected row back by those column positions, so the order of columns set in the search
 * handler and in the designer code must match. The caller shows the form and reads the fields once
 * it closes.
 */
using System;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.DotNetBar.Metro;

namespace AlteTia
{
    /// <summary>
    /// Active Directory user picker for the service account. After the dialog,
    /// pstrDistinguishedName and pstrAlias describe the chosen user; both stay empty when the
    /// dialog was closed without a choice.
    /// </summary>
    public class FrmChooseUserItem : MetroForm
    {
        private DevComponents.DotNetBar.Controls.TextBoxX txtSearch;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.Controls.ListViewEx lvUsers;
        private ColumnHeader columnAlias;
        private ColumnHeader columnDistinguishedName;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        public string pstrDistinguishedName = string.Empty;
        public string pstrAlias = string.Empty;

        public FrmChooseUserItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the directory users that match txtSearch: the logon name (DOMAIN\account, as a
        /// service account is given) in the first column, distinguished name in the second.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            lvUsers.Items.Clear();
            // Each search replaces all earlier results. The domain prefix comes from the current
            // process user's domain, not from the object that was found.
            foreach (ADObject user in PolicyHandler.ADPicker(txtSearch.Text, true, false, false, false, false, false, false))
            {
                ListViewItem item = new ListViewItem(Environment.UserDomainName + "\\" + user.sAMAcountName);
                item.SubItems.Add(user.distinguishedName);
                lvUsers.Items.Add(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If no row is selected, OK closes without touching the fields, so they keep any
            // earlier value. SubItems[1] is the distinguished name added during search.
            if (lvUsers.SelectedItems.Count > 0)
            {
                pstrAlias = lvUsers.SelectedItems[0].Text;
                pstrDistinguishedName = lvUsers.SelectedItems[0].SubItems[1].Text;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing here also removes values that an earlier OK left on a reused instance.
            pstrDistinguishedName = string.Empty;
            pstrAlias = string.Empty;
            Close();
        }

        private void InitializeComponent()
        {
            this.txtSearch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.lvUsers = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnAlias = new ColumnHeader();
            this.columnDistinguishedName = new ColumnHeader();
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
            this.columnAlias.Text = "Account";
            this.columnAlias.Width = 160;
            this.columnDistinguishedName.Text = "Distinguished Name";
            this.columnDistinguishedName.Width = 380;
            // 
            // lvUsers
            // 
            this.lvUsers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvUsers.Columns.AddRange(new ColumnHeader[] {
            this.columnAlias,
            this.columnDistinguishedName});
            this.lvUsers.FullRowSelect = true;
            this.lvUsers.Location = new System.Drawing.Point(12, 41);
            this.lvUsers.MultiSelect = false;
            this.lvUsers.Name = "lvUsers";
            this.lvUsers.Size = new System.Drawing.Size(560, 350);
            this.lvUsers.TabIndex = 2;
            this.lvUsers.View = View.Details;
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
            // FrmChooseUserItem
            // 
            this.ClientSize = new System.Drawing.Size(584, 438);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lvUsers);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmChooseUserItem";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Choose User";
            this.ResumeLayout(false);
        }
    }
}
