/*
 * Extends Outlook mail items with helpers that read, write and delete custom headers through the
 * property accessor, with values in RFC 2047 encoding, and that classify the mail's attachments.
 * Filtering attachments by inline and empty state feeds both the type lookup for a single file
 * name and the overall attachment state. That state combines the mail's real attachments with the
 * attachment entries bound to a form, checking count, total size, filenames, duplicates and
 * attachment kinds against configured limits.
 */
using Microsoft.Office.Interop.Outlook;
using MimeKit;
using MimeKit.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VSTOAddInWinForms.Dto.Attachments;
using VSTOAddInWinForms.Helper.FileSystemHelper;
using VSTOAddInWinForms.Interfaces;
using static VSTOAddInWinForms.Dto.Attachments.AttachmentTypeEnum;

namespace VSTOAddInWinForms.Extensions
{
    public static class MailItemExtensions
    {
        /// <summary>
        /// Prefix of the string-named property namespace under which headers are addressed; each
        /// method appends the header name in lower case, so any casing reaches the same property.
        /// </summary>
        private const string HEADER_IDENTIFIER = "http://schemas.microsoft.com/mapi/string/{00020386-0000-0000-C000-000000000046}/";

        public static string GetDecodedEmailHeader(this MailItem mailItem, string header, Serilog.ILogger logger)
        {
            if (mailItem is null) { throw new ArgumentNullException(nameof(mailItem), nameof(GetDecodedEmailHeader)); }
            if (header is null) { throw new ArgumentNullException(nameof(header), nameof(GetDecodedEmailHeader)); }

            string decodedHeader = null;
            try
            {
                string identifier = HEADER_IDENTIFIER + header.ToLower();
                // The catch below turns a failed read into a null result; the log message treats
                // an unset header as a likely cause.
                string encodedHeader = mailItem.PropertyAccessor.GetProperty(identifier);
                if (encodedHeader.IsNotNullOrEmpty())
                {
                    // The stored text is turned back into bytes so MimeKit can decode
                    // encoded-words; text without encoded-words comes back unchanged.
                    byte[] strBytes = Encoding.UTF8.GetBytes(encodedHeader);
                    decodedHeader = Rfc2047.DecodeText(ParserOptions.Default, strBytes);
                }
            }
            catch (System.Exception ex)
            {
                logger?.Debug(ex, "Could not read header {header}. This may be due to the header not being set.", header);
            }
            // Null when the header is missing, empty or unreadable, so callers must check before
            // use.
            return decodedHeader;
        }

        public static void SetEncodedEmailHeader(this MailItem mailItem, string header, string value, Serilog.ILogger logger)
        {
            if (mailItem is null) { throw new ArgumentNullException(nameof(mailItem), nameof(GetDecodedEmailHeader)); }
            // Encoding into UTF-8 encoded-words happens outside the try, so a failure here reaches
            // the caller; GetDecodedEmailHeader reverses this encoding.
            string convertedValue = Encoding.UTF8.GetString(Rfc2047.EncodeText(Encoding.UTF8, value));
            string identifier = HEADER_IDENTIFIER + header.ToLower();
            try
            {
                mailItem.PropertyAccessor.SetProperty(identifier, convertedValue);
                logger.Debug("Set encoded header. url: {url}, value: {convertedValue}", identifier, convertedValue);
            }
            catch (System.Exception ex)
            {
                // Failures are logged, not thrown, so the caller cannot tell whether the header
                // was written.
                logger.Error(ex, "Unable to set value '{convertedValue}' to header {url}", convertedValue, identifier);
            }
        }

        public static void DeleteEmailHeader(this MailItem mailItem, string header, Serilog.ILogger logger)
        {
            string url = HEADER_IDENTIFIER + header.ToLower();
            try
            {
                // Any error is logged rather than thrown, so a missing header does not stop the
                // caller.
                mailItem.PropertyAccessor.DeleteProperty(url);
            }
            catch (System.Exception ex)
            {
                logger.Error(ex, "Unable to delete header {url}", url);
            }
        }

        /// <summary>
        /// Each flag set in the filter is a requirement, and an attachment is kept only if it meets
        /// every one. Example: NotInline | NotEmpty keeps attachments that are neither referenced
        /// from the HTML body nor empty.
        /// </summary>
        public static List<Attachment> GetFilteredAttachments(this MailItem mailItem, AttachmentFilter filter = AttachmentFilter.Inline | AttachmentFilter.NotInline | AttachmentFilter.Empty | AttachmentFilter.NotEmpty)
        {
            List<Attachment> filteredAttachments = new();
            foreach (Attachment attachment in mailItem.Attachments)
            {
                bool isInlineAttachment = mailItem.IsInlineAttachment(attachment);
                bool isEmptyAttachment = attachment.IsEmpty();

                if (filter.HasFlag(AttachmentFilter.Inline) && !isInlineAttachment)
                {
                    continue;
                }
                if (filter.HasFlag(AttachmentFilter.NotInline) && isInlineAttachment)
                {
                    continue;
                }
                if (filter.HasFlag(AttachmentFilter.Empty) && !isEmptyAttachment)
                {
                    continue;
                }
                if (filter.HasFlag(AttachmentFilter.NotEmpty) && isEmptyAttachment)
                {
                    continue;
                }
                filteredAttachments.Add(attachment);
            }
            return filteredAttachments;
        }

        /// <summary>
        /// Without an attachment id, a name found among the mail's file attachments means email
        /// attachment, and any other name means network folder. With an id, a network folder
        /// attachment needs the id to equal networkFolder combined with fileName and no mail
        /// attachment of that name; a name on the mail means email attachment. Example: id given,
        /// name not on the mail and id not matching the combined path gives UnknownAttachment.
        /// </summary>
        public static AttachmentTypeEnum GetAttachmentType(this MailItem mailItem, string fileName, string networkFolder, string attachmentId = null)
        {
            // Inline attachments are left out. The set uses the default string comparer, so names
            // differing only in case are not treated as present.
            var mailAttachments = mailItem.GetFilteredAttachments(AttachmentFilter.NotInline).Select(mi => mi.FileName).ToHashSet();
            if (!string.IsNullOrEmpty(attachmentId))
            {
                if (attachmentId.Equals(PathHelper.CombinePaths(networkFolder, fileName)) && !mailAttachments.Contains(fileName))
                {
                    return NetworkFolderAttachment;
                }
                else if (mailAttachments.Contains(fileName))
                {
                    return EmailAttachment;
                }
            }
            else
            {
                if (mailAttachments.Contains(fileName))
                {
                    return EmailAttachment;
                }
                else
                {
                    return NetworkFolderAttachment;
                }
            }

            return UnknownAttachment;
        }

        public static CurrentAttachmentState GetAttachmentState(this MailItem mail, IAppConfig appConfig, BindingSource bindingSource)
        {
            // The bound entries drive kind, filename and duplicate checks, while the mail's own
            // attachments drive the count and size checks; the two sets can differ.
            var attachments = bindingSource.Cast<AttachmentEntry>();
            AttachmentKindEnum attachmentKind = GetAttachmentKind(attachments);
            // Without attachments every check reports false or zero.
            if (attachmentKind == AttachmentKindEnum.NoAttachment)
            {
                return new(
                    false, false, false, false, false, false, false, 0, false, 0, 0, false
                );
            }
            // Inline images and empty attachments do not count toward the file count or size
            // limits.
            var fileAttachments = mail.GetFilteredAttachments(AttachmentFilter.NotInline | AttachmentFilter.NotEmpty);

            // Only more than the maximum exceeds; exactly the maximum passes.
            bool exceedsMaxNumberOfFiles = fileAttachments.Count > appConfig.MaxNumberOfFiles;
            // Sizes are summed as decimal, so a large total does not overflow an int.
            decimal accumulatedFileSizeBytes = fileAttachments.Aggregate(0m, (size, attachment) => size + attachment.Size);
            // The configured limit is multiplied by 1024 before comparing with byte sizes, so it
            // is read as kilobytes. Example: a limit of 10240 gives 10485760 bytes.
            int maxTotalFileSize = appConfig.MaxTotalFileSizeLimit * 1024;
            bool exceedsMaxTotalFileSize = accumulatedFileSizeBytes > maxTotalFileSize;

            // Counts entries flagged invalid. Example: three entries with one flagged give 1.
            uint numInvalidFilenames = (uint)attachments.Aggregate(0, (count, attachmentEntry) => attachmentEntry.IsFilenameInvalid ? count + 1 : count);
            bool invalidFilenamesPresent = numInvalidFilenames > 0;
            // Separate from the count above: true when any entry's error flags lack Valid.
            bool filenamesNotValidPresent = attachments.Any(e => !e.FilenameError.HasFlag(AttachmentFilenameErrorEnum.Valid));
            // Duplicates are judged by the FileName property across the whole bound list.
            bool duplicatedFilenamesPresent = bindingSource.HasDuplicatesByProperty<AttachmentEntry>(nameof(AttachmentEntry.FileName));

            // Argument order must match the CurrentAttachmentState constructor. Mixed needs exact
            // equality with MixedAttachments, while the email and network-folder flags are tested
            // with HasFlag.
            return new(
                true,
                attachmentKind.HasFlag(AttachmentKindEnum.EmailAttachmentsAttached),
                attachmentKind == AttachmentKindEnum.MixedAttachments,
                attachmentKind.HasFlag(AttachmentKindEnum.NetworkFolderAttachmentsAttached),
                exceedsMaxTotalFileSize,
                exceedsMaxNumberOfFiles,
                invalidFilenamesPresent,
                numInvalidFilenames,
                filenamesNotValidPresent,
                (uint)fileAttachments.Count,
                accumulatedFileSizeBytes,
                duplicatedFilenamesPresent
            );
        }

        public static bool IsInlineAttachment(this MailItem mailItem, Attachment attachment)
        {
            try
            {
                // Reads the attachment's content id. An attachment counts as inline when that id
                // appears in the HTML body, as referenced images do.
                string url = "http://schemas.microsoft.com/mapi/proptag/0x3712001f";
                var contentId = attachment.PropertyAccessor.GetProperty(url);

                return !string.IsNullOrEmpty(contentId) && mailItem.HTMLBody.Contains(contentId);
            }
            catch (System.Exception)
            {
                // When the content id cannot be read, a file name appearing anywhere in the HTML
                // body is taken as inline instead.
                return mailItem.HTMLBody.Contains(attachment.FileName);
            }
        }

        /// <summary>
        /// Unknown entries are ignored. Two known kinds together give MixedAttachments, and
        /// only-unknown entries give NetworkFolderAttachmentsAttached.
        /// </summary>
        private static AttachmentKindEnum GetAttachmentKind(IEnumerable<AttachmentEntry> attachments)
        {
            if (attachments == null || !attachments.Any())
            {
                return AttachmentKindEnum.NoAttachment;
            }

            // The query is deferred, so it runs again for each Count and First call below.
            var distinctTypes = attachments.Select(ae => ae.AttachmentType).Distinct().Except([UnknownAttachment]);
            // Example: one email entry and one network-folder entry give two distinct known types
            // and thus MixedAttachments.
            if (distinctTypes.Count() > 1)
            {
                return AttachmentKindEnum.MixedAttachments;
            }
            if (distinctTypes.Count() == 1 && distinctTypes.First() == EmailAttachment)
            {
                return AttachmentKindEnum.EmailAttachmentsAttached;
            }

            return AttachmentKindEnum.NetworkFolderAttachmentsAttached;
        }
    }
}
