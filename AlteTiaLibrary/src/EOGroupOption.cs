/*
 * Holds boolean flags that choose which group data to include: only groups, only memberships,
 * groups plus memberships, and whether nested groups count. The setters keep the choices
 * consistent: turning one mode on clears the modes that conflict with it, and nesting is refused
 * while only-groups is set. Each setter looks at the current state, so the order in which
 * properties are assigned changes the result. ToString turns the final combination into a display
 * label.
 */
using System;

namespace AlteTiaLibrary
{
    [Serializable]
    public class EOGroupOption
    {
        private bool onlyGroups;
        private bool onlyMemberships;
        private bool groupAndMemberships;
        private bool includeNestedGroups;

        public EOGroupOption()
        {
        }

        /// <summary>
        /// Assigns through the setters in this order, so later flags can clear earlier ones. For
        /// (true, true, false, true), OnlyGroups is set first, then OnlyMemberships clears it, so
        /// IncludeNestedGroups is accepted and the result is only-memberships with nesting.
        /// </summary>
        public EOGroupOption(bool onlyGroups, bool onlyMemberships, bool groupAndMemberships, bool includeNestedGroups)
        {
            this.OnlyGroups = onlyGroups;
            this.OnlyMemberships = onlyMemberships;
            this.GroupAndMemberships = groupAndMemberships;
            this.IncludeNestedGroups = includeNestedGroups;
        }

        public bool OnlyGroups
        {
            get { return onlyGroups; }
            set
            {
                this.onlyGroups = value;
                if (this.onlyGroups)
                {
                    this.onlyMemberships = false;
                    this.groupAndMemberships = false;
                    this.includeNestedGroups = false;
                }
            }
        }

        public bool OnlyMemberships
        {
            get { return onlyMemberships; }
            set
            {
                this.onlyMemberships = value;
                // Unlike OnlyGroups, this leaves includeNestedGroups as it is, so memberships can
                // still be combined with nesting.
                if (this.onlyMemberships)
                {
                    this.onlyGroups = false;
                    this.groupAndMemberships = false;
                }
            }
        }

        public bool GroupAndMemberships
        {
            get { return groupAndMemberships; }
            set
            {
                this.groupAndMemberships = value;
                if (this.groupAndMemberships)
                {
                    this.onlyGroups = false;
                    this.onlyMemberships = false;
                }
            }
        }

        public bool IncludeNestedGroups
        {
            get
            {
                return includeNestedGroups;
            }
            set
            {
                // Reads the field directly, so a request for nesting is dropped while only-groups
                // is on; setting OnlyGroups later also clears nesting.
                if (this.onlyGroups)
                {
                    this.includeNestedGroups = false;
                }
                else
                {
                    this.includeNestedGroups = value;
                }
            }
        }

        public string ToString()
        {
            // Later checks overwrite earlier labels, so the nested variants win over the plain
            // ones; with every flag false the result is the empty string.
            string output = String.Empty;
            try
            {
                if (this.OnlyGroups)
                {
                    output = "Only Group";
                }
                if (this.OnlyMemberships)
                {
                    output = "Only Membership";
                }
                if (this.GroupAndMemberships)
                {
                    output = "Group + Membership";
                }
                if (this.IncludeNestedGroups)
                {
                    if (this.OnlyMemberships)
                    {
                        output = "Only Nested Membership";
                    }
                    if (this.GroupAndMemberships)
                    {
                        output = "Nested Group + Membership";
                    }
                }
            }
            catch (Exception)
            {
            }
            return output;
        }
    }
}
