using Microsoft.Office.Interop.Outlook;

namespace VSTOAddInWinForms.Dto
{
    /// <summary>
    /// A recipient address and display name. RecipientType is null when the To, Cc or Bcc kind is
    /// not set.
    /// </summary>
    public class EmailInfo
    {
        public string Email { get; set; }
        public string Name { get; set; }
        public OlMailRecipientType? RecipientType { get; set; }

        /// <summary>
        /// Named like the recipient lists of a mail, whose changes Outlook reports by these names.
        /// </summary>
        public bool To => RecipientType == OlMailRecipientType.olTo;
        public bool CC => RecipientType == OlMailRecipientType.olCC;
        public bool BCC => RecipientType == OlMailRecipientType.olBCC;
    }
}
