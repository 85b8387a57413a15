/*
 * Reads a DateTime from JSON given as Unix milliseconds, either as a number or a numeric string,
 * or as date text. Results are in local time, and writing is not supported.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VSTOAddInWinForms.Helper.JsonConverters
{
    public class UnixTimestampConverter : JsonConverter<DateTime>
    {
        public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.String)
            {
                var dateString = reader.GetString();

                // Blank or whitespace strings give DateTime.MinValue instead of an error.
                if (string.IsNullOrWhiteSpace(dateString)) return DateTime.MinValue;

                // Digit strings count as milliseconds, so "86400000" is one day after the Unix
                // epoch, shown in local time.
                if (long.TryParse(dateString, out var unixTimestamp))
                {
                    return ConvertUnixMillisecondsToDateTime(unixTimestamp);
                }

                // Text with an offset, such as a trailing +02:00, is shifted into the machine's
                // local zone by LocalDateTime.
                if (DateTimeOffset.TryParse(dateString,
                        null,
                        DateTimeStyles.RoundtripKind,
                        out var dateTimeOffset))
                {
                    return dateTimeOffset.LocalDateTime;
                }

                throw new JsonException($"Cannot convert invalid value {dateString} to Unix timestamp or DateTime.");
            }

            if (reader.TokenType == JsonTokenType.Number)
            {
                var unixTimestamp = reader.GetInt64();
                return ConvertUnixMillisecondsToDateTime(unixTimestamp);
            }

            throw new JsonException($"Unexpected token parsing date. Expected String or Number, got {reader.TokenType}.");
        }

        public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        private DateTime ConvertUnixMillisecondsToDateTime(long unixMilliseconds)
        {
            // FromUnixTimeMilliseconds throws ArgumentOutOfRangeException for values outside the
            // DateTimeOffset range.
            var dateTime = DateTimeOffset.FromUnixTimeMilliseconds(unixMilliseconds).UtcDateTime;
            return dateTime.ToLocalTime();
        }
    }
}
