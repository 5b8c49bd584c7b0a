// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data): views,
// property sets, schema properties, search filters and search results. Written from their caller in
// AlteTiaLibrary (EOHelper) for AlteTia on Mono; only the members it calls. Plain data holders;
// the local mail server (MailStore, ExchangeService) applies them and fills the search results.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum BasePropertySet
    {
        IdOnly,
        FirstClassProperties
    }

    public enum ItemTraversal
    {
        Shallow
    }

    public enum OffsetBasePoint
    {
        Beginning
    }

    public abstract class PropertyDefinitionBase
    {
        internal PropertyDefinitionBase()
        {
        }
    }

    /// <summary>
    /// A schema property, named by its EWS field URI (for example "item:Subject").
    /// </summary>
    public sealed class PropertyDefinition : PropertyDefinitionBase
    {
        internal PropertyDefinition(string uri)
        {
            Uri = uri;
        }

        internal string Uri { get; private set; }
    }

    public class ItemSchema
    {
        internal ItemSchema()
        {
        }

        public static readonly PropertyDefinition Subject = new PropertyDefinition("item:Subject");
        public static readonly PropertyDefinition Body = new PropertyDefinition("item:Body");
        public static readonly PropertyDefinition Attachments = new PropertyDefinition("item:Attachments");
        public static readonly PropertyDefinition HasAttachments = new PropertyDefinition("item:HasAttachments");
        public static readonly PropertyDefinition DateTimeReceived = new PropertyDefinition("item:DateTimeReceived");
    }

    /// <summary>
    /// The properties of a mail message; those of every item are reached through it as well.
    /// </summary>
    public class EmailMessageSchema : ItemSchema
    {
        internal EmailMessageSchema()
        {
        }
    }

    public class FolderSchema
    {
        internal FolderSchema()
        {
        }

        public static readonly PropertyDefinition DisplayName = new PropertyDefinition("folder:DisplayName");
    }

    /// <summary>
    /// Which properties to load: a base set and the properties added to it.
    /// </summary>
    public sealed class PropertySet
    {
        private readonly List<PropertyDefinitionBase> additionalProperties = new List<PropertyDefinitionBase>();

        public PropertySet(BasePropertySet basePropertySet, params PropertyDefinitionBase[] additionalProperties)
        {
            BasePropertySet = basePropertySet;
            if (additionalProperties != null)
            {
                this.additionalProperties.AddRange(additionalProperties);
            }
        }

        internal BasePropertySet BasePropertySet { get; private set; }

        internal List<PropertyDefinitionBase> AdditionalProperties
        {
            get { return additionalProperties; }
        }

        public void Add(PropertyDefinitionBase property)
        {
            additionalProperties.Add(property);
        }

        /// <summary>
        /// Whether a set loads more than the id: the local server then loads every property.
        /// </summary>
        internal static bool LoadsProperties(PropertySet propertySet)
        {
            return propertySet.BasePropertySet != BasePropertySet.IdOnly || propertySet.AdditionalProperties.Count > 0;
        }
    }

    /// <summary>
    /// A page of items to find: its size, its offset from the start, the traversal and the
    /// properties to load.
    /// </summary>
    public sealed class ItemView
    {
        public ItemView(int pageSize) : this(pageSize, 0, OffsetBasePoint.Beginning)
        {
        }

        public ItemView(int pageSize, int offset) : this(pageSize, offset, OffsetBasePoint.Beginning)
        {
        }

        public ItemView(int pageSize, int offset, OffsetBasePoint offsetBasePoint)
        {
            PageSize = pageSize;
            Offset = offset;
            OffsetBasePoint = offsetBasePoint;
        }

        internal int PageSize { get; private set; }

        internal OffsetBasePoint OffsetBasePoint { get; private set; }

        public int Offset { get; set; }

        public ItemTraversal Traversal { get; set; }

        public PropertySet PropertySet { get; set; }
    }

    /// <summary>
    /// A page of folders to find, with the properties to load.
    /// </summary>
    public sealed class FolderView
    {
        public FolderView(int pageSize)
        {
            PageSize = pageSize;
        }

        internal int PageSize { get; private set; }

        public PropertySet PropertySet { get; set; }
    }

    public abstract class SearchFilter
    {
        internal SearchFilter()
        {
        }

        /// <summary>
        /// Whether an object matches, given its property values (null for a property it lacks).
        /// </summary>
        internal abstract bool Matches(Func<PropertyDefinitionBase, string> valueOf);

        /// <summary>
        /// Matches when the property's text contains the value.
        /// </summary>
        public sealed class ContainsSubstring : SearchFilter
        {
            public ContainsSubstring(PropertyDefinitionBase propertyDefinition, string value)
            {
                PropertyDefinition = propertyDefinition;
                Value = value;
            }

            internal PropertyDefinitionBase PropertyDefinition { get; private set; }

            internal string Value { get; private set; }

            /// <summary>
            /// Case-insensitive, as the server compares by default.
            /// </summary>
            internal override bool Matches(Func<PropertyDefinitionBase, string> valueOf)
            {
                string text = valueOf(PropertyDefinition);
                return text != null && text.IndexOf(Value ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }
    }

    /// <summary>
    /// One page of an item search: the items found, the total number that match, whether more
    /// follow and where the next page starts.
    /// </summary>
    public sealed class FindItemsResults<TItem> : IEnumerable<TItem> where TItem : Item
    {
        private readonly List<TItem> items = new List<TItem>();

        internal FindItemsResults(int totalCount, bool moreAvailable, int? nextPageOffset)
        {
            TotalCount = totalCount;
            MoreAvailable = moreAvailable;
            NextPageOffset = nextPageOffset;
        }

        internal List<TItem> Items
        {
            get { return items; }
        }

        public int TotalCount { get; private set; }

        public bool MoreAvailable { get; private set; }

        public int? NextPageOffset { get; private set; }

        public IEnumerator<TItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
