// Stand-in for Outlook's MailItem (Microsoft.Office.Interop.Outlook): in memory, raising
// PropertyChange, AttachmentAdd and AttachmentRemove as Outlook does.
namespace Microsoft.Office.Interop.Outlook
{
    public delegate void ItemEvents_10_PropertyChangeEventHandler(string Name);

    public delegate void ItemEvents_10_AttachmentAddEventHandler(Attachment Attachment);

    public delegate void ItemEvents_10_AttachmentRemoveEventHandler(Attachment Attachment);

    public class MailItem
    {
        internal MailItem(Application application)
        {
            Application = application;
            Recipients = new Recipients(this);
            Attachments = new Attachments(this);
        }

        public Application Application { get; }

        public Recipients Recipients { get; }

        public Attachments Attachments { get; }

        public PropertyAccessor PropertyAccessor { get; } = new PropertyAccessor();

        /// <summary>
        /// Setting HTMLBody raises no PropertyChange in this stub, unlike Outlook, which raises it
        /// when a built-in property of the item changes.
        /// </summary>
        public string HTMLBody { get; set; } = string.Empty;

        public event ItemEvents_10_PropertyChangeEventHandler PropertyChange;

        public event ItemEvents_10_AttachmentAddEventHandler AttachmentAdd;

        public event ItemEvents_10_AttachmentRemoveEventHandler AttachmentRemove;

        /// <summary>
        /// Opens the mail in a compose window, which raises Inspectors.NewInspector.
        /// </summary>
        public void Display(object Modal = null) => Application.Inspectors.Add(this);

        internal void OnPropertyChange(string name) => PropertyChange?.Invoke(name);

        internal void OnAttachmentAdd(Attachment attachment) => AttachmentAdd?.Invoke(attachment);

        internal void OnAttachmentRemove(Attachment attachment) => AttachmentRemove?.Invoke(attachment);
    }
}
