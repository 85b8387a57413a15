/*
 * Paints a CheckBox as a pill-shaped switch: the track shape comes from GetFigurePath, and a round
 * knob is drawn on the left or right according to Checked. When IsError is set, the on color
 * becomes the error color.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VSTOAddInWinForms.Controls;

public class ToggleButton : CheckBox
{
    private Color onBackColor = Color.LawnGreen;
    private Color onToggleColor = Color.WhiteSmoke;
    private Color onBackColorError = Color.PaleVioletRed;
    private Color offBackColor = Color.Gray;
    private Color offToggleColor = Color.WhiteSmoke;
    private Color parentColor;

    // Custom property for error state
    private bool isError;

    public bool IsError
    {
        get => isError; // Getter returns the current error state
        set
        {
            // Unchanged values return early, so repeated assignments cause no extra repaint.
            if (isError == value) return;

            isError = value; // Setter updates the error state
            Refresh(); // Redraw the control
        }
    }

    public Color ActiveColor => !IsError ? onBackColor : onBackColorError;

    // Computed property that ensures the checkbox is checked AND has no error
    public bool IsFullyActive => Checked && !IsError;

    public ToggleButton()
    {
        MinimumSize = new Size(40, 30);
        Size = new Size(40, 30);
        // With Opaque set, the system does not paint the background, so OnPaint clears to the
        // parent's color itself.
        SetStyle(ControlStyles.Opaque, true);
    }

    private GraphicsPath GetFigurePath()
    {
        var arcSize = Height - 1;
        var leftArc = new Rectangle(0, 0, arcSize, arcSize);
        // At 40x30 the arc size is 29 and the right arc starts at x=9, so the two half-circles
        // joined by CloseFigure form the track.
        var rightArc = new Rectangle(Width - arcSize - 2, 0, arcSize, arcSize);

        var path = new GraphicsPath();
        path.StartFigure();
        path.AddArc(leftArc, 90, 180);
        path.AddArc(rightArc, 270, 180);
        path.CloseFigure();

        return path;
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        // This runs while the field still holds its default value, whose Name is "0". It climbs
        // past transparent ancestors and keeps the color it finds for later paints.
        if (parentColor.Name == "0")
        {
            Control parent = this;
            do
            {
                parent = parent.Parent;
                parentColor = parent.BackColor;
            } while (parentColor == Color.Transparent);
        }
        
        var toggleSize = Height - 5;
        var g = pevent.Graphics;

        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.Clear(parentColor);

        // Use the computed ActiveColor based on IsError when checked
        var (backColor, toggleColor, toggleX) = Checked
            ? (ActiveColor, onToggleColor, Width - Height + 1)
            : (offBackColor, offToggleColor, 2);

        using var backBrush = new SolidBrush(backColor);
        using var figurePath = GetFigurePath();
        using var toggleBrush = new SolidBrush(toggleColor);
        g.FillPath(backBrush, figurePath);
        g.FillEllipse(toggleBrush,
            new Rectangle(toggleX, 2, toggleSize, toggleSize));
    }
}
