/*
 * Holds either a service designation or a free-text other designation for a role, and shows the
 * first non-empty one as its text.
 */
using System.Text.Json.Serialization;
using VSTOAddInWinForms.Dto.Xoev.CodeLists;
using VSTOAddInWinForms.Extensions;

namespace VSTOAddInWinForms.Dto.Xoev
{
    /// <summary>
    /// Because the type has its own converter, the property-level attributes below take effect only
    /// if that converter uses them.
    /// </summary>
    [JsonConverter(typeof(RoleDesignationSelectionConverter))]
    public class RoleDesignationSelection
    {
        [JsonPropertyName("dienstbezeichnung")]
        [JsonConverter(typeof(ServiceDesignationConverter))]
        public ServiceDesignation ServiceDesignation { get; set; }

        [JsonPropertyName("sonstigeBezeichnung")]
        public string OtherRoleDesignation { get; set; }

        /// <summary>
        /// The service designation wins when its value is non-empty, then the other designation,
        /// else an empty string. Example: a service designation with value "" and other designation
        /// "X" gives "X".
        /// </summary>
        public override string ToString()
        {
            if (ServiceDesignation != null && ServiceDesignation.Value.IsNotNullOrEmpty())
            {
                return ServiceDesignation.Value;
            }
            if (OtherRoleDesignation.IsNotNullOrEmpty())
            {
                return OtherRoleDesignation;
            }

            return string.Empty;
        }

        public void Deconstruct(out ServiceDesignation serviceDesignation, out string otherRoleDesignation)
        {
            serviceDesignation = ServiceDesignation;
            otherRoleDesignation = OtherRoleDesignation;
        }
    }
}
