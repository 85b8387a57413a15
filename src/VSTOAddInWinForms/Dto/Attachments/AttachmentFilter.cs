/*
 * Bit flags for choosing attachments; conditions can be OR-combined, for example Inline | NotEmpty
 * gives 9.
 */
using System;

namespace VSTOAddInWinForms.Dto.Attachments
{
    [Flags]
    public enum AttachmentFilter
    {
        None = 0,
        Inline = 1 << 0,
        NotInline = 1 << 1,
        Empty = 1 << 2,
        NotEmpty = 1 << 3,
    }
}
