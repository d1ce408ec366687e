// Replacement of the SELDABEX skin library's window, written from its callers: a borderless form
// that draws its own title bar, with minimize, maximize and close glyphs, and can be dragged by it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SELDABEX;

public class FWin : Form
{
    private bool showTitle, showMin, showMax, showClose, showBorderLine, showMiddleLine;
    private Color showBorderColor = Color.Gray;
    private int showTitleHeight = 30;
    private Point dragStart;
    private bool dragging;

    public FWin()
    {
        FormBorderStyle = FormBorderStyle.None;
        BackColor = Color.FromArgb(93, 189, 118);
        DoubleBuffered = true;
        ResizeRedraw = true;
    }

    public bool ShowTitle { get => showTitle; set => Set(ref showTitle, value); }
    public bool ShowMin { get => showMin; set => Set(ref showMin, value); }
    public bool ShowMax { get => showMax; set => Set(ref showMax, value); }
    public bool ShowClose { get => showClose; set => Set(ref showClose, value); }
    public bool ShowBorderLine { get => showBorderLine; set => Set(ref showBorderLine, value); }
    public bool ShowMiddleLine { get => showMiddleLine; set => Set(ref showMiddleLine, value); }
    public Color ShowBorderColor { get => showBorderColor; set => Set(ref showBorderColor, value); }
    public int ShowTitleHeight
    {
        get => showTitleHeight;
        set
        {
            Set(ref showTitleHeight, value);
            PerformLayout();
        }
    }

    /// <summary>
    /// Docked children lie below the title bar.
    /// </summary>
    public override Rectangle DisplayRectangle
    {
        get
        {
            Rectangle r = base.DisplayRectangle;
            return new Rectangle(r.X, r.Y + showTitleHeight, r.Width, r.Height - showTitleHeight);
        }
    }

    private void Set<T>(ref T field, T value)
    {
        field = value;
        Invalidate();
    }

    /// <summary>
    /// The glyphs shown, from the right: close, maximize/restore, minimize.
    /// </summary>
    private List<(Rectangle Bounds, char Kind)> Glyphs()
    {
        List<(Rectangle, char)> list = new();
        foreach ((bool show, char kind) in new[] { (showClose, 'x'), (showMax, 'm'), (showMin, 'n') })
        {
            if (show)
            {
                list.Add((new Rectangle(ClientSize.Width - (list.Count + 1) * showTitleHeight, 0, showTitleHeight, showTitleHeight), kind));
            }
        }
        return list;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Graphics g = e.Graphics;
        int h = showTitleHeight;
        if (showTitle)
        {
            TextRenderer.DrawText(g, Text, Font, new Rectangle(8, 0, ClientSize.Width - 8, h), Color.White, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
        using Pen white = new Pen(Color.White, 2);
        foreach ((Rectangle bounds, char kind) in Glyphs())
        {
            Rectangle q = Rectangle.Inflate(bounds, -h / 3, -h / 3);
            if (kind == 'x')
            {
                g.DrawLine(white, q.Left, q.Top, q.Right, q.Bottom);
                g.DrawLine(white, q.Left, q.Bottom, q.Right, q.Top);
            }
            else if (kind == 'm')
            {
                g.DrawRectangle(white, q);
            }
            else
            {
                g.DrawLine(white, q.Left, q.Bottom, q.Right, q.Bottom);
            }
        }
        using Pen border = new Pen(showBorderColor);
        if (showMiddleLine)
        {
            g.DrawLine(border, 0, h - 1, ClientSize.Width, h - 1);
        }
        if (showBorderLine)
        {
            g.DrawRectangle(border, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
        base.OnMouseClick(e);
        foreach ((Rectangle bounds, char kind) in Glyphs())
        {
            if (e.Button == MouseButtons.Left && bounds.Contains(e.Location))
            {
                if (kind == 'x')
                {
                    Close();
                }
                else if (kind == 'm')
                {
                    WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        dragging = e.Button == MouseButtons.Left && e.Y < showTitleHeight;
        dragStart = e.Location;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (dragging)
        {
            Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        dragging = false;
    }
}
