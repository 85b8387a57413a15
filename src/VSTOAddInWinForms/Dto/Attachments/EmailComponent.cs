/*
 * System.Text.Json writes these as names such as "Signature" rather than numbers.
 */
using System.Text.Json.Serialization;

namespace VSTOAddInWinForms.Dto.Attachments
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum EmailComponent
    {
        NotSet,
        Original,
        Signature
    }
}
