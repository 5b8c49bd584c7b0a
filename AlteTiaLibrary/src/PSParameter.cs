using System;
using System.Collections.Generic;

using System.Windows;

using System.Management;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Named parameter for a scripted shell command; a list of values lets one parameter carry
    /// several arguments.
    /// </summary>
    public class PSParameter
    {
        public String ParameterName;
        public List<Object> ParameterValues;

        public PSParameter()
        {
            this.ParameterName = "";
            this.ParameterValues = new List<Object>();
        }

        public PSParameter(String parameterName, List<Object> parameterValues)
        {
            this.ParameterName = parameterName;
            this.ParameterValues = parameterValues;
        }

        /// <summary>
        /// Wraps a single value in a new list so callers always see ParameterValues as a list.
        /// </summary>
        public PSParameter(String parameterName, Object parameterValue)
        {
            List<Object> values = new List<Object>();
            values.Add(parameterValue);
            this.ParameterName = parameterName;
            this.ParameterValues = values;
        }

    }
}
