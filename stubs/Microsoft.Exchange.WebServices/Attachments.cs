// Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data): message
// attachments. Written from their caller in 002_AlteTiaLibrary (EOHelper) for AlteTia on Mono; only
// the members it calls. FileAttachment.Load, which would fetch the content from a mail server, throws
// NotImplementedException until the local mailbox folders are written.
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
    /// a file path, a byte array or a stream.
    /// </summary>
    public sealed class FileAttachment : Attachment
    {
        internal FileAttachment(string name, string fileName, byte[] content, Stream contentStream) : base(name)
        {
            FileName = fileName;
            Content = content;
            ContentStream = contentStream;
        }

        internal string FileName { get; private set; }

        internal byte[] Content { get; private set; }

        internal Stream ContentStream { get; private set; }

        public void Load(Stream stream)
        {
            throw new NotImplementedException("FileAttachment.Load: the local mailbox server is not written yet.");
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
