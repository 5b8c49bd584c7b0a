/*
 * Gives each schema-reading failure its own fixed ID, mostly in pairs per object class: one number
 * for a schema that is missing and one for a schema that could not be read. Because the members
 * are const, their values are compiled into every caller, so changing a number means rebuilding
 * the code that uses it.
 */
namespace AlteTiaLibrary
{
    /// <summary>
    /// Event numbers of the ADSI schema reader's log entries (14016-14020 are written directly in ADSI.cs).
    /// </summary>
    public static class EventNr
    {
        public const int ADSI_user_schema_missing = 14001;
        public const int ADSI_unable_to_get_user_schema = 14002;
        public const int ADSI_group_schema_missing = 14003;
        public const int ADSI_unable_to_get_group_schema = 14004;
        public const int ADSI_contact_schema_missing = 14005;
        public const int ADSI_unable_to_get_contact_schema = 14006;
        public const int ADSI_msExchDynamicDistributionList_schema_missing = 14007;
        public const int ADSI_uneable_to_read_msExchDynamicDistributionList_schema = 14008;
        public const int ADSI_publicFolder_schema_missing = 14009;
        public const int ADSI_unable_to_read_publicFolder_schema = 14010;
        public const int ADSI_could_not_get_singel_value_list = 14011;
        public const int ADSI_unable_to_get_singel_value_list = 14012;
        public const int ADSI_getting_syntax = 14013;
        public const int ADSI_unable_to_get_syntax = 14014;
        public const int ADSI_unable_to_get_schemaClass = 14015;
        /// <summary>
        /// The numbering skips from 14015 to 14021 here, so a new constant given a number in that
        /// gap would share an ID with the entries already logged under it.
        /// </summary>
        public const int ADSI_unable_to_get_schemaClasses = 14021;
        public const int ADSI_unable_to_get_schemaProperties = 14022;
        public const int ADSI_unable_to_check_property_availability = 14023;
        public const int ADSI_unable_to_check_single_value = 14024;
    }
}
