namespace AlteTia.UserControls
{
    partial class UcDirectoryImportEO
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcDirectoryImportEO));
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.lblDirectoryImport04i = new DevComponents.DotNetBar.LabelX();
            this.btnEOSettingsImport = new DevComponents.DotNetBar.ButtonX();
            this.lblDirectoryImport02i = new DevComponents.DotNetBar.LabelX();
            this.btnEOPropertiesImport = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX33
            // 
            this.labelX33.AutoSize = true;
            this.labelX33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX33.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX33.ForeColor = System.Drawing.Color.Black;
            this.labelX33.Location = new System.Drawing.Point(10, 10);
            this.labelX33.Margin = new System.Windows.Forms.Padding(2);
            this.labelX33.Name = "labelX33";
            this.labelX33.Size = new System.Drawing.Size(59, 18);
            this.labelX33.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX33.TabIndex = 70;
            this.labelX33.Text = "Directory";
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // lblDirectoryImport04i
            // 
            this.lblDirectoryImport04i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryImport04i.ForeColor = System.Drawing.Color.Black;
            this.lblDirectoryImport04i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport04i.Image")));
            this.lblDirectoryImport04i.Location = new System.Drawing.Point(125, 86);
            this.lblDirectoryImport04i.Margin = new System.Windows.Forms.Padding(2);
            this.lblDirectoryImport04i.Name = "lblDirectoryImport04i";
            this.lblDirectoryImport04i.Size = new System.Drawing.Size(25, 19);
            this.lblDirectoryImport04i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport04i, new DevComponents.DotNetBar.SuperTooltipInfo("Settings", "", "This will display special settings for import.", global::AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblDirectoryImport04i.TabIndex = 80;
            // 
            // btnEOSettingsImport
            // 
            this.btnEOSettingsImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEOSettingsImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEOSettingsImport.Image = ((System.Drawing.Image)(resources.GetObject("btnEOSettingsImport.Image")));
            this.btnEOSettingsImport.Location = new System.Drawing.Point(10, 82);
            this.btnEOSettingsImport.Margin = new System.Windows.Forms.Padding(2);
            this.btnEOSettingsImport.Name = "btnEOSettingsImport";
            this.btnEOSettingsImport.Size = new System.Drawing.Size(90, 26);
            this.btnEOSettingsImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEOSettingsImport.TabIndex = 79;
            this.btnEOSettingsImport.Text = "Settings";
            this.btnEOSettingsImport.Click += new System.EventHandler(this.btnEOSettingsImport_Click);
            // 
            // lblDirectoryImport02i
            // 
            this.lblDirectoryImport02i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDirectoryImport02i.ForeColor = System.Drawing.Color.Black;
            this.lblDirectoryImport02i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryImport02i.Image")));
            this.lblDirectoryImport02i.Location = new System.Drawing.Point(124, 54);
            this.lblDirectoryImport02i.Margin = new System.Windows.Forms.Padding(2);
            this.lblDirectoryImport02i.Name = "lblDirectoryImport02i";
            this.lblDirectoryImport02i.Size = new System.Drawing.Size(25, 19);
            this.lblDirectoryImport02i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.lblDirectoryImport02i, new DevComponents.DotNetBar.SuperTooltipInfo("Properties", "", "This will display a dialog that lets you modify properties when importing objects.", global::AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lblDirectoryImport02i.TabIndex = 78;
            // 
            // btnEOPropertiesImport
            // 
            this.btnEOPropertiesImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEOPropertiesImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEOPropertiesImport.Image = ((System.Drawing.Image)(resources.GetObject("btnEOPropertiesImport.Image")));
            this.btnEOPropertiesImport.Location = new System.Drawing.Point(10, 50);
            this.btnEOPropertiesImport.Margin = new System.Windows.Forms.Padding(2);
            this.btnEOPropertiesImport.Name = "btnEOPropertiesImport";
            this.btnEOPropertiesImport.Size = new System.Drawing.Size(90, 26);
            this.btnEOPropertiesImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEOPropertiesImport.TabIndex = 77;
            this.btnEOPropertiesImport.Text = "Properties";
            this.btnEOPropertiesImport.Click += new System.EventHandler(this.btnEOPropertiesImport_Click);
            // 
            // UcDirectoryImportEO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblDirectoryImport04i);
            this.Controls.Add(this.btnEOSettingsImport);
            this.Controls.Add(this.lblDirectoryImport02i);
            this.Controls.Add(this.btnEOPropertiesImport);
            this.Controls.Add(this.labelX33);
            this.Name = "UcDirectoryImportEO";
            this.Size = new System.Drawing.Size(476, 217);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX lblDirectoryImport04i;
        private DevComponents.DotNetBar.ButtonX btnEOSettingsImport;
        private DevComponents.DotNetBar.LabelX lblDirectoryImport02i;
        private DevComponents.DotNetBar.ButtonX btnEOPropertiesImport;
    }
}
