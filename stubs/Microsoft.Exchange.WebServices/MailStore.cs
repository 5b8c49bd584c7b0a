// Stand-in for the Exchange server that the Exchange Web Services managed API talks to, which is
// not available here. Written from the callers in AlteTiaLibrary (EOHelper) for AlteTia on Mono.
// The mailboxes are local folders under the folder that the environment variable ALTETIA_MAIL_ROOT
// names:
//   <root>/users                      one line per user: "<smtp address> <password>"
//   <root>/<smtp>/Inbox, SentItems     the well-known folders, created at the first logon
//   <root>/<smtp>/Inbox/<name>         folders saved under the Inbox
//   <folder>/<item id>/item.xml        an item: subject, body, from, to, received time (UTC) and
//                                      its attachments by name; the attachment files beside it
// Only users in the users file have mailboxes; mail to any other address is not delivered.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

namespace Microsoft.Exchange.WebServices.Data
{
    internal static class MailStore
    {
        internal const string RootVariable = "ALTETIA_MAIL_ROOT";

        /// <summary>
        /// The one address the local server answers at; Autodiscover gives it to every known user.
        /// </summary>
        internal static readonly Uri ServiceUrl = new Uri("https://localhost/EWS/Exchange.asmx");

        private const string ItemFileName = "item.xml";

        private static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable(RootVariable);
                if (string.IsNullOrEmpty(root) || !Directory.Exists(root))
                {
                    throw new InvalidOperationException("The request failed. Unable to connect to the remote server: the mail folder named by " + RootVariable + " does not exist.");
                }
                return root;
            }
        }

        /// <summary>
        /// The users file as address (lower case) → password.
        /// </summary>
        private static Dictionary<string, string> readUsers()
        {
            Dictionary<string, string> users = new Dictionary<string, string>();
            string file = Path.Combine(Root, "users");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string text = line.Trim();
                    if (text.Length == 0 || text.StartsWith("#"))
                    {
                        continue;
                    }
                    int space = text.IndexOfAny(new char[] { ' ', '\t' });
                    if (space > 0)
                    {
                        users[text.Substring(0, space).ToLowerInvariant()] = text.Substring(space + 1).Trim();
                    }
                }
            }
            return users;
        }

        internal static bool IsUser(string address)
        {
            return !string.IsNullOrEmpty(address) && readUsers().ContainsKey(address.Trim().ToLowerInvariant());
        }

        /// <summary>
        /// The address of the user whose WebCredentials match the users file, or null.
        /// </summary>
        internal static string Authenticate(ExchangeCredentials credentials)
        {
            WebCredentials webCredentials = credentials as WebCredentials;
            NetworkCredential networkCredential = webCredentials == null ? null : webCredentials.Credentials as NetworkCredential;
            if (networkCredential == null || string.IsNullOrEmpty(networkCredential.UserName))
            {
                return null;
            }
            string address = networkCredential.UserName.Trim().ToLowerInvariant();
            string password;
            if (readUsers().TryGetValue(address, out password) && password == networkCredential.Password)
            {
                return address;
            }
            return null;
        }

        /// <summary>
        /// One request to the server: the service must point at it and its credentials must match
        /// a user. Fills ServerInfo and returns the folder of the user's mailbox.
        /// </summary>
        internal static string Logon(ExchangeService service)
        {
            if (service.Url == null)
            {
                throw new InvalidOperationException("The Url property on the ExchangeService object must be set.");
            }
            if (!string.Equals(service.Url.AbsoluteUri, ServiceUrl.AbsoluteUri, StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException("The request failed. Unable to connect to the remote server " + service.Url.AbsoluteUri + ".");
            }
            string address = Authenticate(service.Credentials);
            if (address == null)
            {
                throw new UnauthorizedAccessException("The request failed. The remote server returned an error: (401) Unauthorized.");
            }
            service.ServerInfo = new ExchangeServerInfo(service.RequestedServerVersion.ToString());
            return mailboxFolder(address);
        }

        private static string mailboxFolder(string address)
        {
            string mailbox = Path.Combine(Root, address.Trim().ToLowerInvariant());
            Directory.CreateDirectory(Path.Combine(mailbox, WellKnownFolderName.Inbox.ToString()));
            Directory.CreateDirectory(Path.Combine(mailbox, WellKnownFolderName.SentItems.ToString()));
            return mailbox;
        }

        internal static string FolderIdOf(WellKnownFolderName name)
        {
            return name == WellKnownFolderName.Root ? string.Empty : name.ToString();
        }

        /// <summary>
        /// The directory of a folder id (its path inside the mailbox); it must exist.
        /// </summary>
        internal static string FolderPath(string mailbox, string folderId)
        {
            string path = folderId.Length == 0 ? mailbox : Path.Combine(mailbox, folderId);
            if (!Directory.Exists(path) || File.Exists(Path.Combine(path, ItemFileName)))
            {
                throw new InvalidOperationException("The specified folder could not be found in the store.");
            }
            return path;
        }

        internal static bool IsItemDirectory(string path)
        {
            return File.Exists(Path.Combine(path, ItemFileName));
        }

        /// <summary>
        /// The directory of the item with this id anywhere in the mailbox.
        /// </summary>
        internal static string ItemPath(string mailbox, string itemId)
        {
            if (!string.IsNullOrEmpty(itemId) && itemId.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && itemId != "." && itemId != "..")
            {
                foreach (string path in Directory.GetDirectories(mailbox, itemId, SearchOption.AllDirectories))
                {
                    if (IsItemDirectory(path))
                    {
                        return path;
                    }
                }
            }
            throw new InvalidOperationException("The specified object was not found in the store.");
        }

        /// <summary>
        /// The items of a folder, newest received first.
        /// </summary>
        internal static List<string> ItemPaths(string folder)
        {
            List<string> paths = new List<string>();
            Dictionary<string, DateTime> received = new Dictionary<string, DateTime>();
            foreach (string path in Directory.GetDirectories(folder))
            {
                if (IsItemDirectory(path))
                {
                    paths.Add(path);
                    received[path] = readReceived(path);
                }
            }
            paths.Sort(delegate(string a, string b)
            {
                int order = received[b].CompareTo(received[a]);
                return order != 0 ? order : string.CompareOrdinal(a, b);
            });
            return paths;
        }

        private static DateTime readReceived(string itemPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(itemPath, ItemFileName));
            return DateTime.Parse(doc.DocumentElement.SelectSingleNode("received").InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToUniversalTime();
        }

        /// <summary>
        /// Builds the message stored at itemPath; its properties are read only when asked for.
        /// </summary>
        internal static EmailMessage ReadItem(ExchangeService service, string itemPath, bool loadProperties)
        {
            EmailMessage message = new EmailMessage(service);
            message.Id = new ItemId(Path.GetFileName(itemPath));
            if (loadProperties)
            {
                LoadItem(message, itemPath);
            }
            else
            {
                message.PropertiesLoaded = false;
            }
            return message;
        }

        internal static void LoadItem(Item item, string itemPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(itemPath, ItemFileName));
            XmlElement root = doc.DocumentElement;
            item.PropertiesLoaded = true;
            item.Subject = root.SelectSingleNode("subject").InnerText;
            item.Body = root.SelectSingleNode("body").InnerText;
            item.DateTimeReceived = DateTime.Parse(root.SelectSingleNode("received").InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToLocalTime();
            item.Attachments.Clear();
            foreach (XmlElement attachment in root.SelectNodes("attachment"))
            {
                item.Attachments.Add(new FileAttachment(attachment.GetAttribute("name"), Path.Combine(itemPath, attachment.GetAttribute("file")), null, null, item.Service));
            }
            item.HasAttachments = item.Attachments.Count > 0;
        }

        /// <summary>
        /// Stores a copy of the message as a new item in folder, received now.
        /// </summary>
        internal static void WriteItem(string folder, string from, EmailMessage message, List<KeyValuePair<string, byte[]>> attachments)
        {
            string itemPath = Path.Combine(folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(itemPath);
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("item");
            doc.AppendChild(root);
            addElement(root, "subject", message.Subject);
            addElement(root, "body", message.Body == null ? string.Empty : message.Body.ToString());
            addElement(root, "from", from);
            foreach (string address in message.ToRecipients.Addresses)
            {
                addElement(root, "to", address);
            }
            addElement(root, "received", DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
            for (int i = 0; i < attachments.Count; i++)
            {
                string file = "attachment" + (i + 1).ToString(CultureInfo.InvariantCulture);
                File.WriteAllBytes(Path.Combine(itemPath, file), attachments[i].Value);
                XmlElement attachment = doc.CreateElement("attachment");
                attachment.SetAttribute("name", attachments[i].Key);
                attachment.SetAttribute("file", file);
                root.AppendChild(attachment);
            }
            // item.xml comes last, so a half-written item is never listed.
            doc.Save(Path.Combine(itemPath, ItemFileName));
        }

        private static void addElement(XmlElement parent, string name, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            element.InnerText = text ?? string.Empty;
            parent.AppendChild(element);
        }

        /// <summary>
        /// Delivers into the Inbox of each recipient that has a mailbox here (once per address)
        /// and saves a copy in the sender's Sent Items.
        /// </summary>
        internal static void Send(ExchangeService service, EmailMessage message, List<KeyValuePair<string, byte[]>> attachments)
        {
            string senderMailbox = Logon(service);
            string sender = Path.GetFileName(senderMailbox);
            if (message.ToRecipients.Addresses.Count == 0)
            {
                throw new InvalidOperationException("At least one recipient is required, but none were found.");
            }
            List<string> delivered = new List<string>();
            foreach (string address in message.ToRecipients.Addresses)
            {
                string recipient = address.Trim().ToLowerInvariant();
                if (IsUser(recipient) && !delivered.Contains(recipient))
                {
                    WriteItem(Path.Combine(mailboxFolder(recipient), WellKnownFolderName.Inbox.ToString()), sender, message, attachments);
                    delivered.Add(recipient);
                }
            }
            WriteItem(Path.Combine(senderMailbox, WellKnownFolderName.SentItems.ToString()), sender, message, attachments);
        }
    }
}
