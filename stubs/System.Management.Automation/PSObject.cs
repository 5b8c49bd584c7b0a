// Stand-in for the PowerShell host API (System.Management.Automation): the objects PowerShell
// returns. Written from their callers in AlteTiaLibrary (EOObject, EOHashObject,
// EODisplayObject, EOObjectProperty, PSFunctions, PSSessionManager) for AlteTia on Mono; only the
// members they call. Plain data holders; they are filled by the stand-in itself (internal members).
// An object that came from pwsh keeps its handle there, so that it can be passed back as an argument.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Management.Automation
{
    /// <summary>
    /// Wraps an object (the base object) and carries its properties. A property value that holds
    /// several values is itself a PSObject around an ArrayList.
    /// </summary>
    public class PSObject
    {
        private readonly object immediateBaseObject;
        private readonly PSMemberInfoCollection<PSPropertyInfo> properties = new PSMemberInfoCollection<PSPropertyInfo>();

        internal PSObject(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            immediateBaseObject = obj;
        }

        /// <summary>
        /// The wrapped object, which may itself be a PSObject.
        /// </summary>
        public object ImmediateBaseObject
        {
            get { return immediateBaseObject; }
        }

        /// <summary>
        /// The innermost wrapped object that is not a PSObject.
        /// </summary>
        public object BaseObject
        {
            get
            {
                object obj = immediateBaseObject;
                while (obj is PSObject)
                {
                    obj = ((PSObject)obj).immediateBaseObject;
                }
                return obj;
            }
        }

        public PSMemberInfoCollection<PSPropertyInfo> Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// The number under which the pwsh process that made this object keeps it; 0 for none.
        /// </summary>
        internal int Handle { get; set; }

        /// <summary>
        /// The base object as text; a list gives its items' texts joined by a space.
        /// </summary>
        public override string ToString()
        {
            object obj = BaseObject;
            if (obj is IEnumerable && !(obj is string))
            {
                List<string> parts = new List<string>();
                foreach (object item in (IEnumerable)obj)
                {
                    parts.Add(item == null ? string.Empty : item.ToString());
                }
                return string.Join(" ", parts.ToArray());
            }
            return obj.ToString();
        }
    }

    public abstract class PSMemberInfo
    {
        internal PSMemberInfo(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// A property with its value.
    /// </summary>
    public class PSPropertyInfo : PSMemberInfo
    {
        private readonly object value;

        internal PSPropertyInfo(string name, object value) : base(name)
        {
            this.value = value;
        }

        public object Value
        {
            get { return value; }
        }

        /// <summary>
        /// The full name of the value's type; System.Object when the value is null.
        /// </summary>
        public string TypeNameOfValue
        {
            get { return value == null ? typeof(object).FullName : value.GetType().FullName; }
        }
    }

    /// <summary>
    /// The members of a PSObject in the order they were added. The indexer matches names without
    /// regard to case and gives null for a name that is not there.
    /// </summary>
    public class PSMemberInfoCollection<T> : IEnumerable<T> where T : PSMemberInfo
    {
        private readonly List<T> members = new List<T>();

        internal PSMemberInfoCollection()
        {
        }

        public T this[string name]
        {
            get
            {
                foreach (T member in members)
                {
                    if (string.Equals(member.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return member;
                    }
                }
                return null;
            }
        }

        internal void Add(T member)
        {
            if (member == null)
            {
                throw new ArgumentNullException("member");
            }
            if (this[member.Name] != null)
            {
                throw new ArgumentException("A member named " + member.Name + " already exists.", "member");
            }
            members.Add(member);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return members.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
