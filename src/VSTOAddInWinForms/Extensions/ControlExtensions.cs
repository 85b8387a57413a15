using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VSTOAddInWinForms.Extensions;

public static class ControlExtensions
{
    /// <summary>
    /// This extension method will force the control to always validate and set / unset the error flags in the error provider.
    /// For more information, see: https://learn.microsoft.com/en-us/dotnet/api/system.windows.forms.control.validating?view=netframework-4.8
    /// </summary>
    public static bool Validate<T>(this T control) where T : Control
    {
        // OnValidating is protected. Invoking it raises Validating without a focus change, so
        // handlers update the ErrorProvider.
        var validationMethod = control.GetType().GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance);

        if (validationMethod == null) return true;

        var parameters = new object[] { new CancelEventArgs() };
        // Handlers change this same CancelEventArgs, so Cancel is read from the array afterwards.
        validationMethod.Invoke(control, parameters);

        // Check if the default validation was canceled
        if (((CancelEventArgs)parameters[0]).Cancel)
        {
            // If canceled, focus back to this control to let the user correct the error
            // If you don't call this, the events later on will not get called
            control.Focus();
        }

        return !((CancelEventArgs)parameters[0]).Cancel;
    }

    public static bool ValidateChildren<T>(this T containerControl, bool recursive = true, Type[] ignoredControls = null)
        where T : Control
    {
        // By default Label and Button are skipped. Matching is by exact type, so subclasses are
        // still validated.
        ignoredControls ??= [typeof(Label), typeof(Button)];

        // Runs in tab order and stops at the first failure. That control gets focus, and later
        // controls are not validated.
        foreach (var control in containerControl.Controls.OfType<Control>().OrderBy(c => c.TabIndex))
        {
            // Skip ignored controls first
            if (ignoredControls.Contains(control.GetType())) continue;

            // Validate children recursively if needed
            if (recursive && control.HasChildren)
            {
                // Nested containers use the default ignore list and recursion, not the arguments
                // given here.
                if (!control.ValidateChildren()) // Validate child controls
                    return false;

                // A container itself is never validated, only its descendants.
                continue; // Skip further processing for container controls
            }

            // Validate the current control if it doesn't have children
            if (control.Validate()) continue;

            return false;
        }

        return true;
    }
}
