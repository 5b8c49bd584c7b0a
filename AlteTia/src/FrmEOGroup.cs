/*
 * Edits the group export option of one recipient type. The constructor copies the type's existing
 * GroupOption into the checkboxes, and the designer defaults stay when that option is null. OK
 * builds a fresh EOGroupOption from the four boxes and records the apply-to-all flag. Cancel
 * leaves bOK false and GroupSettings as it was passed in, so callers should check bOK before using
 * the result.
 */
using System;
using System.Windows.Forms;
using AlteTiaLibrary;
using DevComponents.DotNetBar.Metro;

namespace AlteTia
{
    /// <summary>
    /// Asks how a group recipient type is exported: groups only, memberships only, or both, and
    /// whether nested groups are included. groupSettingsForAll applies the answer to the further
    /// group types as well.
    /// </summary>
    public class FrmEOGroup : MetroForm
    {
        private DevComponents.DotNetBar.LabelX lblRecipientType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOnlyGroups;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkOnlyMemberships;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkGroupAndMemberships;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkIncludeNestedGroups;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkForAll;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        public bool bOK = false;
        public bool groupSettingsForAll = false;
        public EOGroupOption GroupSettings;

        public FrmEOGroup(EOObjectSettingsRecipientType type)
        {
            InitializeComponent();
            this.lblRecipientType.Text = type.Type;
            // Holding the type's own object means a cancelled dialog hands back exactly what came
            // in, null included.
            this.GroupSettings = type.GroupOption;
            if (this.GroupSettings != null)
            {
                this.chkOnlyGroups.Checked = this.GroupSettings.OnlyGroups;
                this.chkOnlyMemberships.Checked = this.GroupSettings.OnlyMemberships;
                this.chkGroupAndMemberships.Checked = this.GroupSettings.GroupAndMemberships;
                this.chkIncludeNestedGroups.Checked = this.GroupSettings.IncludeNestedGroups;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new object is created instead of changing the one passed in, so type.GroupOption
            // stays unchanged until the caller assigns the result.
            GroupSettings = new EOGroupOption(chkOnlyGroups.Checked, chkOnlyMemberships.Checked, chkGroupAndMemberships.Checked, chkIncludeNestedGroups.Checked);
            groupSettingsForAll = chkForAll.Checked;
            bOK = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblRecipientType = new DevComponents.DotNetBar.LabelX();
            this.chkOnlyGroups = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkOnlyMemberships = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkGroupAndMemberships = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkIncludeNestedGroups = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkForAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblRecipientType
            // 
            this.lblRecipientType.Location = new System.Drawing.Point(12, 12);
            this.lblRecipientType.Name = "lblRecipientType";
            this.lblRecipientType.Size = new System.Drawing.Size(360, 23);
            this.lblRecipientType.TabIndex = 0;
            // 
            // chkOnlyGroups
            // 
            this.chkOnlyGroups.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkOnlyGroups.Location = new System.Drawing.Point(24, 45);
            this.chkOnlyGroups.Name = "chkOnlyGroups";
            this.chkOnlyGroups.Size = new System.Drawing.Size(340, 23);
            this.chkOnlyGroups.TabIndex = 1;
            this.chkOnlyGroups.Text = "Only groups";
            // 
            // chkOnlyMemberships
            // 
            this.chkOnlyMemberships.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkOnlyMemberships.Location = new System.Drawing.Point(24, 72);
            this.chkOnlyMemberships.Name = "chkOnlyMemberships";
            this.chkOnlyMemberships.Size = new System.Drawing.Size(340, 23);
            this.chkOnlyMemberships.TabIndex = 2;
            this.chkOnlyMemberships.Text = "Only memberships";
            // 
            // chkGroupAndMemberships
            // 
            this.chkGroupAndMemberships.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkGroupAndMemberships.Checked = true;
            this.chkGroupAndMemberships.Location = new System.Drawing.Point(24, 99);
            this.chkGroupAndMemberships.Name = "chkGroupAndMemberships";
            this.chkGroupAndMemberships.Size = new System.Drawing.Size(340, 23);
            this.chkGroupAndMemberships.TabIndex = 3;
            this.chkGroupAndMemberships.Text = "Groups and memberships";
            // 
            // chkIncludeNestedGroups
            // 
            this.chkIncludeNestedGroups.Location = new System.Drawing.Point(24, 132);
            this.chkIncludeNestedGroups.Name = "chkIncludeNestedGroups";
            this.chkIncludeNestedGroups.Size = new System.Drawing.Size(340, 23);
            this.chkIncludeNestedGroups.TabIndex = 4;
            this.chkIncludeNestedGroups.Text = "Include nested groups";
            // 
            // chkForAll
            // 
            this.chkForAll.Location = new System.Drawing.Point(12, 170);
            this.chkForAll.Name = "chkForAll";
            this.chkForAll.Size = new System.Drawing.Size(360, 23);
            this.chkForAll.TabIndex = 5;
            this.chkForAll.Text = "Use these settings for all group types";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 210);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(297, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmEOGroup
            // 
            this.ClientSize = new System.Drawing.Size(384, 245);
            this.Controls.Add(this.lblRecipientType);
            this.Controls.Add(this.chkOnlyGroups);
            this.Controls.Add(this.chkOnlyMemberships);
            this.Controls.Add(this.chkGroupAndMemberships);
            this.Controls.Add(this.chkIncludeNestedGroups);
            this.Controls.Add(this.chkForAll);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEOGroup";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Group Settings";
            this.ResumeLayout(false);
        }
    }
}
