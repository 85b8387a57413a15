/*
 * Turns Outlook attachments into AttachmentEntry records, reading each attachment's id from a
 * binary MAPI property through PropertyAccessor.
 */
using System;
using Microsoft.Office.Interop.Outlook;
using Serilog;
using VSTOAddInWinForms.Dto.Attachments;
using Exception = System.Exception;

namespace VSTOAddInWinForms.Extensions
{
    public static class AttachmentExtensions
    {
        public static AttachmentEntry ToAttachmentEntry(this Attachment attachment, ILogger logger)
        {
            // Null is rejected up front. A failed id read does not stop the entry, which then
            // carries an empty id.
            if (attachment == null)
                throw new ArgumentNullException(nameof(attachment));

            var attachmentId = attachment.GetAttachmentId(logger);

            return new AttachmentEntry(attachment.DisplayName, attachment.FileName, attachment.Size,
                attachment.Index, attachmentId, AttachmentTypeEnum.EmailAttachment);
        }

        public static string GetAttachmentId(this Attachment attachment, ILogger logger)
        {
            var attachmentId = string.Empty;
            try
            {
                var propTag = attachment.PropertyAccessor.GetProperty(
                    "http://schemas.microsoft.com/mapi/proptag/0x0FF90102");

                // BinaryToString converts the returned binary value into a string.
                attachmentId = attachment.PropertyAccessor.BinaryToString(propTag);
            }
            catch (Exception e)
            {
                logger.Error(e, $"Error reading Attachment id for Attachment {attachment.DisplayName}");
            }

            return attachmentId;
        }

        public static bool IsEmpty(this Attachment attachment) => attachment.Size == 0;
    }
}
