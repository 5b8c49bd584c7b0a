/*
 * Holds one manager's email and distinguished name together with the users linked to that manager,
 * kept both as distinguished-name strings and as EOHashObject entries. Callers fill the two lists
 * through the add methods, which skip entries already present, or replace either list whole
 * through its property.
 */
using System;
using System.Collections.Generic;

namespace AlteTiaLibrary
{
    public class ADManagerProperty
    {
        private string managerEmail = string.Empty;
        private List<String> userDNList = new List<string>();
        private string managerDN = string.Empty;
        private List<EOHashObject> userHashObjectList = new List<EOHashObject>();

        public ADManagerProperty() { }

        /// <summary>
        /// Sets only the email; the manager DN and both user lists keep their empty starting
        /// values.
        /// </summary>
        public ADManagerProperty(string managerEmail)
        {
            this.ManagerEmail = managerEmail;
        }
    

        public string ManagerEmail
        {
            get
            {
                return this.managerEmail;
            }
            set
            {
                this.managerEmail = value;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, not a copy, so changes made through it show
        /// up here, and addUserDN extends whichever list was last assigned.
        /// </summary>
        public List<string> UserDN
        {
            get
            {
                return this.userDNList;
            }
            set
            {
                this.userDNList = value;
            }
        }

        /// <summary>
        /// List.Contains compares strings ordinally and case-sensitively, so DNs that differ only
        /// in letter case are both kept.
        /// </summary>
        public void addUserDN(string userDN)
        {
            if (!userDNList.Contains(userDN))
                userDNList.Add(userDN);
        }


        public string ManagerDN
        {
            get
            {
                return this.managerDN;
            }
            set
            {
                this.managerDN = value;
            }
        }

        
        public List<EOHashObject> UserHashObject
        {
            get
            {
                return this.userHashObjectList;
            }
            set
            {
                this.userHashObjectList = value;
            }
        }

        /// <summary>
        /// Duplicates are judged by EOHashObject's own Equals.
        /// </summary>
        public void addUserHashObject(EOHashObject userHashObject)
        {
            if (!userHashObjectList.Contains(userHashObject))
                userHashObjectList.Add(userHashObject);
        }
    }
}
