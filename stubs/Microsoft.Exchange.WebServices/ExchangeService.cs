// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data), which is
// not available here. Written from its caller in 002_AlteTiaLibrary (EOHelper) for AlteTia on Mono;
// only the members it calls. The calls that would talk to a mail server throw
// NotImplementedException until the local mailbox folders are written.
using System;
using System.Collections.Generic;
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

        public void AutodiscoverUrl(string emailAddress, AutodiscoverRedirectionUrlValidationCallback validateRedirectionUrlCallback)
        {
            throw new NotImplementedException("ExchangeService.AutodiscoverUrl: the local mailbox server is not written yet.");
        }

        public FindItemsResults<Item> FindItems(WellKnownFolderName parentFolderName, ItemView view)
        {
            throw new NotImplementedException("ExchangeService.FindItems: the local mailbox server is not written yet.");
        }

        public FindItemsResults<Item> FindItems(FolderId parentFolderId, ItemView view)
        {
            throw new NotImplementedException("ExchangeService.FindItems: the local mailbox server is not written yet.");
        }

        public FindFoldersResults FindFolders(WellKnownFolderName parentFolderName, SearchFilter searchFilter, FolderView view)
        {
            throw new NotImplementedException("ExchangeService.FindFolders: the local mailbox server is not written yet.");
        }

        public void LoadPropertiesForItems(IEnumerable<Item> items, PropertySet propertySet)
        {
            throw new NotImplementedException("ExchangeService.LoadPropertiesForItems: the local mailbox server is not written yet.");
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
