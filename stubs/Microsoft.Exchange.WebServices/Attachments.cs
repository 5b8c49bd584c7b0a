// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data): message
// attachments. Written from their caller in AlteTiaLibrary (EOHelper) for AlteTia on Mono; only
// the members it calls. FileAttachment.Load fetches the content of a received attachment from the
// local mailbox folders (MailStore).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Exchange.WebServices.Data
{
    public abstract class Attachment
    {
        internal Attachment(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// A file attached to a message. One added for sending keeps where its content comes from:
    /// a file path, a byte array or a stream. One read from a mailbox keeps the file that holds
    /// its content on the server and the service it was read through.
    /// </summary>
    public sealed class FileAttachment : Attachment
    {
        private readonly ExchangeService service;

        internal FileAttachment(string name, string fileName, byte[] content, Stream contentStream) : this(name, fileName, content, contentStream, null)
        {
        }

        internal FileAttachment(string name, string fileName, byte[] content, Stream contentStream, ExchangeService service) : base(name)
        {
            FileName = fileName;
            Content = content;
            ContentStream = contentStream;
            this.service = service;
        }

        internal string FileName { get; private set; }

        internal byte[] Content { get; private set; }

        internal Stream ContentStream { get; private set; }

        /// <summary>
        /// The bytes to send: the file as it is now, the array, or the stream from its position.
        /// </summary>
        internal byte[] ReadContent()
        {
            if (FileName != null)
            {
                return File.ReadAllBytes(FileName);
            }
            if (Content != null)
            {
                return Content;
            }
            MemoryStream copy = new MemoryStream();
            ContentStream.CopyTo(copy);
            return copy.ToArray();
        }

        /// <summary>
        /// Writes the content of a received attachment into the stream.
        /// </summary>
        public void Load(Stream stream)
        {
            if (service == null)
            {
                throw new InvalidOperationException("This attachment has not been read from a mailbox.");
            }
            MailStore.Logon(service);
            byte[] content = File.ReadAllBytes(FileName);
            stream.Write(content, 0, content.Length);
        }
    }

    /// <summary>
    /// The attachments of an item, in the order they were added.
    /// </summary>
    public sealed class AttachmentCollection : IEnumerable<Attachment>
    {
        private readonly List<Attachment> attachments = new List<Attachment>();

        internal AttachmentCollection()
        {
        }

        internal void Add(Attachment attachment)
        {
            attachments.Add(attachment);
        }

        internal int Count
        {
            get { return attachments.Count; }
        }

        internal void Clear()
        {
            attachments.Clear();
        }

        /// <summary>
        /// Attaches the file at fileName under its own name; the file is read when the message is
        /// sent.
        /// </summary>
        public FileAttachment AddFileAttachment(string fileName)
        {
            FileAttachment attachment = new FileAttachment(Path.GetFileName(fileName), fileName, null, null);
            attachments.Add(attachment);
            return attachment;
        }

        public FileAttachment AddFileAttachment(string name, byte[] content)
        {
            FileAttachment attachment = new FileAttachment(name, null, content, null);
            attachments.Add(attachment);
            return attachment;
        }

        public FileAttachment AddFileAttachment(string name, Stream contentStream)
        {
            FileAttachment attachment = new FileAttachment(name, null, null, contentStream);
            attachments.Add(attachment);
            return attachment;
        }

        public IEnumerator<Attachment> GetEnumerator()
        {
            return attachments.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
