// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data): mailbox
// items and mail messages. Written from their caller in AlteTiaLibrary (EOHelper) for AlteTia on
// Mono; only the members it calls. Bind, Move, Delete and SendAndSaveCopy work on the local mailbox
// folders (MailStore).
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum DeleteMode
    {
        HardDelete
    }

    /// <summary>
    /// An item in a mailbox folder. A new item has no Id until it is saved or sent; the
    /// server-side fields are set when the item is read from a folder.
    /// </summary>
    public class Item
    {
        private readonly ExchangeService service;
        private readonly AttachmentCollection attachments = new AttachmentCollection();
        private string subject;
        private MessageBody body;
        private DateTime dateTimeReceived;
        private bool hasAttachments;

        internal Item(ExchangeService service)
        {
            if (service == null)
            {
                throw new ArgumentNullException("service");
            }
            this.service = service;
            PropertiesLoaded = true;
        }

        internal ExchangeService Service
        {
            get { return service; }
        }

        /// <summary>
        /// False for an item read from a folder with only its id; its other properties cannot be
        /// read until they are loaded.
        /// </summary>
        internal bool PropertiesLoaded { get; set; }

        private void checkLoaded()
        {
            if (!PropertiesLoaded)
            {
                throw new InvalidOperationException("You must load or assign this property before you can read its value.");
            }
        }

        public ItemId Id { get; internal set; }

        public string Subject
        {
            get { checkLoaded(); return subject; }
            set { subject = value; }
        }

        public MessageBody Body
        {
            get { checkLoaded(); return body; }
            set { body = value; }
        }

        public DateTime DateTimeReceived
        {
            get { checkLoaded(); return dateTimeReceived; }
            internal set { dateTimeReceived = value; }
        }

        public bool HasAttachments
        {
            get { checkLoaded(); return hasAttachments; }
            internal set { hasAttachments = value; }
        }

        public AttachmentCollection Attachments
        {
            get { checkLoaded(); return attachments; }
        }

        /// <summary>
        /// Moves the item into the folder and returns it there, with only its id loaded.
        /// </summary>
        public Item Move(FolderId destinationFolderId)
        {
            string mailbox = MailStore.Logon(service);
            string itemPath = MailStore.ItemPath(mailbox, requireId());
            string destination = MailStore.FolderPath(mailbox, destinationFolderId.UniqueId);
            string target = Path.Combine(destination, Path.GetFileName(itemPath));
            if (!string.Equals(Path.GetFullPath(itemPath), Path.GetFullPath(target), StringComparison.Ordinal))
            {
                Directory.Move(itemPath, target);
            }
            return MailStore.ReadItem(service, target, false);
        }

        public void Delete(DeleteMode deleteMode)
        {
            string mailbox = MailStore.Logon(service);
            Directory.Delete(MailStore.ItemPath(mailbox, requireId()), true);
        }

        private string requireId()
        {
            if (Id == null)
            {
                throw new InvalidOperationException("This operation can't be performed because this service object doesn't have an Id.");
            }
            return Id.UniqueId;
        }
    }

    /// <summary>
    /// A mail message with its To recipients.
    /// </summary>
    public class EmailMessage : Item
    {
        private readonly EmailAddressCollection toRecipients = new EmailAddressCollection();

        public EmailMessage(ExchangeService service) : base(service)
        {
        }

        /// <summary>
        /// Reads the item with this id from the user's mailbox, with the properties the set asks
        /// for (an id-only set without further properties loads none).
        /// </summary>
        public static EmailMessage Bind(ExchangeService service, ItemId id, PropertySet propertySet)
        {
            string mailbox = MailStore.Logon(service);
            return MailStore.ReadItem(service, MailStore.ItemPath(mailbox, id.UniqueId), PropertySet.LoadsProperties(propertySet));
        }

        public EmailAddressCollection ToRecipients
        {
            get { return toRecipients; }
        }

        /// <summary>
        /// Sends the message to its recipients and keeps a copy in the sender's Sent Items. The
        /// attachment files and streams are read now.
        /// </summary>
        public void SendAndSaveCopy()
        {
            List<KeyValuePair<string, byte[]>> contents = new List<KeyValuePair<string, byte[]>>();
            foreach (Attachment attachment in Attachments)
            {
                contents.Add(new KeyValuePair<string, byte[]>(attachment.Name, ((FileAttachment)attachment).ReadContent()));
            }
            MailStore.Send(Service, this, contents);
        }
    }

    /// <summary>
    /// The id of an item. Its text is the unique id, and new ItemId(text) names the same item.
    /// </summary>
    public sealed class ItemId
    {
        private readonly string uniqueId;

        public ItemId(string uniqueId)
        {
            this.uniqueId = uniqueId;
        }

        internal string UniqueId
        {
            get { return uniqueId; }
        }

        public override string ToString()
        {
            return uniqueId;
        }
    }

    /// <summary>
    /// The text of a message body. A string converts to a body.
    /// </summary>
    public sealed class MessageBody
    {
        private readonly string text;

        private MessageBody(string text)
        {
            this.text = text;
        }

        internal string Text
        {
            get { return text; }
        }

        public static implicit operator MessageBody(string textBody)
        {
            return new MessageBody(textBody);
        }

        public override string ToString()
        {
            return text ?? string.Empty;
        }
    }

    /// <summary>
    /// The SMTP addresses a message is sent to, in the order they were added.
    /// </summary>
    public sealed class EmailAddressCollection
    {
        private readonly List<string> addresses = new List<string>();

        internal EmailAddressCollection()
        {
        }

        internal List<string> Addresses
        {
            get { return addresses; }
        }

        public void Add(string smtpAddress)
        {
            addresses.Add(smtpAddress);
        }
    }
}
