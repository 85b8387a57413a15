/*
 * Byte-sized flags for which kinds of attachment a message carries, with zero meaning none.
 */
using System;

namespace VSTOAddInWinForms.Dto.Attachments
{
    [Flags]
    internal enum AttachmentKindEnum : byte
    {
        NoAttachment                    = 0, // 0000
        EmailAttachmentsAttached        = 1, // 0001
        NetworkFolderAttachmentsAttached = 2, // 0010
        /// <summary>
        /// Value 3 holds both single-kind bits, so test for one kind by masking rather than by
        /// equality.
        /// </summary>
        MixedAttachments                = EmailAttachmentsAttached | NetworkFolderAttachmentsAttached // 0011
    }
}
