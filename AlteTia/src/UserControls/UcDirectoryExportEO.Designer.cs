namespace AlteTia.UserControls
{
    partial class UcDirectoryExportEO
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX lblDirectory01i;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ButtonX btnEOSettingsExport;
        private DevComponents.DotNetBar.ButtonX btnEOProperties;
        private DevComponents.DotNetBar.ButtonX btnEOSearch;
        private DevComponents.DotNetBar.Controls.ListViewEx lvEOObjects;
        private DevComponents.DotNetBar.SuperTooltip superTooltip2;
        private DevComponents.DotNetBar.ButtonX btnEOChoose;
        private DevComponents.DotNetBar.ButtonX btnEORemove;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcDirectoryExportEO));
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.lvEOObjects = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.superTooltip2 = new DevComponents.DotNetBar.SuperTooltip();
            this.btnEOSettingsExport = new DevComponents.DotNetBar.ButtonX();
            this.btnEOProperties = new DevComponents.DotNetBar.ButtonX();
            this.btnEOSearch = new DevComponents.DotNetBar.ButtonX();
            this.btnEOChoose = new DevComponents.DotNetBar.ButtonX();
            this.btnEORemove = new DevComponents.DotNetBar.ButtonX();
            this.lblDirectory01i = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX18
            // 
            this.labelX18.AutoSize = true;
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX18.ForeColor = System.Drawing.Color.Black;
            this.labelX18.Location = new System.Drawing.Point(10, 10);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(59, 18);
            this.labelX18.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX18.TabIndex = 77;
            this.labelX18.Text = "Directory";
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "00000000-0000-0000-0000-000000000000";
            // 
            // lvEOObjects
            // 
            this.lvEOObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvEOObjects.BackColor = System.Drawing.Color.White;
            this.lvEOObjects.Border.Class = "ListViewBorder";
            this.lvEOObjects.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lvEOObjects.ForeColor = System.Drawing.Color.Black;
            this.lvEOObjects.FullRowSelect = true;
            this.lvEOObjects.GridLines = true;
            this.lvEOObjects.Location = new System.Drawing.Point(10, 71);
            this.lvEOObjects.Name = "lvEOObjects";
            this.lvEOObjects.Size = new System.Drawing.Size(458, 143);
            this.lvEOObjects.TabIndex = 79;
            this.lvEOObjects.UseCompatibleStateImageBehavior = false;
            this.lvEOObjects.View = System.Windows.Forms.View.Details;
            // 
            // superTooltip2
            // 
            this.superTooltip2.LicenseKey = "00000000-0000-0000-0000-000000000000";
            // 
            // btnEOSettingsExport
            // 
            this.btnEOSettingsExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEOSettingsExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEOSettingsExport.Image = ((System.Drawing.Image)(resources.GetObject("btnEOSettingsExport.Image")));
            this.btnEOSettingsExport.Location = new System.Drawing.Point(250, 39);
            this.btnEOSettingsExport.Name = "btnEOSettingsExport";
            this.btnEOSettingsExport.Size = new System.Drawing.Size(74, 26);
            this.btnEOSettingsExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEOSettingsExport.TabIndex = 84;
            this.btnEOSettingsExport.Text = "Settings";
            this.btnEOSettingsExport.Click += new System.EventHandler(this.btnEOSettingsExport_Click);
            // 
            // btnEOProperties
            // 
            this.btnEOProperties.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEOProperties.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEOProperties.Image = ((System.Drawing.Image)(resources.GetObject("btnEOProperties.Image")));
            this.btnEOProperties.Location = new System.Drawing.Point(170, 39);
            this.btnEOProperties.Name = "btnEOProperties";
            this.btnEOProperties.Size = new System.Drawing.Size(74, 26);
            this.btnEOProperties.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEOProperties.TabIndex = 83;
            this.btnEOProperties.Text = "Properties";
            this.btnEOProperties.Click += new System.EventHandler(this.btnEOProperties_Click);
            // 
            // btnEOSearch
            // 
            this.btnEOSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEOSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEOSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnEOSearch.Image")));
            this.btnEOSearch.Location = new System.Drawing.Point(90, 39);
            this.btnEOSearch.Name = "btnEOSearch";
            this.btnEOSearch.Size = new System.Drawing.Size(74, 26);
            this.btnEOSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEOSearch.TabIndex = 80;
            this.btnEOSearch.Text = "Search";
            this.btnEOSearch.Click += new System.EventHandler(this.btnEOSearch_Click);
            // 
            // btnEOChoose
            // 
            this.btnEOChoose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEOChoose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEOChoose.Image = ((System.Drawing.Image)(resources.GetObject("btnEOChoose.Image")));
            this.btnEOChoose.Location = new System.Drawing.Point(10, 39);
            this.btnEOChoose.Name = "btnEOChoose";
            this.btnEOChoose.Size = new System.Drawing.Size(74, 26);
            this.btnEOChoose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEOChoose.TabIndex = 82;
            this.btnEOChoose.Text = "Choose";
            this.btnEOChoose.Click += new System.EventHandler(this.btnEOChoose_Click);
            // 
            // btnEORemove
            // 
            this.btnEORemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEORemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEORemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEORemove.Image = ((System.Drawing.Image)(resources.GetObject("btnEORemove.Image")));
            this.btnEORemove.Location = new System.Drawing.Point(394, 39);
            this.btnEORemove.Name = "btnEORemove";
            this.btnEORemove.Size = new System.Drawing.Size(74, 26);
            this.btnEORemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEORemove.TabIndex = 81;
            this.btnEORemove.Text = "Remove";
            this.btnEORemove.Click += new System.EventHandler(this.btnEORemove_Click);
            // 
            // lblDirectory01i
            // 
            this.lblDirectory01i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectory01i.ForeColor = System.Drawing.Color.Black;
            this.lblDirectory01i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectory01i.Image")));
            this.lblDirectory01i.Location = new System.Drawing.Point(88, 10);
            this.lblDirectory01i.Name = "lblDirectory01i";
            this.lblDirectory01i.Size = new System.Drawing.Size(33, 23);
            this.lblDirectory01i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblDirectory01i, new DevComponents.DotNetBar.SuperTooltipInfo("Directory", "", resources.GetString("lblDirectory01i.SuperTooltip"), global::AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblDirectory01i.TabIndex = 78;
            // 
            // UcDirectoryExportEO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnEOSettingsExport);
            this.Controls.Add(this.btnEOProperties);
            this.Controls.Add(this.btnEOSearch);
            this.Controls.Add(this.lvEOObjects);
            this.Controls.Add(this.btnEOChoose);
            this.Controls.Add(this.btnEORemove);
            this.Controls.Add(this.lblDirectory01i);
            this.Controls.Add(this.labelX18);
            this.Name = "UcDirectoryExportEO";
            this.Size = new System.Drawing.Size(476, 217);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
