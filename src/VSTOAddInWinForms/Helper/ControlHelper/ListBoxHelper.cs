using System;
using System.Windows.Forms;

namespace VSTOAddInWinForms.Helper.ControlHelper;

public static class ListBoxHelper

{
    /// <summary>
    /// Updates the horizontal scroll extent of a ListBox based on the width of its widest item text.
    /// </summary>
    public static void UpdateListBoxHorizontalExtent<T>(ListBox listBox, Func<T, string> getText)
    {
        var maxWidth = 0;

        foreach (var item in listBox.Items)
        {
            var itemWidth = TextRenderer.MeasureText(getText(
                    (T)item), // Use the passed delegate to extract the text based on the item type
                listBox.Font).Width;

            if (itemWidth > maxWidth)
            {
                maxWidth = itemWidth;
            }
        }

        // The extent only grows, so removing the widest item leaves the old scroll width.
        if (listBox.HorizontalExtent < maxWidth)
        {
            listBox.HorizontalExtent = maxWidth;
        }
    }
}
