/*
 * Exception type derived from ApplicationException that carries only a message text.
 */
using System;

namespace AlteTiaLibrary
{
    #region Crypto Exception
    public class CryptoHelpException : ApplicationException
    {
        public CryptoHelpException(string msg) : base(msg) { }
    }
    #endregion
}
