/*
 * Reads a JSON scalar as a key and looks it up in the dictionary of allowed pairs given to the
 * constructor. It returns a T holding the matched key and its value; writing emits only the key.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VSTOAddInWinForms.Helper.JsonConverters
{
    public class KeyValuePairConverter<T, K, V> : JsonConverter<T> where T : GenericKeyValuePair<K, V>, new()
    {
        private readonly Dictionary<K, V> _validKeyValuePairs;

        public KeyValuePairConverter(Dictionary<K, V> validKeyValuePairs)
        {
            _validKeyValuePairs = validKeyValuePairs;
        }

        public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Numbers are read as decimal and converted to K, so JSON 3 with K of int becomes 3.
            // Any token other than a string, number or boolean throws JsonException.
            var key = reader.TokenType switch
            {
                JsonTokenType.String =>
                    (K)Convert.ChangeType(reader.GetString(), typeof(K)), // Handle strings
                JsonTokenType.Number =>
                    (K)Convert.ChangeType(reader.GetDecimal(), typeof(K)), // Handle numbers
                JsonTokenType.False or JsonTokenType.True =>
                    (K)Convert.ChangeType(reader.GetBoolean(), typeof(K)), // Handle booleans
                _ => throw new JsonException($"Unexpected token parsing {typeToConvert.Name}. Got {reader.TokenType}.")
            };

            foreach (var pair in _validKeyValuePairs)
            {
                if (EqualityComparer<K>.Default.Equals(pair.Key, key))
                {
                    // Key and value both come from the dictionary, not the JSON, so the value is
                    // always the configured one.
                    return new T
                    {
                        Key = pair.Key,
                        Value = pair.Value
                    };
                }
            }

            throw new JsonException($"Invalid key '{key}' for {typeToConvert.Name}.");
        }

        public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
        {
            // Only the key is written; reading it back restores the value from the dictionary.
            JsonSerializer.Serialize(writer, value.Key, value.Key.GetType(), options);
        }
    }
}
