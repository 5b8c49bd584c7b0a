/*
 * Resolves an account name to its SID, opens the local LSA policy and adds one named user right to
 * that account. SetRight pins the SID bytes and allocates the right's UTF-16 buffer before it
 * opens the policy. A finally block then releases the policy handle, the buffer and the pin,
 * whatever the outcome. Any LSA status other than zero is turned into a Win32 error code and
 * thrown as a Win32Exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace AlteTia
{
    /// <summary>
    /// Grants an account a user right (e.g. "log on as a service") in the local security policy
    /// through the LSA functions of advapi32.
    /// </summary>
    public static class LsaUtility
    {
        /// <summary>
        /// Rights are passed by name as text, so this constant must match exactly the name LSA
        /// expects. SetRight accepts any other right name in the same way.
        /// </summary>
        public const string SeServiceLogonRight = "SeServiceLogonRight";

        /// <summary>
        /// Both access bits are OR'd together for LsaOpenPolicy: 0x10 | 0x800 gives a desired
        /// access of 0x810.
        /// </summary>
        private const int POLICY_CREATE_ACCOUNT = 0x00000010;
        private const int POLICY_LOOKUP_NAMES = 0x00000800;

        /// <summary>
        /// Length and MaximumLength count bytes, not characters, and Buffer points at the UTF-16
        /// text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct LSA_UNICODE_STRING
        {
            public ushort Length;
            public ushort MaximumLength;
            public IntPtr Buffer;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct LSA_OBJECT_ATTRIBUTES
        {
            public int Length;
            public IntPtr RootDirectory;
            public IntPtr ObjectName;
            public uint Attributes;
            public IntPtr SecurityDescriptor;
            public IntPtr SecurityQualityOfService;
        }

        [DllImport("advapi32.dll", PreserveSig = true)]
        private static extern uint LsaOpenPolicy(IntPtr SystemName, ref LSA_OBJECT_ATTRIBUTES ObjectAttributes, int DesiredAccess, out IntPtr PolicyHandle);

        [DllImport("advapi32.dll", PreserveSig = true)]
        private static extern uint LsaAddAccountRights(IntPtr PolicyHandle, IntPtr AccountSid, LSA_UNICODE_STRING[] UserRights, int CountOfRights);

        [DllImport("advapi32.dll")]
        private static extern uint LsaClose(IntPtr PolicyHandle);

        [DllImport("advapi32.dll")]
        private static extern int LsaNtStatusToWinError(uint Status);

        /// <summary>
        /// Adds privilegeName to the rights of accountName on the local machine. Throws
        /// Win32Exception when the policy cannot be opened or the right cannot be added.
        /// </summary>
        public static void SetRight(string accountName, string privilegeName)
        {
            // Translate throws if the name cannot be mapped to a SID, and it does so before
            // anything that needs cleanup is allocated.
            SecurityIdentifier sid = (SecurityIdentifier)new NTAccount(accountName).Translate(typeof(SecurityIdentifier));
            byte[] sidBytes = new byte[sid.BinaryLength];
            sid.GetBinaryForm(sidBytes, 0);

            // Pinned so that AddrOfPinnedObject stays valid while LsaAddAccountRights reads the
            // SID. The pin is released in the finally block.
            GCHandle sidHandle = GCHandle.Alloc(sidBytes, GCHandleType.Pinned);
            LSA_UNICODE_STRING[] rights = new LSA_UNICODE_STRING[1];
            rights[0].Buffer = Marshal.StringToHGlobalUni(privilegeName);
            // For SeServiceLogonRight, 19 characters give a Length of 38 and a MaximumLength of
            // 40. The extra 2 bytes cover the terminator that StringToHGlobalUni writes.
            rights[0].Length = (ushort)(privilegeName.Length * UnicodeEncodingSize);
            rights[0].MaximumLength = (ushort)((privilegeName.Length + 1) * UnicodeEncodingSize);
            IntPtr policyHandle = IntPtr.Zero;
            try
            {
                LSA_OBJECT_ATTRIBUTES objectAttributes = new LSA_OBJECT_ATTRIBUTES();
                uint status = LsaOpenPolicy(IntPtr.Zero, ref objectAttributes, POLICY_CREATE_ACCOUNT | POLICY_LOOKUP_NAMES, out policyHandle);
                if (status != 0)
                {
                    throw new Win32Exception(LsaNtStatusToWinError(status));
                }
                status = LsaAddAccountRights(policyHandle, sidHandle.AddrOfPinnedObject(), rights, 1);
                if (status != 0)
                {
                    throw new Win32Exception(LsaNtStatusToWinError(status));
                }
            }
            finally
            {
                if (policyHandle != IntPtr.Zero)
                {
                    LsaClose(policyHandle);
                }
                Marshal.FreeHGlobal(rights[0].Buffer);
                sidHandle.Free();
            }
        }

        private const int UnicodeEncodingSize = 2;
    }
}
