// Stand-in for Outlook's Attachments and Attachment (Microsoft.Office.Interop.Outlook): the file
// is copied into the item when added, and adding or removing one raises AttachmentAdd or
// AttachmentRemove on the mail, as Outlook does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public class Attachments : IEnumerable
    {
        private readonly MailItem mail;
        private readonly List<Attachment> attachments = new List<Attachment>();

        internal Attachments(MailItem mail)
        {
            this.mail = mail;
        }

        public int Count => attachments.Count;

        /// <summary>
        /// One-based, as in Outlook.
        /// </summary>
        public Attachment this[int Index] => attachments[Index - 1];

        /// <summary>
        /// Attaches a copy of the file at the path given as Source.
        /// </summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            var path = (string)Source;
            var attachment = new Attachment(this, File.ReadAllBytes(path), Path.GetFileName(path), (DisplayName as string) ?? Path.GetFileName(path));
            attachments.Add(attachment);
            mail.OnAttachmentAdd(attachment);
            return attachment;
        }

        public void Remove(int Index)
        {
            var attachment = attachments[Index - 1];
            mail.OnAttachmentRemove(attachment);
            attachments.Remove(attachment);
        }

        public IEnumerator GetEnumerator() => attachments.GetEnumerator();

        internal int IndexOf(Attachment attachment) => attachments.IndexOf(attachment) + 1;
    }

    public class Attachment
    {
        // PR_RECORD_KEY, unique for each attachment.
        private const string RecordKeyProperty = "http://schemas.microsoft.com/mapi/proptag/0x0FF90102";

        private readonly Attachments parent;
        private readonly byte[] content;

        internal Attachment(Attachments parent, byte[] content, string fileName, string displayName)
        {
            this.parent = parent;
            this.content = content;
            FileName = fileName;
            DisplayName = displayName;
            PropertyAccessor.SetProperty(RecordKeyProperty, Guid.NewGuid().ToByteArray());
        }

        public string DisplayName { get; set; }

        public string FileName { get; }

        public int Size => content.Length;

        public int Index => parent.IndexOf(this);

        public PropertyAccessor PropertyAccessor { get; } = new PropertyAccessor();

        public void SaveAsFile(string Path) => File.WriteAllBytes(Path, content);
    }
}
