using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.DirectoryServices;
using DevComponents.DotNetBar;
using AlteTiaLibrary;

namespace AlteTia
{
    /// <summary>
    /// About dialogue.
    /// </summary>
    public partial class FrmAbout : DevComponents.DotNetBar.Metro.MetroForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.lblText01 = new DevComponents.DotNetBar.LabelX();
            this.lblText02 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtLicense = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnAddLicense = new DevComponents.DotNetBar.ButtonX();
            this.lblText03 = new DevComponents.DotNetBar.LabelX();
            this.lblText04 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnApply.Location = new System.Drawing.Point(303, 278);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(89, 29);
            this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnApply.TabIndex = 11;
            this.btnApply.Text = "&OK";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblText01
            // 
            this.lblText01.AutoSize = true;
            // 
            // 
            // 
            this.lblText01.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblText01.Location = new System.Drawing.Point(118, 12);
            this.lblText01.Name = "lblText01";
            this.lblText01.Size = new System.Drawing.Size(47, 15);
            this.lblText01.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblText01.TabIndex = 13;
            this.lblText01.Text = "AlteTia";
            // 
            // lblText02
            // 
            this.lblText02.AutoSize = true;
            // 
            // 
            // 
            this.lblText02.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblText02.Location = new System.Drawing.Point(118, 35);
            this.lblText02.Name = "lblText02";
            this.lblText02.Size = new System.Drawing.Size(201, 15);
            this.lblText02.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblText02.TabIndex = 14;
            this.lblText02.Text = "2009 Example Vendor. All rights reserved.";
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Image = ((System.Drawing.Image)(resources.GetObject("labelX1.Image")));
            this.labelX1.Location = new System.Drawing.Point(12, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(100, 248);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 15;
            // 
            // txtLicense
            // 
            this.txtLicense.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtLicense.Border.Class = "TextBoxBorder";
            this.txtLicense.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLicense.ForeColor = System.Drawing.Color.Black;
            this.txtLicense.Location = new System.Drawing.Point(118, 104);
            this.txtLicense.Multiline = true;
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLicense.Size = new System.Drawing.Size(274, 156);
            this.txtLicense.TabIndex = 16;
            // 
            // btnAddLicense
            // 
            this.btnAddLicense.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddLicense.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnAddLicense.Location = new System.Drawing.Point(31, 278);
            this.btnAddLicense.Name = "btnAddLicense";
            this.btnAddLicense.Size = new System.Drawing.Size(100, 29);
            this.btnAddLicense.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddLicense.TabIndex = 17;
            this.btnAddLicense.Text = "Add License";
            this.btnAddLicense.Click += new System.EventHandler(this.btnAddLicense_Click);
            // 
            // lblText03
            // 
            this.lblText03.AutoSize = true;
            // 
            // 
            // 
            this.lblText03.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblText03.Location = new System.Drawing.Point(118, 58);
            this.lblText03.Name = "lblText03";
            this.lblText03.Size = new System.Drawing.Size(94, 15);
            this.lblText03.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblText03.TabIndex = 18;
            this.lblText03.Text = "All rights reserved.";
            // 
            // lblText04
            // 
            this.lblText04.AutoSize = true;
            // 
            // 
            // 
            this.lblText04.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblText04.Location = new System.Drawing.Point(118, 81);
            this.lblText04.Name = "lblText04";
            this.lblText04.Size = new System.Drawing.Size(131, 15);
            this.lblText04.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblText04.TabIndex = 19;
            this.lblText04.Text = "Contact: sales@vendor.example";
            // 
            // FrmAbout
            // 
            this.ClientSize = new System.Drawing.Size(404, 319);
            this.Controls.Add(this.lblText04);
            this.Controls.Add(this.lblText03);
            this.Controls.Add(this.btnAddLicense);
            this.Controls.Add(this.txtLicense);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.lblText02);
            this.Controls.Add(this.lblText01);
            this.Controls.Add(this.btnApply);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmAbout";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ButtonX btnApply;

        private ConfigHandler config = new ConfigHandler();
        private LabelX lblText01;
        private LabelX lblText02;
        private LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLicense;
        private ButtonX btnAddLicense;
        private LabelX lblText03;
        private LabelX lblText04;
    }
}
