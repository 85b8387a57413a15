/*
 * Subject area code-list entry: a string key/value pair that adds nothing of its own.
 */
using VSTOAddInWinForms.Helper.JsonConverters;

namespace VSTOAddInWinForms.Dto.Xoev.CodeLists
{
    public class SubjectArea : GenericKeyValuePair<string, string>
    {
    }
}
