// Replacement of the SELDABEX skin library's round label, written from its callers: a label drawn
// as a rounded rectangle with a border.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SELDABEX;

public class RoundLabel : Label
{
    public RoundLabel(IContainer container)
    {
        container.Add(this);
    }

    public Color BorderColor { get; set; }

    public int Radian { get; set; }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        e.Graphics.Clear(Parent?.BackColor ?? BackColor);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
        int dm = Math.Max(1, Radian * 2);
        using GraphicsPath path = new GraphicsPath();
        path.AddArc(r.Left, r.Top, dm, dm, 180, 90);
        path.AddArc(r.Right - dm, r.Top, dm, dm, 270, 90);
        path.AddArc(r.Right - dm, r.Bottom - dm, dm, dm, 0, 90);
        path.AddArc(r.Left, r.Bottom - dm, dm, dm, 90, 90);
        path.CloseFigure();
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        using (Brush brush = new SolidBrush(BackColor))
        {
            e.Graphics.FillPath(brush, path);
        }
        using (Pen pen = new Pen(BorderColor))
        {
            e.Graphics.DrawPath(pen, path);
        }
        int a = (int)TextAlign;
        TextFormatFlags flags = (a & 0x111) != 0 ? TextFormatFlags.Left : (a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Right;
        flags |= (a & 0x7) != 0 ? TextFormatFlags.Top : (a & 0x70) != 0 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Bottom;
        TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, flags);
    }
}
