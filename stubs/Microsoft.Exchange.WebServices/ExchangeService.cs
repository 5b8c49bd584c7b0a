// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data), which is
// not available here. Written from its caller in AlteTiaLibrary (EOHelper) for AlteTia on Mono;
// only the members it calls. The calls that talk to the mail server work on the local mailbox
// folders (MailStore); every one checks the service's credentials against the users file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Microsoft.Exchange.WebServices.Autodiscover;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion
    {
        Exchange2007_SP1,
        Exchange2010,
        Exchange2010_SP1
    }

    public enum WellKnownFolderName
    {
        Inbox,
        SentItems,
        Root
    }

    /// <summary>
    /// A binding to an Exchange server for one schema version. Url and Credentials are plain
    /// settings; ServerInfo stays null until a call has reached the server.
    /// </summary>
    public class ExchangeService
    {
        private readonly ExchangeVersion requestedServerVersion;

        public ExchangeService(ExchangeVersion requestedServerVersion)
        {
            this.requestedServerVersion = requestedServerVersion;
        }

        internal ExchangeVersion RequestedServerVersion
        {
            get { return requestedServerVersion; }
        }

        public ExchangeCredentials Credentials { get; set; }

        public Uri Url { get; set; }

        public ExchangeServerInfo ServerInfo { get; internal set; }

        /// <summary>
        /// Finds the server for a known user: the credentials must match the users file and the
        /// address must be a user there. Sets Url; no redirection happens, so the callback is not
        /// asked.
        /// </summary>
        public void AutodiscoverUrl(string emailAddress, AutodiscoverRedirectionUrlValidationCallback validateRedirectionUrlCallback)
        {
            if (MailStore.Authenticate(Credentials) == null || !MailStore.IsUser(emailAddress))
            {
                throw new InvalidOperationException("The Autodiscover service couldn't be located.");
            }
            Url = MailStore.ServiceUrl;
        }

        public FindItemsResults<Item> FindItems(WellKnownFolderName parentFolderName, ItemView view)
        {
            return FindItems(new FolderId(MailStore.FolderIdOf(parentFolderName)), view);
        }

        /// <summary>
        /// One page of the folder's items, newest received first, from view.Offset on.
        /// </summary>
        public FindItemsResults<Item> FindItems(FolderId parentFolderId, ItemView view)
        {
            string mailbox = MailStore.Logon(this);
            List<string> paths = MailStore.ItemPaths(MailStore.FolderPath(mailbox, parentFolderId.UniqueId));
            int offset = Math.Min(Math.Max(view.Offset, 0), paths.Count);
            int count = Math.Min(view.PageSize, paths.Count - offset);
            bool moreAvailable = offset + count < paths.Count;
            FindItemsResults<Item> results = new FindItemsResults<Item>(paths.Count, moreAvailable, moreAvailable ? offset + count : (int?)null);
            bool loadProperties = view.PropertySet == null || PropertySet.LoadsProperties(view.PropertySet);
            for (int i = offset; i < offset + count; i++)
            {
                results.Items.Add(MailStore.ReadItem(this, paths[i], loadProperties));
            }
            return results;
        }

        /// <summary>
        /// The subfolders of the parent that match the filter, by name; TotalCount counts all of
        /// them, Folders holds the first page.
        /// </summary>
        public FindFoldersResults FindFolders(WellKnownFolderName parentFolderName, SearchFilter searchFilter, FolderView view)
        {
            string mailbox = MailStore.Logon(this);
            string parentId = MailStore.FolderIdOf(parentFolderName);
            List<string> names = new List<string>();
            foreach (string path in Directory.GetDirectories(MailStore.FolderPath(mailbox, parentId)))
            {
                string name = Path.GetFileName(path);
                if (!MailStore.IsItemDirectory(path) && (searchFilter == null || searchFilter.Matches(delegate(PropertyDefinitionBase property) { return property == FolderSchema.DisplayName ? name : null; })))
                {
                    names.Add(name);
                }
            }
            names.Sort(StringComparer.OrdinalIgnoreCase);
            FindFoldersResults results = new FindFoldersResults(names.Count);
            for (int i = 0; i < names.Count && i < view.PageSize; i++)
            {
                Folder folder = new Folder(this);
                folder.Id = new FolderId(parentId.Length == 0 ? names[i] : parentId + "/" + names[i]);
                folder.DisplayName = names[i];
                results.Folders.Add(folder);
            }
            return results;
        }

        /// <summary>
        /// Reads the properties of each item again from the mailbox.
        /// </summary>
        public void LoadPropertiesForItems(IEnumerable<Item> items, PropertySet propertySet)
        {
            string mailbox = MailStore.Logon(this);
            if (PropertySet.LoadsProperties(propertySet))
            {
                foreach (Item item in items)
                {
                    MailStore.LoadItem(item, MailStore.ItemPath(mailbox, item.Id.UniqueId));
                }
            }
        }
    }

    /// <summary>
    /// The version of the server a service has talked to.
    /// </summary>
    public sealed class ExchangeServerInfo
    {
        internal ExchangeServerInfo(string versionString)
        {
            VersionString = versionString;
        }

        public string VersionString { get; private set; }
    }

    public abstract class ExchangeCredentials
    {
        internal ExchangeCredentials()
        {
        }
    }

    /// <summary>
    /// A user name and password, kept as a NetworkCredential.
    /// </summary>
    public sealed class WebCredentials : ExchangeCredentials
    {
        private readonly ICredentials credentials;

        public WebCredentials(string username, string password)
        {
            credentials = new NetworkCredential(username, password);
        }

        public ICredentials Credentials
        {
            get { return credentials; }
        }
    }
}
