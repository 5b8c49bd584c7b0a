// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data): mailbox
// items and mail messages. Written from their caller in 002_AlteTiaLibrary (EOHelper) for AlteTia on
// Mono; only the members it calls. Bind, Move, Delete and SendAndSaveCopy, which would talk to a mail
// server, throw NotImplementedException until the local mailbox folders are written.
using System;
using System.Collections.Generic;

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

        internal Item(ExchangeService service)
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

        public ItemId Id { get; internal set; }

        public string Subject { get; set; }

        public MessageBody Body { get; set; }

        public DateTime DateTimeReceived { get; internal set; }

        public bool HasAttachments { get; internal set; }

        public AttachmentCollection Attachments
        {
            get { return attachments; }
        }

        public Item Move(FolderId destinationFolderId)
        {
            throw new NotImplementedException("Item.Move: the local mailbox server is not written yet.");
        }

        public void Delete(DeleteMode deleteMode)
        {
            throw new NotImplementedException("Item.Delete: the local mailbox server is not written yet.");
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

        public static EmailMessage Bind(ExchangeService service, ItemId id, PropertySet propertySet)
        {
            throw new NotImplementedException("EmailMessage.Bind: the local mailbox server is not written yet.");
        }

        public EmailAddressCollection ToRecipients
        {
            get { return toRecipients; }
        }

        public void SendAndSaveCopy()
        {
            throw new NotImplementedException("EmailMessage.SendAndSaveCopy: the local mailbox server is not written yet.");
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
