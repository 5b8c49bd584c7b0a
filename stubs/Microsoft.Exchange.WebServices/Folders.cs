// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data): mailbox
// folders. Written from their caller in AlteTiaLibrary (EOHelper) for AlteTia on Mono; only the
// members it calls. Bind and Save work on the local mailbox folders (MailStore); a folder's id is
// its path inside the mailbox.
using System;
using System.IO;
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
            string mailbox = MailStore.Logon(service);
            string id = MailStore.FolderIdOf(name);
            string path = MailStore.FolderPath(mailbox, id);
            Folder folder = new Folder(service);
            folder.Id = new FolderId(id);
            folder.DisplayName = id.Length == 0 ? string.Empty : Path.GetFileName(path);
            return folder;
        }

        public FolderId Id { get; internal set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// Creates the new folder under the parent, named by its DisplayName.
        /// </summary>
        public void Save(WellKnownFolderName parentFolderName)
        {
            string mailbox = MailStore.Logon(service);
            if (Id != null)
            {
                throw new InvalidOperationException("This operation can't be performed because this service object already has an ID.");
            }
            if (string.IsNullOrEmpty(DisplayName) || DisplayName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || DisplayName == "." || DisplayName == "..")
            {
                throw new InvalidOperationException("The folder name is not valid.");
            }
            string parentId = MailStore.FolderIdOf(parentFolderName);
            string parent = MailStore.FolderPath(mailbox, parentId);
            string path = Path.Combine(parent, DisplayName);
            if (Directory.Exists(path))
            {
                throw new InvalidOperationException("A folder with the specified name already exists.");
            }
            Directory.CreateDirectory(path);
            Id = new FolderId(parentId.Length == 0 ? DisplayName : parentId + "/" + DisplayName);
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
