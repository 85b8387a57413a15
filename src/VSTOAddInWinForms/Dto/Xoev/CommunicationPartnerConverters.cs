/*
 * Binds each code-list type to a KeyValuePairConverter that receives the valid pairs held in a
 * static dictionary of that converter class. SetValidKeyValuePairs must run before a converter is
 * constructed: the constructor hands the field's current reference to the base. A converter
 * created earlier therefore keeps the old dictionary or null, and setting new pairs later does not
 * reach it.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using VSTOAddInWinForms.Dto.Xoev.CodeLists;
using VSTOAddInWinForms.Helper.JsonConverters;

namespace VSTOAddInWinForms.Dto.Xoev
{
    public class RoleNameConverter : KeyValuePairConverter<RoleName, string, string>
    {
        /// <summary>
        /// Shared by all instances of this converter and null until SetValidKeyValuePairs is
        /// called.
        /// </summary>
        private static Dictionary<string, string>? _validKeyValuePairs;

        /// <summary>
        /// Reads the static field at construction time, so the pairs in effect are those set before
        /// this instance was created.
        /// </summary>
        public RoleNameConverter() : base(_validKeyValuePairs) { }

        public static void SetValidKeyValuePairs(Dictionary<string, string> validKeyValuePairs)
        {
            _validKeyValuePairs = validKeyValuePairs;
        }
    }

    public class ServiceDesignationConverter : KeyValuePairConverter<ServiceDesignation, string, string>
    {
        private static Dictionary<string, string>? _validKeyValuePairs;

        /// <summary>
        /// Same pattern as RoleNameConverter, with its own separate static dictionary.
        /// </summary>
        public ServiceDesignationConverter() : base(_validKeyValuePairs) { }

        public static void SetValidKeyValuePairs(Dictionary<string, string> validKeyValuePairs)
        {
            _validKeyValuePairs = validKeyValuePairs;
        }
    }

    public class LawOfficeTypeConverter : KeyValuePairConverter<LawOfficeType, string, string>
    {
        private static Dictionary<string, string>? _validKeyValuePairs;

        /// <summary>
        /// Same pattern, with a separate static dictionary for law office types.
        /// </summary>
        public LawOfficeTypeConverter() : base(_validKeyValuePairs) { }

        public static void SetValidKeyValuePairs(Dictionary<string, string> validKeyValuePairs)
        {
            _validKeyValuePairs = validKeyValuePairs;
        }
    }

    public class LegalFormConverter : KeyValuePairConverter<LegalForm, string, string>
    {
        private static Dictionary<string, string>? _validKeyValuePairs;

        /// <summary>
        /// Same pattern, with a separate static dictionary for legal forms.
        /// </summary>
        public LegalFormConverter() : base(_validKeyValuePairs) { }

        public static void SetValidKeyValuePairs(Dictionary<string, string> validKeyValuePairs)
        {
            _validKeyValuePairs = validKeyValuePairs;
        }
    }

    public class GenderConverter : KeyValuePairConverter<Gender, string, string>
    {
        private static Dictionary<string, string>? _validKeyValuePairs;

        /// <summary>
        /// Same pattern, with a separate static dictionary for genders.
        /// </summary>
        public GenderConverter() : base(_validKeyValuePairs) { }

        public static void SetValidKeyValuePairs(Dictionary<string, string> validKeyValuePairs)
        {
            _validKeyValuePairs = validKeyValuePairs;
        }
    }
}
