using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VSTOAddInWinForms.Dto.Xoev
{
    public static class JsonExtensions
    {
        /// <summary>
        /// Writes the named property of value under the name its [JsonPropertyName] gives. The
        /// property's own [JsonConverter], where it has one, serializes the value; otherwise the
        /// options do.
        /// </summary>
        public static void WritePropertyWithJsonPropertyName<T>(this Utf8JsonWriter writer, T value, string propertyName, JsonSerializerOptions options)
        {
            var property = value.GetType().GetProperty(propertyName);
            writer.WritePropertyName(property.GetCustomAttribute<JsonPropertyNameAttribute>()?.Name ?? propertyName);

            var converterType = property.GetCustomAttribute<JsonConverterAttribute>()?.ConverterType;
            var propertyOptions = options;
            if (converterType is not null)
            {
                propertyOptions = new JsonSerializerOptions(options);
                propertyOptions.Converters.Insert(0, (JsonConverter)Activator.CreateInstance(converterType));
            }

            JsonSerializer.Serialize(writer, property.GetValue(value), property.PropertyType, propertyOptions);
        }
    }
}
