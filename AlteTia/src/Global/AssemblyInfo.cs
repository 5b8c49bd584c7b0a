using System.Reflection;

namespace Global
{
    /// <summary>
    /// Attributes of this program's assembly.
    /// </summary>
    public static class AssemblyInfo
    {
        /// <summary>
        /// The assembly's AssemblyCopyright text, empty when the attribute is absent.
        /// </summary>
        public static string Copyright
        {
            get
            {
                object[] attributes = typeof(AssemblyInfo).Assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }
    }
}
