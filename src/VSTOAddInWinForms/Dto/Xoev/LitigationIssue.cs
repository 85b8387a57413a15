/*
 * Holds the subject of a litigation issue under its JSON key, with a deconstructor that yields it.
 */
using System.Text.Json.Serialization;

namespace VSTOAddInWinForms.Dto.Xoev
{
    public class LitigationIssue
    {
        [JsonPropertyName("gegenstand")]
        public string Subject { get; set; }

        public void Deconstruct(out string subject)
        {
            subject = Subject;
        }
    }
}
