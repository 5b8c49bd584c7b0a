/*
 * Holds shared constants: the objectClass strings and scope option labels in ADObjectClass,
 * Exchange Online recipient type names, ADSI group type bits, and enums for direction, policy
 * state, transfer method, key kind and log entry type. It also declares a parameterless delegate
 * pair and a progress callback. The first seven ADObjectClass values equal the literals ranked in
 * ADObject.CompareTo.
 */
using System;
using System.DirectoryServices;

namespace AlteTiaLibrary
{
    public static class ADObjectClass
    {
        public const string User = "user";

        public const string Contact = "contact";

        public const string Group = "group";

        public const string MsExchDynamicDistributionList = "msExchDynamicDistributionList";

        public const string Container = "container";

        public const string OrganizationalUnit = "organizationalUnit";

        public const string PublicFolder = "publicFolder";

        /// <summary>
        /// From here on the strings are human-readable scope option labels rather than objectClass
        /// values, so comparisons must match spacing, case and the "+" exactly.
        /// </summary>
        public const string OnlyGroup = "Only Group";

        public const string OnlyMembership = "Only Membership";

        public const string GroupMembership = "Group + Membership";

        public const string OnlyNestedMembership = "Only Nested Membership";

        public const string NestedGroupMembership = "Nested Group + Membership";

        public const string OnlyOU = "Only OU";

        public const string OnlySubOU = "Only SubOU";

        public const string OUSubOU = "OU + SubOU";

        public const string OnlyOUwithMembership = "Only OU include Membership";

        public const string OnlySubOUwithMembership = "Only SubOU include Membership";

        public const string OUSubOUwithMembership = "OU + SubOU include Membership";

        public const string OnlyOUwithNestedGroupswithMembership = "Only OU include Nested Groups include Membership";

        public const string OnlySubOUwithNestedGroupswithMembership = "Only SubOU include Nested Groups include Membership";

        public const string OUSubOUwithNestedGroupswithMembership = "OU + SubOU include Nested Groups include Membership";

    }

    /// <summary>
    /// Bit flags that combine with bitwise OR, e.g. a security-enabled global group is 2 |
    /// 2147483648 = 2147483650. The uint base is needed because the security bit is 2^31, above
    /// int's maximum.
    /// </summary>
    internal enum ADS_GROUP_TYPE_ENUM : uint
    {
        ADS_GROUP_TYPE_BUILT_IN = 1,

        ADS_GROUP_TYPE_GLOBAL_GROUP = 2,

        ADS_GROUP_TYPE_DOMAIN_LOCAL_GROUP = 4,

        ADS_GROUP_TYPE_UNIVERSAL_GROUP = 8,

        ADS_GROUP_TYPE_SECURITY_ENABLED = 2147483648
    }

    public static class EORecipientType
    {
        public const string UserMailbox = "UserMailbox";

        public const string MailUser = "MailUser";

        public const string MailContact = "MailContact";

        public const string MailUniversalDistributionGroup = "MailUniversalDistributionGroup";

        public const string DynamicDistributionGroup = "DynamicDistributionGroup";
    }

    #region Direction

    public enum DirectionType
    {
        import,

        export,

        importEO,

        exportEO
    }
    #endregion

    #region PolicyState
    /// <summary>
    /// Members take the values 0 through 11 in declaration order, so an uninitialized field reads
    /// none, and reordering members would change their numeric values.
    /// </summary>
    public enum PolicyStatus
    {
        none,
        step1,
        step2,
        step3,
        step4,
        finish,
        cancel,
        transfer,
        exportdata,
        importdata,
        deleteobject,
        freebusy
    }
    #endregion

    #region Transfer

    public enum TransferType
    {
        manual,

        email,

        ftp,

        networkshare
    }
    #endregion

    #region Encryption

    public enum Key
    {
        symmetric,
        asymmetric
    }

    public delegate void CryptoProgressCallBack(int min, int max, int value);

    #endregion

    #region Delegates
    /// <summary>
    /// Inside this namespace an unqualified EventHandler resolves to this parameterless delegate
    /// rather than System.EventHandler, because members of the enclosing namespace are found before
    /// using directives.
    /// </summary>
    public delegate void EventHandler();

    public delegate void EventHandler2();
    #endregion

    #region Log

    public enum LogEintragTyp
    {
        Blank,

        Error,

        Warning,

        Information,

        System,

        ProcessData,

        DirectoryData,

        Summary
    }

    #endregion
}
