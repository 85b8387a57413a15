/*
 * Holds the metadata kept for a mail: its attachment entries, court addressing and sign fields,
 * subject area, sending priority, a directory folder and the court proceeding attributes.
 */
using System.Collections.Generic;
using VSTOAddInWinForms.Dto.Attachments;
using VSTOAddInWinForms.Dto.Xoev;

namespace VSTOAddInWinForms.Dto
{
    public class SavedEmailMetadata
    {
        /// <summary>
        /// Starts as an empty list so entries can be added without a null check, though the setter
        /// can still replace it.
        /// </summary>
        public List<AttachmentEntry> Attachments { get; set; } = new();
        public bool RecipientCourt { get; set; }
        public string CourtNameId { get; set; }
        public string SenderSign { get; set; }
        public string RecipientSign { get; set; }
        public string SubjectArea { get; set; }
        public string SendingPriority { get; set; }
        public string DirectoryFolder { get; set; }
        public CourtProceedingAttributes CourtProceedingAttributes { get; set; }
    }
}
