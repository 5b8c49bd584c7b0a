/*
 * Holds one distribution group's record: its identifiers (CN, distinguished name, external
 * directory object id and name), an external-group flag, a reset time, the manager as an
 * EOHashObject, the member list and two modification timestamps. It has no logic of its own. Each
 * property reads or writes its backing field directly, and nothing here keeps the fields
 * consistent with one another.
 */
using System;
using System.Collections.Generic;

namespace AlteTiaLibrary
{
    public class NonSMTPDistributionGroup
    {
        private string groupCN = string.Empty;
        private string groupDistinguishedName = string.Empty;
        private string groupExternalDirectoryObjectId = string.Empty;
        private string groupName = string.Empty;
        private bool isExternalGroup = false;
        /// <summary>
        /// DateTime.MinValue marks that no reset time has been recorded, and any real time compares
        /// later than it.
        /// </summary>
        private DateTime lastUpdatedReset = DateTime.MinValue;
        /// <summary>
        /// Stays null until a manager is assigned, so readers must check for null before using it.
        /// </summary>
        private EOHashObject managerHashObject = null;
        /// <summary>
        /// Starts as an empty list rather than null, so members can be added without first creating
        /// the list.
        /// </summary>
        private List<string> members = new List<string>();
        /// <summary>
        /// Both timestamps are kept as raw strings and are not parsed or checked here. Comparing
        /// them as strings is lexical, not chronological.
        /// </summary>
        private string modifyTimeStamp = string.Empty;
        private string modifyTimeStampAD = string.Empty;

	public NonSMTPDistributionGroup()
        {

        }

        public string GroupCN
        {
            get { return groupCN; }
            set { groupCN = value; }
        }

        public string GroupDistinguishedName
        {
            get { return groupDistinguishedName; }
            set { groupDistinguishedName = value; }
        }

        public string GroupExternalDirectoryObjectId
        {
            get { return groupExternalDirectoryObjectId; }
            set { groupExternalDirectoryObjectId = value; }
        }

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        public bool IsExternalGroup
        {
            get { return isExternalGroup; }
            set { isExternalGroup = value; }
        }

        public DateTime LastUpdatedReset
        {
            get { return lastUpdatedReset; }
            set { lastUpdatedReset = value; }
        }

        public EOHashObject ManagerHashObject
        {
            get { return managerHashObject; }
            set { managerHashObject = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so callers that change it change this group's members
        /// directly.
        /// </summary>
        public List<string> Members
        {
            get { return members; }
            set { members = value; }
        }

        public string ModifyTimeStamp
        {
	        get { return modifyTimeStamp; }
	        set { modifyTimeStamp = value; }
        }

        public string ModifyTimeStampAD
        {
	        get { return modifyTimeStampAD; }
	        set { modifyTimeStampAD = value; }
        }

    }
}
