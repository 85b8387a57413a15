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
    }
}
