/*
 * Only the Clone button sets bClone before closing; the caller writes and reads the three public
 * controls directly, and the form itself never reads them.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace AlteTia
{
    /// <summary>
    /// Asks for the name, description and enabled state of a policy copy. The caller prefills the
    /// three fields and reads bClone after the dialog has closed.
    /// </summary>
    public class FrmPolicyClone : MetroForm
    {
        /// <summary>
        /// Public so the caller can prefill them and read the edited values back.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX txtGeneralPolicyName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtGeneralDescription;
        public DevComponents.DotNetBar.Controls.CheckBoxX chkGeneralEnabled;
        private DevComponents.DotNetBar.LabelX lblGeneralPolicyName;
        private DevComponents.DotNetBar.LabelX lblGeneralDescription;
        private DevComponents.DotNetBar.ButtonX btnClone;
        private DevComponents.DotNetBar.ButtonX btnCancel;

        /// <summary>
        /// True only when the dialog was closed with Clone.
        /// </summary>
        public bool bClone = false;

        public FrmPolicyClone()
        {
            InitializeComponent();
        }

        private void btnClone_Click(object sender, EventArgs e)
        {
            bClone = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves bClone false, as does closing the window any other way.
            Close();
        }

        private void InitializeComponent()
        {
            this.lblGeneralPolicyName = new DevComponents.DotNetBar.LabelX();
            this.txtGeneralPolicyName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblGeneralDescription = new DevComponents.DotNetBar.LabelX();
            this.txtGeneralDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkGeneralEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnClone = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblGeneralPolicyName
            // 
            this.lblGeneralPolicyName.Location = new System.Drawing.Point(12, 15);
            this.lblGeneralPolicyName.Name = "lblGeneralPolicyName";
            this.lblGeneralPolicyName.Size = new System.Drawing.Size(100, 23);
            this.lblGeneralPolicyName.TabIndex = 0;
            this.lblGeneralPolicyName.Text = "Policy name:";
            // 
            // txtGeneralPolicyName
            // 
            this.txtGeneralPolicyName.Location = new System.Drawing.Point(118, 15);
            this.txtGeneralPolicyName.Name = "txtGeneralPolicyName";
            this.txtGeneralPolicyName.Size = new System.Drawing.Size(300, 22);
            this.txtGeneralPolicyName.TabIndex = 1;
            // 
            // lblGeneralDescription
            // 
            this.lblGeneralDescription.Location = new System.Drawing.Point(12, 45);
            this.lblGeneralDescription.Name = "lblGeneralDescription";
            this.lblGeneralDescription.Size = new System.Drawing.Size(100, 23);
            this.lblGeneralDescription.TabIndex = 2;
            this.lblGeneralDescription.Text = "Description:";
            // 
            // txtGeneralDescription
            // 
            this.txtGeneralDescription.Location = new System.Drawing.Point(118, 45);
            this.txtGeneralDescription.Multiline = true;
            this.txtGeneralDescription.Name = "txtGeneralDescription";
            this.txtGeneralDescription.Size = new System.Drawing.Size(300, 60);
            this.txtGeneralDescription.TabIndex = 3;
            // 
            // chkGeneralEnabled
            // 
            this.chkGeneralEnabled.Location = new System.Drawing.Point(118, 112);
            this.chkGeneralEnabled.Name = "chkGeneralEnabled";
            this.chkGeneralEnabled.Size = new System.Drawing.Size(300, 23);
            this.chkGeneralEnabled.TabIndex = 4;
            this.chkGeneralEnabled.Text = "Enabled";
            // 
            // btnClone
            // 
            this.btnClone.Location = new System.Drawing.Point(262, 150);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(75, 23);
            this.btnClone.TabIndex = 5;
            this.btnClone.Text = "Clone";
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(343, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmPolicyClone
            // 
            this.ClientSize = new System.Drawing.Size(432, 188);
            this.Controls.Add(this.lblGeneralPolicyName);
            this.Controls.Add(this.txtGeneralPolicyName);
            this.Controls.Add(this.lblGeneralDescription);
            this.Controls.Add(this.txtGeneralDescription);
            this.Controls.Add(this.chkGeneralEnabled);
            this.Controls.Add(this.btnClone);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPolicyClone";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Clone Policy";
            this.ResumeLayout(false);
        }
    }
}
