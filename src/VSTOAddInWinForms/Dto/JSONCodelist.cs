/*
 * Maps a JSON code list document onto objects for System.Text.Json: a metadata block with
 * identifier, version, language-tagged descriptions and a validity start, plus the list entries.
 * The entries and the validity date each pass through their own custom converter, while the other
 * fields use default handling under their JSON keys.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using VSTOAddInWinForms.Helper.JsonConverters;

namespace VSTOAddInWinForms.Dto
{
    public class JSONCodelistEntity
    {
        [JsonPropertyName("metadaten")]
        public JSONCodelistMetaData MetaData { get; set; }

        /// <summary>
        /// The converter decides how the JSON under this key becomes key/value pairs; default
        /// dictionary handling is not used here.
        /// </summary>
        [JsonPropertyName("daten")]
        [JsonConverter(typeof(ArrayDictionaryConverter))]
        public Dictionary<string, string> Entries { get; set; }
    }

    public class JSONCodelistMetaData
    {
        [JsonPropertyName("kennung")]
        public string Identifier { get; set; }

        [JsonPropertyName("kennungInhalt")]
        public string IdentifierContent { get; set; }

        [JsonPropertyName("version")]
        public string Version { get; set; }

        /// <summary>
        /// Each description pairs a value with a language tag, so one metadata block can carry
        /// several languages.
        /// </summary>
        [JsonPropertyName("beschreibung")]
        public List<JSONCodelistMetadataValueLangEntry> Description { get; set; }

        [JsonPropertyName("versionBeschreibung")]
        public List<JSONCodelistMetadataValueLangEntry> VersionDescription { get; set; }

        /// <summary>
        /// DateTime is not nullable, so when the key is absent the value stays DateTime.MinValue.
        /// </summary>
        [JsonPropertyName("gueltigAb")]
        [JsonConverter(typeof(UnixTimestampConverter))]
        public DateTime ValidFrom { get; set; }
    }

    public class JSONCodelistMetadataValueLangEntry
    {
        [JsonPropertyName("value")]
        public string Value { get; set; }

        [JsonPropertyName("lang")]
        public string Language { get; set; }
    }
}
