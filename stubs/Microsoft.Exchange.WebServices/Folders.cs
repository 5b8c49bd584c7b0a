// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data): mailbox
// folders. Written from their caller in 002_AlteTiaLibrary (EOHelper) for AlteTia on Mono; only the
// members it calls. Bind and Save, which would talk to a mail server, throw NotImplementedException
// until the local mailbox folders are written.
using System;
using System.Collections.ObjectModel;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// A mailbox folder. A new folder has no Id until it is saved.
    /// </summary>
    public class Folder
    {
        private readonly ExchangeService service;

        public Folder(ExchangeService service)
        {
            if (service == null)
            {
                throw new ArgumentNullException("service");
            }
            this.service = service;
        }

        internal ExchangeService Service
        {
            get { return service; }
        }

        public static Folder Bind(ExchangeService service, WellKnownFolderName name)
        {
            throw new NotImplementedException("Folder.Bind: the local mailbox server is not written yet.");
        }

        public FolderId Id { get; internal set; }

        public string DisplayName { get; set; }

        public void Save(WellKnownFolderName parentFolderName)
        {
            throw new NotImplementedException("Folder.Save: the local mailbox server is not written yet.");
        }
    }

    public sealed class FolderId
    {
        private readonly string uniqueId;

        internal FolderId(string uniqueId)
        {
            this.uniqueId = uniqueId;
        }

        internal string UniqueId
        {
            get { return uniqueId; }
        }
    }

    /// <summary>
    /// One page of a folder search: the folders found and the total number that match.
    /// </summary>
    public sealed class FindFoldersResults
    {
        private readonly Collection<Folder> folders = new Collection<Folder>();

        internal FindFoldersResults(int totalCount)
        {
            TotalCount = totalCount;
        }

        public int TotalCount { get; private set; }

        public Collection<Folder> Folders
        {
            get { return folders; }
        }
    }
}
