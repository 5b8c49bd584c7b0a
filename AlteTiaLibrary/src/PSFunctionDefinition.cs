/*
 * Describes a PowerShell function by name, together with the recipient types and property names it
 * applies to; the constructor starts with empty values.
 */
using System;
using System.Collections.Generic;

namespace AlteTiaLibrary
{
    public class PSFunctionDefinition
    {
        public string FunctionName;
        public List<EOObjectSettingsRecipientType> RecipientType;
        public List<String> PropList;
        public PSFunctionDefinition()
        {
            FunctionName = "";
            RecipientType = new List<EOObjectSettingsRecipientType>();
            PropList = new List<String>();
        }
    }
}
