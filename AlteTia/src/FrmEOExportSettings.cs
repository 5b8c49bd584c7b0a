/*
 * Holds export settings in a dialog whose public properties load values into its controls and read
 * them back. Each integer limit pairs a checkbox with a number box, and -1 stands for "limit off":
 * setters turn it into an unticked box, and getters return it whenever the box is unticked.
 * CheckedChanged handlers keep each number box enabled only while its checkbox is ticked. Apply
 * sets bApply before closing, while Cancel closes and leaves it false.
 */
using System;
using System.Windows.Forms;
namespace AlteTia
{

	public class FrmEOExportSettings : DevComponents.DotNetBar.Metro.MetroForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkADExportSyncManager;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.Editors.IntegerInput iinputADExportMinimumObjects;
		private DevComponents.Editors.IntegerInput iinputADExportLimitedErrors;
		private DevComponents.DotNetBar.LabelX lblDirectoryExport05i;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkADExportMinimumObjects;
		private DevComponents.DotNetBar.LabelX lblDirectoryExport03i;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkADExportLimitedErrors;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.ButtonX btnApply;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkEOExportMasteredOnPremise;
		/// <summary>
		/// True only after Apply was clicked; the constructor starts it at false.
		/// </summary>
		public bool bApply;
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (this.components != null) {
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEOExportSettings));
			this.chkADExportSyncManager = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.iinputADExportMinimumObjects = new DevComponents.Editors.IntegerInput();
			this.iinputADExportLimitedErrors = new DevComponents.Editors.IntegerInput();
			this.chkADExportMinimumObjects = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkADExportLimitedErrors = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.lblDirectoryExport05i = new DevComponents.DotNetBar.LabelX();
			this.lblDirectoryExport03i = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.chkEOExportMasteredOnPremise = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnApply = new DevComponents.DotNetBar.ButtonX();
			((System.ComponentModel.ISupportInitialize)this.iinputADExportMinimumObjects).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.iinputADExportLimitedErrors).BeginInit();
			this.SuspendLayout();
			//
			//chkADExportSyncManager
			//
			this.chkADExportSyncManager.AutoSize = true;
			this.chkADExportSyncManager.BackColor = System.Drawing.Color.Transparent;
			this.chkADExportSyncManager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkADExportSyncManager.Location = new System.Drawing.Point(7, 125);
			this.chkADExportSyncManager.Name = "chkADExportSyncManager";
			this.chkADExportSyncManager.Size = new System.Drawing.Size(127, 17);
			this.chkADExportSyncManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkADExportSyncManager.TabIndex = 148;
			this.chkADExportSyncManager.Text = "Synchronize Manager";
			//
			//labelX1
			//
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(7, 276);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(398, 23);
			this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX1.TabIndex = 145;
			this.labelX1.Text = "It is recommended to read the manual for detailed information";
			//
			//iinputADExportMinimumObjects
			//
			this.iinputADExportMinimumObjects.BackgroundStyle.Class = "DateTimeInputBackground";
			this.iinputADExportMinimumObjects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.iinputADExportMinimumObjects.Location = new System.Drawing.Point(325, 87);
			this.iinputADExportMinimumObjects.MinValue = -1;
			this.iinputADExportMinimumObjects.Name = "iinputADExportMinimumObjects";
			this.iinputADExportMinimumObjects.ShowUpDown = true;
			this.iinputADExportMinimumObjects.Size = new System.Drawing.Size(80, 22);
			this.iinputADExportMinimumObjects.TabIndex = 144;
			this.iinputADExportMinimumObjects.Value = 1;
			//
			//iinputADExportLimitedErrors
			//
			this.iinputADExportLimitedErrors.BackgroundStyle.Class = "DateTimeInputBackground";
			this.iinputADExportLimitedErrors.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.iinputADExportLimitedErrors.Location = new System.Drawing.Point(325, 53);
			this.iinputADExportLimitedErrors.MinValue = -1;
			this.iinputADExportLimitedErrors.Name = "iinputADExportLimitedErrors";
			this.iinputADExportLimitedErrors.ShowUpDown = true;
			this.iinputADExportLimitedErrors.Size = new System.Drawing.Size(80, 22);
			this.iinputADExportLimitedErrors.TabIndex = 143;
			this.iinputADExportLimitedErrors.Value = 1;
			//
			//chkADExportMinimumObjects
			//
			this.chkADExportMinimumObjects.AutoSize = true;
			this.chkADExportMinimumObjects.BackColor = System.Drawing.Color.Transparent;
			this.chkADExportMinimumObjects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkADExportMinimumObjects.Location = new System.Drawing.Point(7, 91);
			this.chkADExportMinimumObjects.Name = "chkADExportMinimumObjects";
			this.chkADExportMinimumObjects.Size = new System.Drawing.Size(205, 17);
			this.chkADExportMinimumObjects.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkADExportMinimumObjects.TabIndex = 141;
			this.chkADExportMinimumObjects.Text = "Minimum objects to transfer data file.";
			this.chkADExportMinimumObjects.CheckedChanged += new System.EventHandler(this.chkADExportMinimumObjects_CheckedChanged);
			//
			//chkADExportLimitedErrors
			//
			this.chkADExportLimitedErrors.AutoSize = true;
			this.chkADExportLimitedErrors.BackColor = System.Drawing.Color.Transparent;
			this.chkADExportLimitedErrors.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkADExportLimitedErrors.Location = new System.Drawing.Point(7, 58);
			this.chkADExportLimitedErrors.Name = "chkADExportLimitedErrors";
			this.chkADExportLimitedErrors.Size = new System.Drawing.Size(200, 17);
			this.chkADExportLimitedErrors.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkADExportLimitedErrors.TabIndex = 139;
			this.chkADExportLimitedErrors.Text = "Maximum errors to transfer data file.";
			this.chkADExportLimitedErrors.CheckedChanged += new System.EventHandler(this.chkADExportLimitedErrors_CheckedChanged);
			//
			//superTooltip1
			//
			this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.superTooltip1.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.superTooltip1_MarkupLinkClick);
			//
			//labelX7
			//
			this.labelX7.BackColor = System.Drawing.Color.Transparent;
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX7.Image = (System.Drawing.Image)resources.GetObject("labelX7.Image");
			this.labelX7.Location = new System.Drawing.Point(254, 124);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(33, 23);
			this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.superTooltip1.SetSuperTooltip(this.labelX7, new DevComponents.DotNetBar.SuperTooltipInfo("Synchronize Manager", "", "If there is a value present in attribute \"manager\", the manager will also be sync" + "hronized.", global::AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.labelX7.TabIndex = 149;
			//
			//lblDirectoryExport05i
			//
			this.lblDirectoryExport05i.BackColor = System.Drawing.Color.Transparent;
			this.lblDirectoryExport05i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDirectoryExport05i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryExport05i.Image")));
			this.lblDirectoryExport05i.Location = new System.Drawing.Point(254, 86);
			this.lblDirectoryExport05i.Name = "lblDirectoryExport05i";
			this.lblDirectoryExport05i.Size = new System.Drawing.Size(33, 23);
			this.lblDirectoryExport05i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.superTooltip1.SetSuperTooltip(this.lblDirectoryExport05i, new DevComponents.DotNetBar.SuperTooltipInfo("Minimum objects to transfer data file.", "", "Data will not be transferred if AlteTia finds less objects than you estimate to export.", global::AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.lblDirectoryExport05i.TabIndex = 142;
			//
			//lblDirectoryExport03i
			//
			this.lblDirectoryExport03i.BackColor = System.Drawing.Color.Transparent;
			this.lblDirectoryExport03i.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDirectoryExport03i.Image = ((System.Drawing.Image)(resources.GetObject("lblDirectoryExport03i.Image")));
			this.lblDirectoryExport03i.Location = new System.Drawing.Point(254, 53);
			this.lblDirectoryExport03i.Name = "lblDirectoryExport03i";
			this.lblDirectoryExport03i.Size = new System.Drawing.Size(33, 23);
			this.lblDirectoryExport03i.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.superTooltip1.SetSuperTooltip(this.lblDirectoryExport03i, new DevComponents.DotNetBar.SuperTooltipInfo("Maximum errors to transfer data file.", "", "Data will not be transferred if maximum of errors is exceeded.", global::AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.lblDirectoryExport03i.TabIndex = 140;
			//
			//labelX2
			//
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Image = (System.Drawing.Image)resources.GetObject("labelX2.Image");
			this.labelX2.Location = new System.Drawing.Point(254, 159);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(33, 23);
			this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.superTooltip1.SetSuperTooltip(this.labelX2, new DevComponents.DotNetBar.SuperTooltipInfo("Export 'MasteredOnPremise' objects", "", resources.GetString("labelX2.SuperTooltip"), global::AlteTia.Properties.Resources.information2_48x48, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.labelX2.TabIndex = 151;
			//
			//chkEOExportMasteredOnPremise
			//
			this.chkEOExportMasteredOnPremise.AutoSize = true;
			this.chkEOExportMasteredOnPremise.BackColor = System.Drawing.Color.Transparent;
			this.chkEOExportMasteredOnPremise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkEOExportMasteredOnPremise.Location = new System.Drawing.Point(7, 160);
			this.chkEOExportMasteredOnPremise.Name = "chkEOExportMasteredOnPremise";
			this.chkEOExportMasteredOnPremise.Size = new System.Drawing.Size(198, 17);
			this.chkEOExportMasteredOnPremise.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.superTooltip1.SetSuperTooltip(this.chkEOExportMasteredOnPremise, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
			this.chkEOExportMasteredOnPremise.TabIndex = 150;
			this.chkEOExportMasteredOnPremise.Text = "Export 'MasteredOnPremise' objects";
			//
			//btnCancel
			//
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.Location = new System.Drawing.Point(364, 316);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(89, 29);
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.TabIndex = 138;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			//btnApply
			//
			this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnApply.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnApply.Image = (System.Drawing.Image)resources.GetObject("btnApply.Image");
			this.btnApply.Location = new System.Drawing.Point(253, 316);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(89, 29);
			this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnApply.TabIndex = 137;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			//
			//FrmEOExportSettings
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(460, 352);
			this.Controls.Add(this.labelX2);
			this.Controls.Add(this.chkEOExportMasteredOnPremise);
			this.Controls.Add(this.labelX7);
			this.Controls.Add(this.chkADExportSyncManager);
			this.Controls.Add(this.labelX1);
			this.Controls.Add(this.iinputADExportMinimumObjects);
			this.Controls.Add(this.iinputADExportLimitedErrors);
			this.Controls.Add(this.lblDirectoryExport05i);
			this.Controls.Add(this.chkADExportMinimumObjects);
			this.Controls.Add(this.lblDirectoryExport03i);
			this.Controls.Add(this.chkADExportLimitedErrors);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmEOExportSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ExportSettings";
			((System.ComponentModel.ISupportInitialize)this.iinputADExportMinimumObjects).EndInit();
			((System.ComponentModel.ISupportInitialize)this.iinputADExportLimitedErrors).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		public FrmEOExportSettings()
		{
			InitializeComponent();
			bApply = false;
		}
		public int intADExportLimitedErrors {
			get {
				// Stays -1 when the checkbox is unticked, so a box showing 5 beside an unticked
				// checkbox still reads as -1.
				var result = -1;
				if (chkADExportLimitedErrors.Checked) {
					try {
						result = iinputADExportLimitedErrors.Value;
					} catch (Exception) {
					}
				}
				return result;
			}
			set {
				int intNo = value;
				try {
					// Zero or above ticks the checkbox and loads the number; -1 or below unticks
					// it and disables the box, leaving the old number shown.
					if (intNo > -1) {
						chkADExportLimitedErrors.Checked = true;
						// Enabled is set here as well, so the box state is right even when Checked
						// was already true and no change event fires.
						iinputADExportLimitedErrors.Enabled = true;
						iinputADExportLimitedErrors.Value = intNo;
					} else {
						chkADExportLimitedErrors.Checked = false;
						iinputADExportLimitedErrors.Enabled = false;
					}
				} catch (Exception) {
				}
			}
		}
		/// <summary>
		/// Uses the same -1 mapping as intADExportLimitedErrors.
		/// </summary>
		public int intADExportMinimumObjects {
			get {
				var result = -1;
				if (chkADExportMinimumObjects.Checked) {
					try {
						result = iinputADExportMinimumObjects.Value;
					} catch (Exception) {
					}
				}
				return result;
			}
			set {
				int intNo = value;
				try {
					if (intNo > -1) {
						chkADExportMinimumObjects.Checked = true;
						iinputADExportMinimumObjects.Enabled = true;
						iinputADExportMinimumObjects.Value = intNo;
					} else {
						chkADExportMinimumObjects.Checked = false;
						iinputADExportMinimumObjects.Enabled = false;
					}
				} catch (Exception) {
				}
			}
		}
		public bool bADExportSyncManager {
			get { return chkADExportSyncManager.Checked; }
			set { chkADExportSyncManager.Checked = value; }
		}
		public bool bEOExportMasteredOnPremise {
			get { return chkEOExportMasteredOnPremise.Checked; }
			set { chkEOExportMasteredOnPremise.Checked = value; }
		}
		private void btnCancel_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void btnApply_Click(System.Object sender, System.EventArgs e)
		{
			bApply = true;
			this.Close();
		}
		private void chkADExportLimitedErrors_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (chkADExportLimitedErrors.Checked){
				iinputADExportLimitedErrors.Enabled = true;
			} else {
				iinputADExportLimitedErrors.Enabled = false;
			}
		}
		private void chkADExportMinimumObjects_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (chkADExportMinimumObjects.Checked){
				iinputADExportMinimumObjects.Enabled = true;
			} else {
				iinputADExportMinimumObjects.Enabled = false;
			}
		}

		private void superTooltip1_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
		{
			// Opens the target of a link clicked inside a tooltip's markup.
			System.Diagnostics.Process.Start(e.HRef);
		}
	}
}
