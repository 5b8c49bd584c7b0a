namespace AlteTia
{
    partial class FrmEOSelectRecipientType
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEOSelectRecipientType));
            this.chkExportAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkExportSelected = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lvRecipientTypes = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // chkExportAll
            // 
            // 
            // 
            // 
            this.chkExportAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExportAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkExportAll.Location = new System.Drawing.Point(24, 40);
            this.chkExportAll.Name = "chkExportAll";
            this.chkExportAll.Size = new System.Drawing.Size(100, 23);
            this.chkExportAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkExportAll.TabIndex = 0;
            this.chkExportAll.TabStop = false;
            this.chkExportAll.Text = "Export all";
            this.chkExportAll.CheckedChanged += new System.EventHandler(this.chkCheckedChanged);
            // 
            // chkExportSelected
            // 
            // 
            // 
            // 
            this.chkExportSelected.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExportSelected.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkExportSelected.Checked = true;
            this.chkExportSelected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExportSelected.CheckValue = "Y";
            this.chkExportSelected.Location = new System.Drawing.Point(24, 69);
            this.chkExportSelected.Name = "chkExportSelected";
            this.chkExportSelected.Size = new System.Drawing.Size(100, 23);
            this.chkExportSelected.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkExportSelected.TabIndex = 1;
            this.chkExportSelected.Text = "Export Selected";
            this.chkExportSelected.CheckedChanged += new System.EventHandler(this.chkCheckedChanged);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(12, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(113, 14);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 40;
            this.labelX1.Text = "Select Recipient Types";
            // 
            // lvRecipientTypes
            // 
            this.lvRecipientTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRecipientTypes.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.lvRecipientTypes.Border.Class = "ListViewBorder";
            this.lvRecipientTypes.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lvRecipientTypes.CheckBoxes = true;
            this.lvRecipientTypes.ForeColor = System.Drawing.Color.Black;
            this.lvRecipientTypes.FullRowSelect = true;
            this.lvRecipientTypes.GridLines = true;
            this.lvRecipientTypes.Location = new System.Drawing.Point(12, 98);
            this.lvRecipientTypes.Name = "lvRecipientTypes";
            this.lvRecipientTypes.ShowItemToolTips = true;
            this.lvRecipientTypes.Size = new System.Drawing.Size(406, 221);
            this.lvRecipientTypes.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvRecipientTypes.TabIndex = 44;
            this.lvRecipientTypes.UseCompatibleStateImageBehavior = false;
            this.lvRecipientTypes.View = System.Windows.Forms.View.Details;
            this.lvRecipientTypes.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvRecipientTypes_ItemChecked);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(328, 338);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 29);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 46;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
            this.btnApply.Location = new System.Drawing.Point(217, 338);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(89, 29);
            this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnApply.TabIndex = 45;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FrmEOSelectRecipientType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 379);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lvRecipientTypes);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.chkExportSelected);
            this.Controls.Add(this.chkExportAll);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEOSelectRecipientType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Exchange Recipient Types";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.CheckBoxX chkExportAll;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkExportSelected;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ListViewEx lvRecipientTypes;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnApply;
    }
}
