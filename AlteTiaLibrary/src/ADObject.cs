/*
 * Carries a directory object's attributes as public string fields plus a child flag, and gives it
 * a sort order by object class. CompareTo turns each side's objectClass into a rank and compares
 * only the ranks. Sorting a list therefore puts unknown classes first, then users and contacts,
 * public folders, groups, dynamic distribution lists, and finally containers and organizational
 * units.
 */
using System;

namespace AlteTiaLibrary
{
    public class ADObject : IComparable
    {
        /// <summary>
        /// Only field that CompareTo reads; any value other than the seven ranked class names,
        /// including null, falls to rank 0.
        /// </summary>
        public string objectClass;

        public string distinguishedName;

        public string name;

        public string displayName;

        public string mail;

        public string sAMAcountName;

        public string groupOption;

        public string sourceDomain;

        public bool bHasChild;

        public string objectGUID;

        public ADObject()
        {
        }

        public ADObject(string objectClass, string distinguishedName, string name, string displayName, string mail, string sAMAcountName, string groupOption, string sourceDomain, bool bHasChild, string objectGUID)
        {
            this.objectClass = objectClass;
            this.distinguishedName = distinguishedName;
            this.name = name;
            this.displayName = displayName;
            this.mail = mail;
            this.sAMAcountName = sAMAcountName;
            this.groupOption = groupOption;
            this.sourceDomain = sourceDomain;
            this.bHasChild = bHasChild;
            this.objectGUID = objectGUID;
        }

        public override string ToString()
        {
            return string.Format("({0}, {1})", name, distinguishedName);
        }

        /// <summary>
        /// obj must be a non-null ADObject, because it is cast and its objectClass read directly.
        /// Names, DNs and GUIDs never break ties, so objects of equal rank compare as equal.
        /// Example: "user" (rank 1) against "group" (rank 3) returns -1, while "container" against
        /// "organizationalUnit" (both rank 5) returns 0.
        /// </summary>
        public int CompareTo(Object obj)
        {
            ADObject other = (ADObject)obj;
            int pA = 0;
            int pB = 0;

            switch (objectClass)
            {
                case "user": pA = 1; break;
                case "contact": pA = 1; break;
                case "publicFolder": pA = 2; break;
                case "group": pA = 3; break;
                case "msExchDynamicDistributionList": pA = 4; break;
                case "container": pA = 5; break;
                case "organizationalUnit": pA = 5; break;
                default: pA = 0; break;
            }

            switch (other.objectClass)
            {
                case "user": pB = 1; break;
                case "contact": pB = 1; break;
                case "publicFolder": pB = 2; break;
                case "group": pB = 3; break;
                case "msExchDynamicDistributionList": pB = 4; break;
                case "container": pB = 5; break;
                case "organizationalUnit": pB = 5; break;
                default: pB = 0; break;
            }

            if (pA > pB)
            {
                return 1;
            }
            if (pA < pB)
            {
                return -1;
            }
            return 0;
        }
    }


}
