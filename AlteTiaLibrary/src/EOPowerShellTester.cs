/*
 * Checks the local machine for what remote PowerShell needs: a WinRM service DLL of major version
 * 6 or higher, the install flags for PowerShell 1/2 and 3, the engine version, and an execution
 * policy that allows scripts. Each public property runs its check again on every read and stores
 * the result in a field, so the value reflects the current machine state. The checks swallow their
 * own exceptions and report false, or "unknown" for the policy text, when a file, key or value is
 * missing.
 */
using System;
using System.Diagnostics;
using System.Management.Automation;
using Microsoft.Win32;

namespace AlteTiaLibrary
{
    public class EOPowerShellTester
    {
        private bool correctWinRM = false;
        private bool powerShell1or2Installed = false;
        private bool powerShell3Installed = false;
        private bool correctPowerShellVersion = false;
        private bool functionalExecutionPolicy = false;
        private string activeExecutionPolicy = String.Empty;


        public EOPowerShellTester()
        { }
         
        public bool CorrectWinRM
        {
            get
            {
                correctWinRM = IsCorrectWinRmInstalled();
                return correctWinRM;
            }
        }
        public bool PowerShell1or2Installed
        {
            get
            {
                powerShell1or2Installed = IsPowerShellInstalled();
                return powerShell1or2Installed;
            }
        }
        public bool CorrectPowerShellVersion
        {
            get
            {
                correctPowerShellVersion = IsCorrectPowerShellVersion();
                return correctPowerShellVersion;
            }
        }

        public bool PowerShell3Installed
        {
            get
            {
                powerShell3Installed = IsPowerShellVersion3Installed();
                return powerShell3Installed;
            }
        }

        /// <summary>
        /// This property and FunctionalExecutionPolicy run the same registry check, and each read
        /// updates both fields.
        /// </summary>
        public string ActiveExecutionPolicy
        {
            get
            {
                functionalExecutionPolicy = IsRemoteSigned(out activeExecutionPolicy);
                return activeExecutionPolicy;
            }
        }
        public bool FunctionalExecutionPolicy
        {
            get
            {
                functionalExecutionPolicy = IsRemoteSigned(out activeExecutionPolicy);
                return functionalExecutionPolicy;
            }
        }


        #region private functions
        private bool IsCorrectWinRmInstalled()
        {
            bool correctWinRM = false;
            try
            {
                // Reads the file version of wsmsvc.dll in the System folder; a missing file ends
                // in the catch and gives false.
                FileVersionInfo v = System.Diagnostics.FileVersionInfo.GetVersionInfo(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\wsmsvc.dll");
                if (v.FileMajorPart >= 6) { correctWinRM = true; }
            }
            catch (Exception exp)
            { }
            return correctWinRM;
        }

        private bool IsPowerShellInstalled()
        {
            bool isInstalled = false;
            try
            {
                // Registry.GetValue returns "none" for a missing value, which makes
                // Convert.ToInt32 throw, and null for a missing key, which converts to 0. Only an
                // Install value of 1 counts.
                object objPowerShellInstalled = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\PowerShell\1", "Install", "none");
                if (Convert.ToInt32(objPowerShellInstalled) == 1) { isInstalled = true; }
            }
            catch (Exception exp)
            { }
            return isInstalled;
        }

        private bool IsCorrectPowerShellVersion()
        {
            bool isCorrect = false;
            try
            {
                object objPowerShellVersion = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\PowerShell\1\PowerShellEngine", "PowerShellVersion", "none");
                // Only versions whose first two characters are "2." pass, so "2.0" is accepted and
                // "3.0" is not. An empty or one-character string makes Substring throw and gives
                // false.
                if (Convert.ToString(objPowerShellVersion).Substring(0, 2) == "2.") { isCorrect = true; }
            }
            catch (Exception exp)
            { }
            return isCorrect;
        }

        private bool IsPowerShellVersion3Installed()
        {
            bool isInstalled = false;
            try
            {
                object objPowerShellVersion = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\PowerShell\3", "Install", "none");
                if (Convert.ToInt32(objPowerShellVersion) == 1) { isInstalled = true; }
            }
            catch (Exception exp)
            { }
            return isInstalled;
        }

        /// <summary>
        /// Reads the machine-wide policy for the default shell and accepts RemoteSigned,
        /// Unrestricted and Bypass in any case; every other value returns false. The raw value is
        /// passed out through message, or "unknown" when the value is empty, missing or unreadable.
        /// </summary>
        private bool IsRemoteSigned(out string message)
        {
            bool isRemoteSigned = false;
            string strValue = String.Empty;
            try
            {
                object objExecutionPolicy = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\PowerShell\1\ShellIds\Microsoft.PowerShell", "ExecutionPolicy", "");
                if (!String.IsNullOrEmpty(Convert.ToString(objExecutionPolicy)))
                {
                    strValue = Convert.ToString(objExecutionPolicy);
                    switch (strValue.ToLower())
                    {
                        case "allsigned":
                        case "undefined":
                        case "restricted":
                            break;
                        case "remotesigned":
                        case "unrestricted":
                        case "bypass":
                            isRemoteSigned = true;
                            break;
                    }
                }
                else { strValue = "unknown"; }
            }
            catch (Exception exp) { strValue = "unknown"; }
            message = (String.Empty + strValue);

            return isRemoteSigned;
        }
        #endregion
    }
}
