/*
 * Get-only result of the attachment checks, with every value set once by the constructor. It
 * groups presence flags (any, mail, network-folder, mixed), the size and file-count limit flags,
 * filename and file-type error flags with the count of bad names, totals for file count and size,
 * and a duplicate flag.
 */
namespace VSTOAddInWinForms.Dto.Attachments
{
    public class CurrentAttachmentState
    {
        public bool HasAttachments { get; }

        public bool HasEmailAttachments { get; }

        public bool HasNetworkFolderAttachments { get; }

        public bool MixedAttachments { get; }

        public bool SizeLimitExceeded { get; }

        public bool FileCountLimitExceeded { get; }

        public bool FileNameError { get; }

        public uint FileNameErrorCount { get; }

        public bool FileTypeError { get; }

        public uint TotalFilenumber { get; }

        public decimal TotalFileSize { get; }

        public bool HasDuplicateAttachments { get; }

        /// <summary>
        /// Parameter names differ from the properties: allEmailAttachments sets
        /// HasEmailAttachments, allNetworkAttachments sets HasNetworkFolderAttachments, and the two
        /// "Reached" flags set the "Exceeded" properties. mixedAttachments comes before
        /// allNetworkAttachments, so callers must pass arguments in that order.
        /// </summary>
        public CurrentAttachmentState(bool hasAttachments, bool allEmailAttachments, bool mixedAttachments, bool allNetworkAttachments, bool sizeLimitReached, bool fileCountReached, bool fileNameError, uint fileNameErrorCount, bool fileTypeError, uint totalFileNumber, decimal totalFileSize, bool hasDuplicateAttachments)
        {
            HasAttachments = hasAttachments;
            HasEmailAttachments = allEmailAttachments;
            MixedAttachments = mixedAttachments;
            HasNetworkFolderAttachments = allNetworkAttachments;
            SizeLimitExceeded = sizeLimitReached;
            FileCountLimitExceeded = fileCountReached;
            FileNameError = fileNameError;
            FileNameErrorCount = fileNameErrorCount;
            FileTypeError = fileTypeError;
            TotalFilenumber = totalFileNumber;
            TotalFileSize = totalFileSize;
            HasDuplicateAttachments = hasDuplicateAttachments;
        }
    }
}
