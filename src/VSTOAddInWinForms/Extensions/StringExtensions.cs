/*
 * Adds string helpers: null-or-empty checks, decoding and encoding of header text with RFC 2047 in
 * UTF-8, and validators that check a string against one of the DIN 91379 datatypes A to E.
 */
using MimeKit.Utils;
using MimeKit;
using System.Text;
using VSTOAddInWinForms.Utilities;

namespace VSTOAddInWinForms.Extensions
{
    public static class StringExtensions
    {
        public static bool IsNotNullOrEmpty(this string str)
        {
            return !string.IsNullOrEmpty(str);
        }

        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// Null or empty input gives an empty string, never null. Otherwise encoded-words are
        /// decoded and plain text passes through unchanged.
        /// </summary>
        public static string FromRFC2047(this string str)
        {
            if (IsNotNullOrEmpty(str))
            {
                byte[] strBytes = Encoding.UTF8.GetBytes(str);
                return Rfc2047.DecodeText(ParserOptions.Default, strBytes);
            }
            return string.Empty;
        }

        /// <summary>
        /// The encoded bytes are turned back into a string with UTF-8. Null or empty gives an empty
        /// string, so encoding and then decoding null yields an empty string, not null.
        /// </summary>
        public static string ToRFC2047(this string str)
        {
            if (IsNotNullOrEmpty(str))
            {
                return Encoding.UTF8.GetString(Rfc2047.EncodeText(Encoding.UTF8, str));
            }
            return string.Empty;
        }

        #region DIN-91379-Validators
        /// <summary>
        /// Each validator passes the string unchanged to DIN91379.validate with one datatype, and
        /// its result is returned as is.
        /// </summary>
        public static bool IsDIN91379DatatypeACompliant(this string str)
        {
            return DIN91379.validate(str, DIN91379.Datatype.A);
        }
        public static bool IsDIN91379DatatypeBCompliant(this string str)
        {
            return DIN91379.validate(str, DIN91379.Datatype.B);
        }
        public static bool IsDIN91379DatatypeCCompliant(this string str)
        {
            return DIN91379.validate(str, DIN91379.Datatype.C);
        }
        public static bool IsDIN91379DatatypeDCompliant(this string str)
        {
            return DIN91379.validate(str, DIN91379.Datatype.D);
        }
        public static bool IsDIN91379DatatypeECompliant(this string str)
        {
            return DIN91379.validate(str, DIN91379.Datatype.E);
        }
        #endregion
    }
}
