/*
 * Describes a court proceeding for JSON: fixed type, schema version and legal body values next to
 * the settable litigation issue and participant list, with a deconstructor that hands out the two
 * settable parts.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VSTOAddInWinForms.Dto.Xoev
{
    public class CourtProceedingAttributes
    {
        /// <summary>
        /// Get-only with an initializer, so this fixed value is written out, and System.Text.Json
        /// by default does not set get-only properties when reading.
        /// </summary>
        [JsonPropertyName("type")]
        public string Type { get; } = "xjustiz";

        [JsonPropertyName("schemaversion")]
        public string SchemaVersion { get; } = "1";

        [JsonPropertyName("verfahrensgegenstand")]
        public LitigationIssue LitigationIssue { get; set; }

        [JsonPropertyName("beteiligte")]
        public List<Participation> Participants { get; set; }

        [JsonPropertyName("auswahl_instanzbehoerde")]
        public string LegalBody { get; } = "Andere";

        public void Deconstruct(out LitigationIssue litigationIssue, out List<Participation> participants)
        {
            litigationIssue = LitigationIssue;
            participants = Participants;
        }
    }
}
