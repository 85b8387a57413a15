/*
 * Legal form code-list entry, a string key/value pair converted by LegalFormConverter.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using VSTOAddInWinForms.Helper.JsonConverters;

namespace VSTOAddInWinForms.Dto.Xoev.CodeLists
{
    public class LegalForm : GenericKeyValuePair<string, string>
    {
    }
}
