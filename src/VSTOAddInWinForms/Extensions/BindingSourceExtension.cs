/*
 * Groups items by the named property's value via reflection; an unknown name puts all items under
 * null.
 */
using System.Linq;
using System.Windows.Forms;

namespace VSTOAddInWinForms.Extensions;

public static class BindingSourceExtension
{
  public static bool HasDuplicatesByProperty<T>(this BindingSource bindingSource, string propertyName) => bindingSource.Cast<T>().GroupBy(entry => typeof(T).GetProperty(propertyName)?.GetValue(entry)).Any(group => group.Count() > 1);
}
