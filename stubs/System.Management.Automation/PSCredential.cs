// Stand-in for the PowerShell host API (System.Management.Automation): the credential passed to
// New-PSSession. Written from its caller in AlteTiaLibrary (PSSessionManager) for AlteTia on
// Mono; only the members it calls. A plain data holder.
using System;
using System.Security;

namespace System.Management.Automation
{
    /// <summary>
    /// A user name with its password. Two credentials are equal only when they are the same object.
    /// </summary>
    public sealed class PSCredential
    {
        private readonly string userName;
        private readonly SecureString password;

        public PSCredential(string userName, SecureString password)
        {
            if (userName == null)
            {
                throw new ArgumentNullException("userName");
            }
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }
            this.userName = userName;
            this.password = password;
        }

        public string UserName
        {
            get { return userName; }
        }

        internal SecureString Password
        {
            get { return password; }
        }
    }
}
