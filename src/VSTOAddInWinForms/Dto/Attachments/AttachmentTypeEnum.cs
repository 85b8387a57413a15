namespace VSTOAddInWinForms.Dto.Attachments
{
    /// <summary>
    /// Values are not flags; each attachment has exactly one type, with 0 as fallback.
    /// </summary>
    public enum AttachmentTypeEnum
    {
        // Used where an attachment does not have a value for Attachment.Type - since this is an enum, value types cannot be assigned null
        UnknownAttachment = 0,

        // Email sent as attachment
        EmailAttachment = 1,

        // Network folder as attachment
        NetworkFolderAttachment = 2
    }
}
