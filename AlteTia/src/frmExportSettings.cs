/*
 * Shows export options in a dialog: the caller sets the properties before showing it and reads
 * them back after it closes, each property mapping straight onto a checkbox except the two integer
 * settings. Those pair a checkbox with an integer input and use -1 for off. bApply tells the
 * caller whether Apply closed the form.
 */
using System;
using System.Windows.Forms;

namespace AlteTia
{
	/// <summary>
	/// Zusammenfassung für frmExportSettings.
	/// </summary>
	public partial class FrmExportSettings : DevComponents.DotNetBar.Office2007Form
	{
		/// <summary>
		/// Stays false when the form closes any way other than the Apply button.
		/// </summary>
		public bool bApply;

		public FrmExportSettings()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			bApply = false;
		}

		public bool bADExportHideFromGAL
		{
			get { return (chkADExportHideFromGAL.Checked); }
			set { chkADExportHideFromGAL.Checked = value; }
		}

		/// <summary>
		/// -1 means no error limit. Setting 5 checks the box, enables the input and stores 5, and
		/// reading returns 5. Setting -1 or lower unchecks and disables the box but leaves the
		/// input's old value in place, and reading then returns -1.
		/// </summary>
		public int intADExportLimitedErrors
		{
			get
			{
				int intError = -1;
				if (chkADExportLimitedErrors.Checked)
				{
					// If reading Value throws, the exception is swallowed and the getter still
					// returns -1.
					try	{ intError = iinputADExportLimitedErrors.Value;	}
					catch (Exception) {	}
				}
				return (intError);
			}
			set
			{
				int intError = value;
				try
				{
					if (intError > -1)
					{
						chkADExportLimitedErrors.Checked = true;
						iinputADExportLimitedErrors.Enabled = true;
						iinputADExportLimitedErrors.Value = intError;
					}
					else
					{
						chkADExportLimitedErrors.Checked = false;
						iinputADExportLimitedErrors.Enabled = false;
					}
				}
				catch (Exception) {	}
			}
		}

		/// <summary>
		/// Uses the same -1 convention as intADExportLimitedErrors, here for the minimum object
		/// count.
		/// </summary>
		public int intADExportMinimumObjects
		{
			get
			{
				int intObject = -1;
				if (chkADExportMinimumObjects.Checked)
				{
					try { intObject = iinputADExportMinimumObjects.Value; }
					catch (Exception) {	}
				}
				return (intObject);
			}
			set
			{
				int intObject = value;
				try
				{
					if (intObject > -1)
					{
						chkADExportMinimumObjects.Checked = true;
						iinputADExportMinimumObjects.Enabled = true;
						iinputADExportMinimumObjects.Value = intObject;
					}
					else
					{
						chkADExportMinimumObjects.Checked = false;
						iinputADExportMinimumObjects.Enabled = false;
					}
				}
				catch (Exception) {	}
			}
		}

		public bool bADExportSyncManager
		{
			get { return (chkADExportSyncManager.Checked); }
			set { chkADExportSyncManager.Checked = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			// Set before Close so the flag is already true when the caller regains control.
			bApply = true;
			this.Close();
		}

		/// <summary>
		/// Keeps the input enabled only while its checkbox is checked, the same pairing the
		/// property setter applies.
		/// </summary>
		private void chkADExportLimitedErrors_CheckedChanged(object sender, EventArgs e)
		{
			if (chkADExportLimitedErrors.Checked)
			{
				iinputADExportLimitedErrors.Enabled = true;
			}
			else
			{
				iinputADExportLimitedErrors.Enabled = false;
			}
		}

		private void chkADExportMinimumObjects_CheckedChanged(object sender, EventArgs e)
		{
			if (chkADExportMinimumObjects.Checked)
			{
				iinputADExportMinimumObjects.Enabled = true;
			}
			else
			{
				iinputADExportMinimumObjects.Enabled = false;
			}
		}

		public bool bADExportSyncPicture
		{
			get { return (chkADExportSyncPicture.Checked); }
			set { chkADExportSyncPicture.Checked = value; }
		}

		public bool bADExportSupportCrossForestDelegation
		{
			get { return (chkADExportSupportCrossForestDelegation.Checked); }
			set { chkADExportSupportCrossForestDelegation.Checked = value; }
		}

	}
}
