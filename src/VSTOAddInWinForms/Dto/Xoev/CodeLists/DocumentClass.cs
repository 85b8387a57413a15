/*
 * Document class code-list entry: a string key/value pair with no members of its own.
 */
using VSTOAddInWinForms.Helper.JsonConverters;

namespace VSTOAddInWinForms.Dto.Xoev.CodeLists
{
    public class DocumentClass : GenericKeyValuePair<string, string>
    {
    }
}
