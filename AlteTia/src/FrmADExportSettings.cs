/*
 * Presents the export options as a dialog whose public properties read and write the controls'
 * states directly, so no separate copy of the settings is kept. A caller sets the properties,
 * shows the form, and reads them back after it closes, trusting them only if bApply is true. The
 * two numeric thresholds use -1 to mean "off": the checkbox decides whether the paired integer
 * input counts. The checkbox handlers keep each input's enabled state in step when the user
 * toggles the box.
 */
using System;
using System.Diagnostics;

namespace AlteTia
{
    public partial class FrmADExportSettings : DevComponents.DotNetBar.Metro.MetroForm
    {
        public FrmADExportSettings()
        {
            InitializeComponent();
            // Starts false so that closing by Cancel or the window frame reports no change; only
            // btnApply_Click sets it true.
            bApply = false;
        }

        public bool bADExportHideFromGAL
        {
            get { return chkADExportHideFromGAL.Checked; }
            set { chkADExportHideFromGAL.Checked = value; }
        }

        /// <summary>
        /// Returns -1 unless the checkbox is checked, whatever the input holds. For example,
        /// checked with 5 entered gives 5, and unchecked with 5 entered gives -1. The input's
        /// MinValue is -1, so checked with -1 also gives -1.
        /// </summary>
        public int intADExportLimitedErrors
        {
            get
            {
                int intADExportLimitedErrors = -1;
                if (chkADExportLimitedErrors.Checked)
                    try { intADExportLimitedErrors = iinputADExportLimitedErrors.Value; }
                    catch (Exception) { }
                return (intADExportLimitedErrors);
            }
            set
            {
                int intADExportLimitedErrors;
                intADExportLimitedErrors = value;
                try
                {
                    // Any value of 0 or more turns the limit on. For example, 0 checks the box and
                    // stores 0, while -1 or lower unchecks it and leaves the input's old value in
                    // place.
                    if (intADExportLimitedErrors > -1)
                    {
                        chkADExportLimitedErrors.Checked = true;
                        iinputADExportLimitedErrors.Enabled = true;
                        iinputADExportLimitedErrors.Value = intADExportLimitedErrors;
                    }
                    else
                    {
                        chkADExportLimitedErrors.Checked = false;
                        iinputADExportLimitedErrors.Enabled = false;
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Uses the same -1 rule and setter logic as intADExportLimitedErrors, applied to the
        /// minimum object count controls.
        /// </summary>
        public int intADExportMinimumObjects
        {
            get
            {
                int intADExportMinimumObjects = -1;
                if (chkADExportMinimumObjects.Checked)
                    try { intADExportMinimumObjects = iinputADExportMinimumObjects.Value; }
                    catch (Exception) { }
                return (intADExportMinimumObjects);
            }
            set
            {
                int intADExportMinimumObjects;
                intADExportMinimumObjects = value;
                try
                {
                    if (intADExportMinimumObjects > -1)
                    {
                        chkADExportMinimumObjects.Checked = true;
                        iinputADExportMinimumObjects.Enabled = true;
                        iinputADExportMinimumObjects.Value = intADExportMinimumObjects;
                    }
                    else
                    {
                        chkADExportMinimumObjects.Checked = false;
                        iinputADExportMinimumObjects.Enabled = false;
                    }
                }
                catch (Exception) { }
            }
        }

        public bool bADExportSyncManager
        {
            get { return chkADExportSyncManager.Checked; }
            set { chkADExportSyncManager.Checked = value; }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            bApply = true;
            Close();
        }

        /// <summary>
        /// Fires both on user clicks and when the property setters change Checked.
        /// </summary>
        private void chkADExportLimitedErrors_CheckedChanged(object sender, EventArgs e)
        {
            if (chkADExportLimitedErrors.Checked)
                iinputADExportLimitedErrors.Enabled = true;
            else
                iinputADExportLimitedErrors.Enabled = false;
        }

        private void chkADExportMinimumObjects_CheckedChanged(object sender, EventArgs e)
        {
            if (chkADExportMinimumObjects.Checked)
                iinputADExportMinimumObjects.Enabled = true;
            else
                iinputADExportMinimumObjects.Enabled = false;
        }

        public bool bADExportSyncPicture
        {
            get { return chkADExportSyncPicture.Checked; }
            set { chkADExportSyncPicture.Checked = value; }
        }

        public bool bADExportSupportCrossForestDelegation
        {
            get { return chkADExportSupportCrossForestDelegation.Checked; }
            set { chkADExportSupportCrossForestDelegation.Checked = value; }
        }

        /// <summary>
        /// Read by the caller after Close to decide whether to take over the property values.
        /// </summary>
        public bool bApply;
        private void superTooltip1_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
        {
            // Hands the tooltip link's HRef to the shell, which opens it with the associated
            // program.
            Process.Start(e.HRef);
        }
    }
}
