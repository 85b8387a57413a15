/*
 * Bit flags in a ushort for filename check results, so failures can combine; for example,
 * InvalidLength | ContainsInvalidChars gives 6.
 */
using System;

namespace VSTOAddInWinForms.Dto.Attachments
{
    [Flags]
    public enum AttachmentFilenameErrorEnum : ushort
    {
        StateUnknown    = 0,
        Valid           = 1,
        InvalidLength   = 2,
        ContainsInvalidChars                    = 4,
        TooManyDotsOrWrongSignatureExtension    = 8,
        InvalidFileType = 64,
        ProhibitedZipArchive = 128
    }
}
