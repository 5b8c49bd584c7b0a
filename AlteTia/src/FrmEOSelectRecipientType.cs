/*
 * Lets the user pick recipient types to export and hands the result back through the public
 * SelectedTypes list and the bOK flag once the dialog closes. The constructor builds the
 * three-column list, fills it with every known type, then restores an earlier choice. After that,
 * the two radio buttons and the row checkboxes keep SelectedTypes matching what is shown. Apply
 * collects group options for group-like types before closing, and bOK is true only after that
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.DotNetBar.Metro;

namespace AlteTia
{
    public partial class FrmEOSelectRecipientType : MetroForm
    {
        /// <summary>
        /// Entries are matched by their Type string, and the checkbox handler never adds the same
        /// Type twice.
        /// </summary>
        public List<EOObjectSettingsRecipientType> SelectedTypes;

        public bool bOK = false;
        
        /// <summary>
        /// A null argument starts with nothing selected and Export Selected active. An empty list
        /// means every type is selected.
        /// </summary>
        public FrmEOSelectRecipientType(List<EOObjectSettingsRecipientType> selectedTypes = null)
        {
            InitializeComponent();
            initializeResultList();
            fillRecipientTypes();
            if (selectedTypes == null) {
                this.SelectedTypes = new List<EOObjectSettingsRecipientType>();
                return;
            }
            else
                this.SelectedTypes = new List<EOObjectSettingsRecipientType>(selectedTypes);

            if (this.SelectedTypes.Count == 0) {
                // Setting this runs chkCheckedChanged, which replaces SelectedTypes with the full
                // type list and disables the list view, so setCheckedTypes then ticks every row.
                chkExportAll.Checked = true;
            }
            setCheckedTypes();
        }

        private void fillRecipientTypes()
        {
            List<EOObjectSettingsRecipientType> types = EOObjectSettingsRecipientTypes.getTypes();
            foreach (EOObjectSettingsRecipientType type in types) {
                // The item text stays empty for the checkbox column. Type goes to SubItems[1] and
                // Description to SubItems[2], and every handler reads these indexes.
                ListViewItem li = new ListViewItem();
                li.SubItems.Add(type.Type);
                li.SubItems.Add(type.Description);
                lvRecipientTypes.Items.Add(li);
                lvRecipientTypes.Items[lvRecipientTypes.Items.Count - 1].ToolTipText = type.Description;
            }
        }

        private void setCheckedTypes()
        {
            foreach(ListViewItem item in lvRecipientTypes.Items) {
                // Only the Type text is compared. The description is ignored.
                if(this.SelectedTypes.Exists(s => s.Type == item.SubItems[1].Text))
                {
                    item.Checked = true;
                }
            }
        }

        #region private functions

        private void initializeResultList()
        {
            lvRecipientTypes.Columns.Add("");
            lvRecipientTypes.Columns[0].Width = 25;

            lvRecipientTypes.Columns.Add("TypeName");
            lvRecipientTypes.Columns[1].Text = "Recipient Type";
            // With the designer width of 406, (406 - 50) = 356 gives 356 * 3 / 8 = 133 here and
            // 356 * 5 / 8 = 222 below, after integer truncation.
            lvRecipientTypes.Columns[1].Width = ((lvRecipientTypes.Width - 50) * 3) / 8;

            lvRecipientTypes.Columns.Add("TypeDescription");
            lvRecipientTypes.Columns[2].Text = "Description";
            lvRecipientTypes.Columns[2].Width = ((lvRecipientTypes.Width - 50) * 5) / 8;
        }

        #endregion

        #region GUI events
        private void chkCheckedChanged(object sender, EventArgs e)
        {
            // This runs for both radio buttons on each toggle. Clearing empties the dialog's own
            // copy of the list, then the list is rebuilt from the current state.
            SelectedTypes.Clear();
            if (chkExportAll.Checked) {
                SelectedTypes = EOObjectSettingsRecipientTypes.getTypes();
                lvRecipientTypes.Enabled = false;
            }
            else {
                foreach (ListViewItem item in lvRecipientTypes.Items)
                {
                    if (item.Checked) {
                        // Builds new objects from the row text, so any GroupOption set earlier on
                        // those types is not carried over.
                        SelectedTypes.Add(new EOObjectSettingsRecipientType(item.SubItems[1].Text, item.SubItems[2].Text));
                    }
                }
                lvRecipientTypes.Enabled = true;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The dialog stays open when group options are cancelled or fail.
            if(setGroupMemberships())
            {
                bOK = true;
                this.Close();
            }
            else
                bOK = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            bOK = false;
            this.Close();
        }

        private void lvRecipientTypes_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked) {
                // Rows checked by setCheckedTypes already have their type in the list, so this
                // guard stops duplicates.
                if (!SelectedTypes.Exists(s => s.Type == e.Item.SubItems[1].Text))
                {
                    SelectedTypes.Add(new EOObjectSettingsRecipientType(e.Item.SubItems[1].Text, e.Item.SubItems[2].Text));
                }
            }
            else {
                int i = SelectedTypes.FindIndex(s => s.Type == e.Item.SubItems[1].Text);
                if (i > -1) {
                    SelectedTypes.RemoveAt(i);
                }
            }
        }

        private bool setGroupMemberships()
        {
            bool bRet = true;
            Boolean groupSettingsForAll = false;
            EOGroupOption groupSettings = new EOGroupOption();

            try
            {
                foreach (EOObjectSettingsRecipientType type in SelectedTypes)
                {
                    // The match is a case-insensitive substring test on the type name.
                    if (type.Type.ToLower().Contains("group"))
                    {
                        // The first group type always opens the dialog. If the user chose the
                        // settings for all, later group types share that same EOGroupOption object
                        // without a dialog. Otherwise each group type gets its own dialog.
                        if (!groupSettingsForAll)
                        {
                            // group settings
                            FrmEOGroup groupForm = new FrmEOGroup(type);
                            groupForm.ShowDialog();
                            if (groupForm.bOK)
                            {
                                groupSettingsForAll = groupForm.groupSettingsForAll;
                                groupSettings = groupForm.GroupSettings;
                                type.GroupOption = groupSettings;
                            }
                            else
                            {
                                // Cancelling stops the loop, but types handled before keep the
                                // GroupOption already assigned.
                                bRet = false;
                                break;
                            }
                        }
                        else
                            type.GroupOption = groupSettings;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception also leaves the dialog open with bOK false.
                bRet = false;
            }
            return bRet;
        }
        #endregion
    }
}
