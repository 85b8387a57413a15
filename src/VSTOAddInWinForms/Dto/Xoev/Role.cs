/*
 * Pairs a role name, read and written through a custom converter, with a role designation
 * selection, and shows the role name's value as its text.
 */
using System.Text.Json.Serialization;
using VSTOAddInWinForms.Dto.Xoev.CodeLists;

namespace VSTOAddInWinForms.Dto.Xoev
{
    public class Role
    {
        [JsonPropertyName("rollenbezeichnung")]
        [JsonConverter(typeof(RoleNameConverter))]
        public RoleName RoleName { get; set; }

        [JsonPropertyName("auswahl_bezeichnung")]
        public RoleDesignationSelection RoleDesignationSelection { get; set; }

        public override string ToString()
        {
            // Gives an empty string rather than null when no role name is set or its value is
            // null.
            return RoleName?.Value ?? "";
        }

        public void Deconstruct(out RoleName roleName, out RoleDesignationSelection roleDesignationSelection)
        {
            roleName = RoleName;
            roleDesignationSelection = RoleDesignationSelection;
        }
    }
}
