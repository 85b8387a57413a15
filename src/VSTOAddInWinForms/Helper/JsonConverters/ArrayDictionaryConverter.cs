using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VSTOAddInWinForms.Helper.JsonConverters
{
    /// <summary>
    /// This converter is only responsible for de-serializing an array of string pairs into a dictionary. 
    /// It cannot be used for serialization, since the data structure isn't identical in both ways.
    /// </summary>
    public class ArrayDictionaryConverter : JsonConverter<Dictionary<string, string>>
    {
        /// <summary>
        /// Reads an array of string pairs, e.g. [["a","b"],["c","d"]] gives {a: b, c: d}. Any token
        /// other than StartArray yields an empty dictionary.
        /// </summary>
        public override Dictionary<string, string> Read(ref Utf8JsonReader reader, Type typeToConvert,
            JsonSerializerOptions options)
        {
            var dictionary = new Dictionary<string, string>();

            if (reader.TokenType != JsonTokenType.StartArray) return dictionary;

            reader.Read();

            // An empty array ends here; the loop below would read on into the JSON after it.
            if (reader.TokenType == JsonTokenType.EndArray) return dictionary;

            var previousTokenType = reader.TokenType;

            List<string> keyValue = null;

            do
            {
                switch (reader.TokenType)
                {
                    case JsonTokenType.String:
                        keyValue ??= [];
                        keyValue.Add(reader.GetString());
                        break;
                    case JsonTokenType.EndArray:
                    {
                        // Only the first two strings of an inner array are used. Dictionary.Add
                        // throws on a repeated first string.
                        if (keyValue != null && keyValue.Count > 1)
                        {
                            dictionary.Add(keyValue[0],
                                keyValue[1]);

                            keyValue.Clear();
                        }

                        break;
                    }
                }

                previousTokenType = reader.TokenType;
                reader.Read();
            }
            while (previousTokenType != JsonTokenType.EndArray || reader.TokenType != JsonTokenType.EndArray);

            return dictionary;
        }

        public override void Write(Utf8JsonWriter writer, Dictionary<string, string> value, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }
    }
}
