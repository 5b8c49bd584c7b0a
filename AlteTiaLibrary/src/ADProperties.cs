/*
 * Names Active Directory attributes as compile-time string constants and gathers them into static
 * string arrays. Each array is a hand-picked subset: a full property list, schema-extension
 * attributes, the fifteen extension attributes, two import lists and two export lists. The
 * constants are plain LDAP attribute names, and the C# identifier is only a label for each one.
 * Declaring a constant puts it in no array, so a new attribute has to be added by hand to every
 * list that should carry it.
 */
using System;

namespace AlteTiaLibrary
{
    /// <summary>
    /// A static class with no instance state, so every member is reached through the class name,
    /// and the arrays are filled once when the type is first initialized.
    /// </summary>
    public static class ADProperties
    {
        // AD User object properties visible in aduc manual with greater or lesser confidence, might not all be populated and some differs between AD versions.
        public const string Guid = "objectGUID";
        public const string DistinguishedName = "distinguishedName";
        public const string Mail = "mail";
        public const string TargetAddress = "targetAddress";
        public const string ObjectClass = "objectClass";
        /// <summary>
        /// proxyAddresses is multi-valued in Active Directory, so a read returns a collection of
        /// addresses rather than a single string.
        /// </summary>
        public const string ProxyAddresses = "proxyAddresses";
        public const string GivenName = "givenName";
        /// <summary>
        /// The string value, not the identifier, is what the directory receives, so renaming Sn or
        /// Cn changes nothing on the wire, while editing its string changes which attribute is read
        /// or written.
        /// </summary>
        public const string Sn = "sn";
        public const string MailNickname = "mailNickname";
        public const string Cn = "cn";
        public const string Initials = "initials";
        public const string Description = "description";
        public const string PhysicalDeliveryOfficeName = "physicalDeliveryOfficeName";
        public const string TelephoneNumber = "telephoneNumber";
        public const string WWWHomePage = "wWWHomePage";
        /// <summary>
        /// C, Co and CountryCode are three separate country attributes; all three are listed in
        /// exportOptional and none of them in importChangable or importChangableSource.
        /// </summary>
        public const string C = "c";
        public const string L = "l";
        public const string St = "st";
        public const string Title = "title";
        public const string PostalCode = "postalCode";
        public const string PostOfficeBox = "postOfficeBox";
        public const string FacsimileTelephoneNumber = "facsimileTelephoneNumber";
        public const string DisplayName = "displayName";
        public const string Info = "info";
        public const string Co = "co";
        public const string Department = "department";
        public const string Company = "company";
        public const string StreetAddress = "streetAddress";
        public const string DisplayNamePrintable = "displayNamePrintable";
        public const string Name = "name";
        public const string CountryCode = "countryCode";
        public const string IpPhone = "ipPhone";
        public const string HomePhone = "homePhone";
        public const string Mobile = "mobile";
        public const string Pager = "pager";
        /// <summary>
        /// The fifteen ExtensionAttribute names appear in allProperties, importMarks,
        /// importChangable, importChangableSource and exportOptional, the widest coverage of any
        /// group in this class.
        /// </summary>
        public const string ExtensionAttribute1 = "extensionAttribute1";
        public const string ExtensionAttribute2 = "extensionAttribute2";
        public const string ExtensionAttribute3 = "extensionAttribute3";
        public const string ExtensionAttribute4 = "extensionAttribute4";
        public const string ExtensionAttribute5 = "extensionAttribute5";
        public const string ExtensionAttribute6 = "extensionAttribute6";
        public const string ExtensionAttribute7 = "extensionAttribute7";
        public const string ExtensionAttribute8 = "extensionAttribute8";
        public const string ExtensionAttribute9 = "extensionAttribute9";
        public const string ExtensionAttribute10 = "extensionAttribute10";
        public const string ExtensionAttribute11 = "extensionAttribute11";
        public const string ExtensionAttribute12 = "extensionAttribute12";
        public const string ExtensionAttribute13 = "extensionAttribute13";
        public const string ExtensionAttribute14 = "extensionAttribute14";
        public const string ExtensionAttribute15 = "extensionAttribute15";
        /// <summary>
        /// LegacyExchangeDN is declared but listed in no array below.
        /// </summary>
        public const string LegacyExchangeDN = "legacyExchangeDN";
        /// <summary>
        /// MsExchHideFromAddressLists is in allProperties and exportOptional, while
        /// ShowInAddressBook and MsExchPolicyEnabled appear only in allProperties.
        /// </summary>
        public const string MsExchHideFromAddressLists = "msExchHideFromAddressLists";
        public const string ShowInAddressBook = "showInAddressBook";
        public const string MsExchPolicyEnabled = "msExchPolicyEnabled";
        /// <summary>
        /// The thirty names MsExchExtensionAttribute16 to 45 sit in allProperties, schemaExtension
        /// and both import lists, but in neither export list.
        /// </summary>
        public const string MsExchExtensionAttribute16 = "msExchExtensionAttribute16";
        public const string MsExchExtensionAttribute17 = "msExchExtensionAttribute17";
        public const string MsExchExtensionAttribute18 = "msExchExtensionAttribute18";
        public const string MsExchExtensionAttribute19 = "msExchExtensionAttribute19";
        public const string MsExchExtensionAttribute20 = "msExchExtensionAttribute20";
        public const string MsExchExtensionAttribute21 = "msExchExtensionAttribute21";
        public const string MsExchExtensionAttribute22 = "msExchExtensionAttribute22";
        public const string MsExchExtensionAttribute23 = "msExchExtensionAttribute23";
        public const string MsExchExtensionAttribute24 = "msExchExtensionAttribute24";
        public const string MsExchExtensionAttribute25 = "msExchExtensionAttribute25";
        public const string MsExchExtensionAttribute26 = "msExchExtensionAttribute26";
        public const string MsExchExtensionAttribute27 = "msExchExtensionAttribute27";
        public const string MsExchExtensionAttribute28 = "msExchExtensionAttribute28";
        public const string MsExchExtensionAttribute29 = "msExchExtensionAttribute29";
        public const string MsExchExtensionAttribute30 = "msExchExtensionAttribute30";
        public const string MsExchExtensionAttribute31 = "msExchExtensionAttribute31";
        public const string MsExchExtensionAttribute32 = "msExchExtensionAttribute32";
        public const string MsExchExtensionAttribute33 = "msExchExtensionAttribute33";
        public const string MsExchExtensionAttribute34 = "msExchExtensionAttribute34";
        public const string MsExchExtensionAttribute35 = "msExchExtensionAttribute35";
        public const string MsExchExtensionAttribute36 = "msExchExtensionAttribute36";
        public const string MsExchExtensionAttribute37 = "msExchExtensionAttribute37";
        public const string MsExchExtensionAttribute38 = "msExchExtensionAttribute38";
        public const string MsExchExtensionAttribute39 = "msExchExtensionAttribute39";
        public const string MsExchExtensionAttribute40 = "msExchExtensionAttribute40";
        public const string MsExchExtensionAttribute41 = "msExchExtensionAttribute41";
        public const string MsExchExtensionAttribute42 = "msExchExtensionAttribute42";
        public const string MsExchExtensionAttribute43 = "msExchExtensionAttribute43";
        public const string MsExchExtensionAttribute44 = "msExchExtensionAttribute44";
        public const string MsExchExtensionAttribute45 = "msExchExtensionAttribute45";
        /// <summary>
        /// EmployeeID, EmployeeNumber, EmployeeType and Division are each in allProperties, both
        /// import lists and exportOptional.
        /// </summary>
        public const string EmployeeID = "employeeID";
        public const string EmployeeNumber = "employeeNumber";
        public const string EmployeeType = "employeeType";
        public const string Division = "division";
        /// <summary>
        /// The six Other names are multi-valued attributes in Active Directory. They are exported
        /// through exportOptional and listed in allProperties, but they are absent from both import
        /// lists.
        /// </summary>
        public const string OtherFacsimileTelephoneNumber = "otherFacsimileTelephoneNumber";
        public const string OtherHomePhone = "otherHomePhone";
        public const string OtherIpPhone = "otherIpPhone";
        public const string OtherMobile = "otherMobile";
        public const string OtherPager = "otherPager";
        public const string OtherTelephone = "otherTelephone";
        public const string Url = "url";
        /// <summary>
        /// The identifiers drop the hyphen that the real attribute names keep. All eight msRTCSIP
        /// names appear only in allProperties and schemaExtension.
        /// </summary>
        public const string MsRTCSIPPrimaryUserAddress = "msRTCSIP-PrimaryUserAddress";
        public const string MsRTCSIPDeploymentLocator = "msRTCSIP-DeploymentLocator";
        public const string MsRTCSIPFederationEnabled = "msRTCSIP-FederationEnabled";
        public const string MsRTCSIPInternetAccessEnabled = "msRTCSIP-InternetAccessEnabled";
        public const string MsRTCSIPOptionFlags = "msRTCSIP-OptionFlags";
        public const string MsRTCSIPPrimaryHomeServer = "msRTCSIP-PrimaryHomeServer";
        public const string MsRTCSIPUserEnabled = "msRTCSIP-UserEnabled";
        public const string MsRTCSIPUserPolicies = "msRTCSIP-UserPolicies";
        /// <summary>
        /// Of the names from here to the end, only PersonalTitle and Manager are in allProperties.
        /// MAPIRecipient, ThumbnailPhoto, ObjectSid and the four MsExch names after them are in no
        /// array.
        /// </summary>
        public const string MAPIRecipient = "mAPIRecipient";
        public const string PersonalTitle = "personalTitle";
        public const string Manager = "manager";
        /// <summary>
        /// thumbnailPhoto holds binary image bytes and objectSid holds a binary security
        /// identifier, so neither value reads as a plain string.
        /// </summary>
        public const string ThumbnailPhoto = "thumbnailPhoto";
        public const string ObjectSid = "objectSid";
        public const string MsExchMasterAccountSid = "msExchMasterAccountSid";
        public const string MsExchOriginatingForest = "msExchOriginatingForest";
        public const string MsExchRecipientDisplayType = "msExchRecipientDisplayType";
        public const string MsExchRecipientTypeDetails = "msExchRecipientTypeDetails";

        // Added for Contacts for Org.
        public const string Member = "member";
        public const string GroupType = "groupType";
        public const string SAMAccountName = "sAMAccountName";
        public const string ObjectCategory = "objectCategory";

        /// <summary>
        /// Holds 104 names: every constant declared above except LegacyExchangeDN, MAPIRecipient,
        /// ThumbnailPhoto, ObjectSid, MsExchMasterAccountSid, MsExchOriginatingForest,
        /// MsExchRecipientDisplayType, MsExchRecipientTypeDetails, Member, GroupType,
        /// SAMAccountName and ObjectCategory. Its order follows neither declaration order nor the
        /// alphabet, so look names up by value rather than by position.
        /// </summary>
        public static string[] allProperties =  { Guid, DistinguishedName, Mail, TargetAddress, ObjectClass, ProxyAddresses, GivenName, Sn, MailNickname, Cn, Initials, Description, PhysicalDeliveryOfficeName, TelephoneNumber, WWWHomePage, C, L, St, Title, PostalCode, PostOfficeBox, FacsimileTelephoneNumber, DisplayName, Info, Co, Department, Company, StreetAddress, DisplayNamePrintable, Name, CountryCode, IpPhone, HomePhone, Mobile, Pager, ExtensionAttribute1, ExtensionAttribute2, ExtensionAttribute3, ExtensionAttribute4, ExtensionAttribute5, ExtensionAttribute6, ExtensionAttribute7, ExtensionAttribute8, ExtensionAttribute9, ExtensionAttribute10, ExtensionAttribute11, ExtensionAttribute12, ExtensionAttribute13, ExtensionAttribute14, ExtensionAttribute15, MsExchHideFromAddressLists, ShowInAddressBook, MsRTCSIPPrimaryUserAddress, PersonalTitle, Manager, MsRTCSIPDeploymentLocator, MsRTCSIPFederationEnabled, MsRTCSIPInternetAccessEnabled, MsRTCSIPOptionFlags, MsRTCSIPPrimaryHomeServer, MsRTCSIPUserEnabled, MsRTCSIPUserPolicies, MsExchPolicyEnabled, MsExchExtensionAttribute16, MsExchExtensionAttribute17, MsExchExtensionAttribute18, MsExchExtensionAttribute19, MsExchExtensionAttribute20, MsExchExtensionAttribute21, MsExchExtensionAttribute22, MsExchExtensionAttribute23, MsExchExtensionAttribute24, MsExchExtensionAttribute25, MsExchExtensionAttribute26, MsExchExtensionAttribute27, MsExchExtensionAttribute28, MsExchExtensionAttribute29, MsExchExtensionAttribute30, MsExchExtensionAttribute31, MsExchExtensionAttribute32, MsExchExtensionAttribute33, MsExchExtensionAttribute34, MsExchExtensionAttribute35, MsExchExtensionAttribute36, MsExchExtensionAttribute37, MsExchExtensionAttribute38, MsExchExtensionAttribute39, MsExchExtensionAttribute40, MsExchExtensionAttribute41, MsExchExtensionAttribute42, MsExchExtensionAttribute43, MsExchExtensionAttribute44, MsExchExtensionAttribute45, EmployeeID, EmployeeNumber, EmployeeType, Division, OtherFacsimileTelephoneNumber, OtherHomePhone, OtherIpPhone, OtherMobile, OtherPager, OtherTelephone, Url };
        /// <summary>
        /// Holds 38 names: the eight msRTCSIP attributes followed by msExchExtensionAttribute16 to
        /// 45. Each of them is also in allProperties, and none is in exportOptional.
        /// </summary>
        public static string[] schemaExtension = { MsRTCSIPDeploymentLocator, MsRTCSIPFederationEnabled, MsRTCSIPInternetAccessEnabled, MsRTCSIPOptionFlags, MsRTCSIPPrimaryHomeServer, MsRTCSIPPrimaryUserAddress, MsRTCSIPUserEnabled, MsRTCSIPUserPolicies, MsExchExtensionAttribute16, MsExchExtensionAttribute17, MsExchExtensionAttribute18, MsExchExtensionAttribute19, MsExchExtensionAttribute20, MsExchExtensionAttribute21, MsExchExtensionAttribute22, MsExchExtensionAttribute23, MsExchExtensionAttribute24, MsExchExtensionAttribute25, MsExchExtensionAttribute26, MsExchExtensionAttribute27, MsExchExtensionAttribute28, MsExchExtensionAttribute29, MsExchExtensionAttribute30, MsExchExtensionAttribute31, MsExchExtensionAttribute32, MsExchExtensionAttribute33, MsExchExtensionAttribute34, MsExchExtensionAttribute35, MsExchExtensionAttribute36, MsExchExtensionAttribute37, MsExchExtensionAttribute38, MsExchExtensionAttribute39, MsExchExtensionAttribute40, MsExchExtensionAttribute41, MsExchExtensionAttribute42, MsExchExtensionAttribute43, MsExchExtensionAttribute44, MsExchExtensionAttribute45 };
        /// <summary>
        /// Holds exactly ExtensionAttribute1 to 15 in numeric order. All fifteen also appear in
        /// importChangable, so an attribute in this list is always a changeable one as well.
        /// </summary>
        public static string[] importMarks = { ExtensionAttribute1, ExtensionAttribute2, ExtensionAttribute3, ExtensionAttribute4, ExtensionAttribute5, ExtensionAttribute6, ExtensionAttribute7, ExtensionAttribute8, ExtensionAttribute9, ExtensionAttribute10, ExtensionAttribute11, ExtensionAttribute12, ExtensionAttribute13, ExtensionAttribute14, ExtensionAttribute15 };
        /// <summary>
        /// Holds 71 names, sorted by identifier with numbered names kept in numeric order. It
        /// leaves out the identity and addressing attributes (Guid, DistinguishedName, Cn, Name,
        /// Mail, MailNickname, ProxyAddresses, TargetAddress, ObjectClass). It also leaves out
        /// Description, the three country attributes, PostOfficeBox, Url, Manager, the Other names
        /// and every msRTCSIP name.
        /// </summary>
        public static string[] importChangable = { Company, Department, DisplayName, DisplayNamePrintable, Division, EmployeeID, EmployeeNumber, EmployeeType, ExtensionAttribute1, ExtensionAttribute2, ExtensionAttribute3, ExtensionAttribute4, ExtensionAttribute5, ExtensionAttribute6, ExtensionAttribute7, ExtensionAttribute8, ExtensionAttribute9, ExtensionAttribute10, ExtensionAttribute11, ExtensionAttribute12, ExtensionAttribute13, ExtensionAttribute14, ExtensionAttribute15, FacsimileTelephoneNumber, GivenName, HomePhone, Info, Initials, IpPhone, L, Mobile, MsExchExtensionAttribute16, MsExchExtensionAttribute17, MsExchExtensionAttribute18, MsExchExtensionAttribute19, MsExchExtensionAttribute20, MsExchExtensionAttribute21, MsExchExtensionAttribute22, MsExchExtensionAttribute23, MsExchExtensionAttribute24, MsExchExtensionAttribute25, MsExchExtensionAttribute26, MsExchExtensionAttribute27, MsExchExtensionAttribute28, MsExchExtensionAttribute29, MsExchExtensionAttribute30, MsExchExtensionAttribute31, MsExchExtensionAttribute32, MsExchExtensionAttribute33, MsExchExtensionAttribute34, MsExchExtensionAttribute35, MsExchExtensionAttribute36, MsExchExtensionAttribute37, MsExchExtensionAttribute38, MsExchExtensionAttribute39, MsExchExtensionAttribute40, MsExchExtensionAttribute41, MsExchExtensionAttribute42, MsExchExtensionAttribute43, MsExchExtensionAttribute44, MsExchExtensionAttribute45, Pager, PersonalTitle, PhysicalDeliveryOfficeName, PostalCode, Sn, St, StreetAddress, TelephoneNumber, Title, WWWHomePage };
        /// <summary>
        /// Holds the same 71 names as importChangable in the same order, with Cn placed first for
        /// 72 in total. Because of that extra entry the two arrays do not line up by position:
        /// Company is index 0 in importChangable but index 1 here.
        /// </summary>
        public static string[] importChangableSource = { Cn, Company, Department, DisplayName, DisplayNamePrintable, Division, EmployeeID, EmployeeNumber, EmployeeType, ExtensionAttribute1, ExtensionAttribute2, ExtensionAttribute3, ExtensionAttribute4, ExtensionAttribute5, ExtensionAttribute6, ExtensionAttribute7, ExtensionAttribute8, ExtensionAttribute9, ExtensionAttribute10, ExtensionAttribute11, ExtensionAttribute12, ExtensionAttribute13, ExtensionAttribute14, ExtensionAttribute15, FacsimileTelephoneNumber, GivenName, HomePhone, Info, Initials, IpPhone, L, Mobile, MsExchExtensionAttribute16, MsExchExtensionAttribute17, MsExchExtensionAttribute18, MsExchExtensionAttribute19, MsExchExtensionAttribute20, MsExchExtensionAttribute21, MsExchExtensionAttribute22, MsExchExtensionAttribute23, MsExchExtensionAttribute24, MsExchExtensionAttribute25, MsExchExtensionAttribute26, MsExchExtensionAttribute27, MsExchExtensionAttribute28, MsExchExtensionAttribute29, MsExchExtensionAttribute30, MsExchExtensionAttribute31, MsExchExtensionAttribute32, MsExchExtensionAttribute33, MsExchExtensionAttribute34, MsExchExtensionAttribute35, MsExchExtensionAttribute36, MsExchExtensionAttribute37, MsExchExtensionAttribute38, MsExchExtensionAttribute39, MsExchExtensionAttribute40, MsExchExtensionAttribute41, MsExchExtensionAttribute42, MsExchExtensionAttribute43, MsExchExtensionAttribute44, MsExchExtensionAttribute45, Pager, PersonalTitle, PhysicalDeliveryOfficeName, PostalCode, Sn, St, StreetAddress, TelephoneNumber, Title, WWWHomePage };
        /// <summary>
        /// Holds 11 identity, addressing and naming attributes, and none of them appears in
        /// exportOptional, so the two export lists never overlap. GivenName and Sn are required
        /// here even though both are also changeable on import.
        /// </summary>
        public static string[] exportRequirement = { Guid, DistinguishedName, Cn, ObjectClass, ProxyAddresses, TargetAddress, Mail, MailNickname, Name, GivenName, Sn };
        /// <summary>
        /// Holds 52 names, sorted alphabetically by attribute value, and together with
        /// exportRequirement it gives 63 distinct export attributes. It includes PostOfficeBox,
        /// Url, Description and the Other names, which neither import list has, and it leaves out
        /// the msExchExtensionAttribute and msRTCSIP names.
        /// </summary>
        public static string[] exportOptional = { C, Co, Company, CountryCode, Department, Description, DisplayName, DisplayNamePrintable, Division, EmployeeID, EmployeeNumber, EmployeeType, ExtensionAttribute1, ExtensionAttribute2, ExtensionAttribute3, ExtensionAttribute4, ExtensionAttribute5, ExtensionAttribute6, ExtensionAttribute7, ExtensionAttribute8, ExtensionAttribute9, ExtensionAttribute10, ExtensionAttribute11, ExtensionAttribute12, ExtensionAttribute13, ExtensionAttribute14, ExtensionAttribute15, FacsimileTelephoneNumber, HomePhone, Info, Initials, IpPhone, L, Mobile, MsExchHideFromAddressLists, OtherFacsimileTelephoneNumber, OtherHomePhone, OtherIpPhone, OtherMobile, OtherPager, OtherTelephone, Pager, PersonalTitle, PhysicalDeliveryOfficeName, PostalCode, PostOfficeBox, St, StreetAddress, TelephoneNumber, Title, Url, WWWHomePage };
    }
}
