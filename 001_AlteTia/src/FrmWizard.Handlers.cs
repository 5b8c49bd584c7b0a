using System;

namespace AlteTia
{
    partial class FrmWizard
    {
        #region Handlers

        // Wired by the designer code (or attached at run time), defined in no other piece.

        private void btnDataFile_Click(object sender, EventArgs e)
        {
        }

        private void btnEncryptionKeyGenerate_Click(object sender, EventArgs e)
        {
        }

        private void btnEncryptionKeyOpen_Click(object sender, EventArgs e)
        {
        }

        private void btnTestFTP_Click(object sender, EventArgs e)
        {
        }

        private void btnTestNetworkShare_Click(object sender, EventArgs e)
        {
        }

        private void chkEncryption_CheckedChanged(object sender, EventArgs e)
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

        private void iinputMonthlyHour_ValueChanged(object sender, EventArgs e)
        {
        }

        private void iinputMonthlyMinutes_ValueChanged(object sender, EventArgs e)
        {
        }

        private void iinputWeeklyHour_ValueChanged(object sender, EventArgs e)
        {
        }

        private void iinputWeeklyMinutes_ValueChanged(object sender, EventArgs e)
        {
        }

        private void txtDataFile_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
