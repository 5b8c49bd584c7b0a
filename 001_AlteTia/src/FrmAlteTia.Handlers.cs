using System;
using System.Windows.Forms;

namespace AlteTia
{
    partial class FrmAlteTia
    {
        #region Handlers

        // Wired by the designer code (or attached at run time), defined in no other piece.

        /// <summary>
        /// Fits both AlteTiaLibrary.EventHandler (policy.SavedEvent) and EventHandler2 (config.SavedEvent).
        /// </summary>
        private void saveButtons()
        {
        }

        private void FrmAlteTia_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnBarLogCanceled_Click(object sender, EventArgs e)
        {
        }

        private void btnBarLogCompleted_Click(object sender, EventArgs e)
        {
        }

        private void btnBarLogErrors_Click(object sender, EventArgs e)
        {
        }

        private void btnBarMainClose_Click(object sender, EventArgs e)
        {
        }

        private void btnBarMainDelete_Click(object sender, EventArgs e)
        {
        }

        private void btnBarMainRun_Click(object sender, EventArgs e)
        {
        }

        private void btnBarMainStatus_Click(object sender, EventArgs e)
        {
        }

        private void btnBarMainStop_Click(object sender, EventArgs e)
        {
        }

        private void btnDataFile_Click(object sender, EventArgs e)
        {
        }

        private void btnEncryptionKeyGenerate_Click(object sender, EventArgs e)
        {
        }

        private void btnEncryptionKeyOpen_Click(object sender, EventArgs e)
        {
        }

        private void btnHBFileSave_Click(object sender, EventArgs e)
        {
        }

        private void btnHBHelpAbout_Click(object sender, EventArgs e)
        {
        }

        private void btnHBHelpHelp_Click(object sender, EventArgs e)
        {
        }

        private void btnHBOptionsExchange_Click(object sender, EventArgs e)
        {
        }

        private void btnHBOptionsSettings_Click(object sender, EventArgs e)
        {
        }

        private void btnHBOptionsStatus_Click(object sender, EventArgs e)
        {
        }

        private void btnHeaderCancel_Click(object sender, EventArgs e)
        {
        }

        private void btnHeaderSave_Click(object sender, EventArgs e)
        {
        }

        private void btnTestFTP_Click(object sender, EventArgs e)
        {
        }

        private void btnTestNetworkShare_Click(object sender, EventArgs e)
        {
        }

        private void cboBarLogFilterDate_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboBarLogFilterDate_TextChanged(object sender, EventArgs e)
        {
        }

        private void cboSettingsImportMarks_TextChanged(object sender, EventArgs e)
        {
        }

        private void cboSettingsImportSourceDomain_TextChanged(object sender, EventArgs e)
        {
        }

        private void chkEncryption_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkGeneralEnabled_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkScheduleMonthlyValue_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkScheduleMonthly_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkScheduleNo_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkScheduleWeeklyValue_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkScheduleWeekly_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkSettingsImportMarksChanged_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkSettingsImportMarksCreated_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkSettingsImportMarksDelete_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkTransferEncryption_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkTransfer_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void iinputMonthlyHour_ValueChanged(object sender, EventArgs e)
        {
        }

        private void iinputMonthlyMinutes_ValueChanged(object sender, EventArgs e)
        {
        }

        private void iinputSettingsLoggingDays_ValueChanged(object sender, EventArgs e)
        {
        }

        private void iinputWeeklyHour_ValueChanged(object sender, EventArgs e)
        {
        }

        private void iinputWeeklyMinutes_ValueChanged(object sender, EventArgs e)
        {
        }

        private void lvPolicies_DoubleClick(object sender, EventArgs e)
        {
        }

        private void timerThreadWatch_Tick(object sender, EventArgs e)
        {
        }

        private void txtDataFile_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFTPPassword_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFTPProxyAddress_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFTPProxyDomain_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFTPProxyPassword_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFTPProxyPort_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFTPProxyUsername_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFTPUsername_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFTPuri_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtGeneralDescription_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtGeneralName_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtShareDomain_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtSharePassword_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtSharePath_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtShareUsername_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
