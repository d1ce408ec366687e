/*
 * Exercises the fanghu window through its private fields and protected On methods, with the help
 * of UiTest: Field reads a field by name, and Raise invokes a protected method so that the form's
 * handlers run. Answer runs an action while message boxes are answered with the given result; the
 * tests use its result to check that exactly one box appeared. Each test drives the toolbar, tabs
 * and cells, then compares whole grids as arrays of cell values, or reads the registry through
 * clsRDHReg.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace P2P.Tests;

public class FanghuTests : UiTest
{
    /// <summary>
    /// xUnit builds a new class instance for each fact, so every test gets a new form.
    /// </summary>
    private readonly fanghu form = new fanghu();
    /// <summary>
    /// Uses the same format that the add button stamps on check-grid rows.
    /// </summary>
    private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

    private DataGridView Grid(string name) => Field<DataGridView>(form, name);
    private void Click(string name) => Raise(Field<Control>(form, name), "OnClick", EventArgs.Empty);
    private void CellClick(string grid, int col, int row) => Raise(Grid(grid), "OnCellContentClick", new DataGridViewCellEventArgs(col, row));
    /// <summary>
    /// Flattens a grid into rows of cell values so that whole grids can be compared with
    /// Assert.Equal.
    /// </summary>
    private static object[][] Rows(DataGridView g) => g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToArray();

    private void Add(string text)
    {
        Field<TextBox>(form, "valueTextBox").Text = text;
        Click("toolbarButton1");
    }

    [Fact]
    public void StartOpensFanghu()
    {
        Form shown = null;
        using Timer timer = new() { Interval = 50 };
        // Main blocks inside Application.Run, so after 50 ms the timer records the first open form
        // and closes it, which lets Invoke return.
        timer.Tick += (s, e) => (shown = Application.OpenForms.Cast<Form>().FirstOrDefault())?.Close();
        timer.Start();
        // EntryPoint is the static Main, so it takes no target and no arguments.
        typeof(fanghu).Assembly.EntryPoint.Invoke(null, null);
        Assert.IsType<fanghu>(shown);
    }

    [Fact]
    public void LoadFillsTheGridsAndOptionsAndShowsTabOne()
    {
        // The values are written before Show, because the grids and option boxes are filled while
        // the form is first shown.
        clsRDHReg.SetList("listGrid2", new[] { "a", "b" });
        clsRDHReg.SetList("checkGrid3", new[] { "x", "2024-01-02" });
        clsRDHReg.SetFlag("optionCheckBox2", true);
        form.Show();
        // Each list row takes its second cell from the column 1 header, which reads "10056" here.
        Assert.Equal(new[] { new object[] { "a", "10056" }, new object[] { "b", "10056" } }, Rows(Grid("listGrid2")));
        // The stored pair x and 2024-01-02 becomes one unticked check row numbered 1.
        Assert.Equal(new[] { new object[] { false, 1, "x", "2024-01-02" } }, Rows(Grid("checkGrid3")));
        Assert.True(Field<CheckBox>(form, "optionCheckBox2").Checked);
        Assert.False(Field<CheckBox>(form, "optionCheckBox1").Checked);
        Assert.True(Grid("listGrid1").Visible);
    }

    [Fact]
    public void TabShowsItsGridAloneAndTakesTheGreen()
    {
        form.Show();
        Click("tabLabel4");
        // After the fourth tab is clicked, only the fourth grid is visible.
        Assert.Equal(new[] { false, false, false, true, false },
            new[] { "listGrid1", "listGrid2", "checkGrid1", "checkGrid2", "checkGrid3" }.Select(n => Grid(n).Visible));
        Assert.Equal(DockStyle.Fill, Grid("checkGrid2").Dock);
        Assert.Equal(SystemColors.WindowText, Grid("checkGrid2").ColumnHeadersDefaultCellStyle.ForeColor);
        Assert.Equal(Color.FromArgb(93, 189, 118), Field<Label>(form, "tabLabel4").BackColor);
        Assert.Equal(Color.White, Field<Label>(form, "tabLabel4").ForeColor);
        Assert.Equal(Color.FromArgb(223, 242, 228), Field<Label>(form, "tabLabel1").BackColor);
        Assert.Equal(SystemColors.ControlText, Field<Label>(form, "tabLabel1").ForeColor);
    }

    [Fact]
    public void PanelsPaintTheirLineAndFrame()
    {
        form.Show();
        // A y of -1 picks the bottom pixel row for the tabPanel line and 0 picks the top row for
        // the mainPanel frame; (y + Height) % Height turns -1 into Height - 1 and leaves 0 as 0.
        foreach ((string panel, int y) in new[] { ("tabPanel", -1), ("mainPanel", 0) })
        {
            Panel p = Field<Panel>(form, panel);
            using Bitmap bmp = new Bitmap(p.Width, p.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Raising OnPaint with the bitmap's Graphics makes the Paint handler draw into the
                // bitmap.
                Raise(p, "OnPaint", new PaintEventArgs(g, p.ClientRectangle));
            }
            Assert.Equal(Color.FromArgb(44, 173, 78).ToArgb(), bmp.GetPixel(p.Width / 2, (y + p.Height) % p.Height).ToArgb());
        }
    }

    [Fact]
    public void EntryBoxHidesTheHintAndIsTrimmedOnLeave()
    {
        form.Show();
        TextBox box = Field<TextBox>(form, "valueTextBox");
        // Setting Text raises TextChanged, which hides the hint before any Leave event.
        box.Text = " a ";
        Assert.False(Field<Label>(form, "hintLabel").Visible);
        Raise(box, "OnLeave", EventArgs.Empty);
        Assert.Equal("a", box.Text);
        box.Text = "";
        Assert.True(Field<Label>(form, "hintLabel").Visible);
    }

    [Fact]
    public void AddPutsTheEntryInTheShownGrid()
    {
        form.Show();
        Add("a");
        Click("tabLabel3");
        // No Leave event is raised here, so it is the add itself that trims " b " to "b".
        Add(" b ");
        Assert.Equal(new[] { new object[] { "a", "10056" } }, Rows(Grid("listGrid1")));
        Assert.Equal(new[] { new object[] { false, 1, "b", Today } }, Rows(Grid("checkGrid1")));
    }

    [Fact]
    public void AddRefusesAnEmptyBoxAndAHeldEntry()
    {
        form.Show();
        Add("abc");
        // A blank box and a duplicate that differs only in case and padding each bring one
        // message, and the grid keeps its single row.
        Assert.Single(Answer(DialogResult.OK, () => Add(" ")));
        Assert.Single(Answer(DialogResult.OK, () => Add(" ABC ")));
        Assert.Single(Rows(Grid("listGrid1")));
    }

    [Fact]
    public void DeleteRemovesTickedRowsAndRenumbers()
    {
        form.Show();
        Click("tabLabel5");
        Add("a");
        Add("b");
        Add("c");
        // Clicking column 0 ticks rows a and b; after the delete, c is renumbered from 3 to 1.
        CellClick("checkGrid3", 0, 0);
        CellClick("checkGrid3", 0, 1);
        Click("toolbarButton2");
        Assert.Equal(new[] { new object[] { false, 1, "c", Today } }, Rows(Grid("checkGrid3")));
    }

    [Fact]
    public void DeleteRemovesTheCurrentRowOfAListGrid()
    {
        form.Show();
        Add("a");
        Add("b");
        // Making row 0 current is what selects it for a list-grid delete.
        Grid("listGrid1").CurrentCell = Grid("listGrid1").Rows[0].Cells[0];
        Click("toolbarButton2");
        Assert.Equal(new[] { new object[] { "b", "10056" } }, Rows(Grid("listGrid1")));
    }

    [Fact]
    public void DeleteRefusesWhenNothingIsTickedOrCurrent()
    {
        form.Show();
        // The first list grid is empty, so there is no current row and one message appears.
        Assert.Single(Answer(DialogResult.OK, () => Click("toolbarButton2")));
        Click("tabLabel3");
        Add("a");
        // In a check grid an unticked row is not deleted, even when it is current.
        Assert.Single(Answer(DialogResult.OK, () => Click("toolbarButton2")));
        Assert.Single(Rows(Grid("checkGrid1")));
    }

    [Fact]
    public void SaveWritesTheGridsThatLoadReadsBack()
    {
        form.Show();
        Add("a");
        Click("tabLabel4");
        Add("b");
        // Adding alone writes nothing to the registry; only Save does.
        Assert.Empty(clsRDHReg.GetList("listGrid1"));
        Click("toolbarButton3");
        Assert.Equal(new[] { "b", Today }, clsRDHReg.GetList("checkGrid2"));
        using fanghu again = new fanghu();
        again.Show();
        Assert.Equal(new[] { new object[] { "a", "10056" } }, Rows(Field<DataGridView>(again, "listGrid1")));
        Assert.Equal(new[] { new object[] { false, 1, "b", Today } }, Rows(Field<DataGridView>(again, "checkGrid2")));
    }

    [Fact]
    public void TickAllFollowsTheBox()
    {
        form.Show();
        Click("tabLabel3");
        Add("a");
        Add("b");
        // Raising OnClick toggles the box before the Click handler copies its state to every row.
        Click("toolbarCheckBox");
        Assert.All(Rows(Grid("checkGrid1")), r => Assert.Equal(true, r[0]));
        Click("toolbarCheckBox");
        Assert.All(Rows(Grid("checkGrid1")), r => Assert.Equal(false, r[0]));
    }

    [Fact]
    public void RowButtonRemovesItsRowAndOtherCellsDoNothing()
    {
        form.Show();
        Click("tabLabel2");
        Add("a");
        Add("b");
        // Column 0 holds the entry and does nothing; column 1 removes row 0.
        CellClick("listGrid2", 0, 0);
        CellClick("listGrid2", 1, 0);
        Assert.Equal(new[] { new object[] { "b", "10056" } }, Rows(Grid("listGrid2")));
    }

    [Fact]
    public void SelectCellFlipsItsTickAndOtherCellsDoNothing()
    {
        form.Show();
        Click("tabLabel3");
        Add("a");
        // Column 2 is the entry and leaves the tick alone.
        CellClick("checkGrid1", 2, 0);
        Assert.Equal(false, Grid("checkGrid1").Rows[0].Cells[0].Value);
        CellClick("checkGrid1", 0, 0);
        Assert.Equal(true, Grid("checkGrid1").Rows[0].Cells[0].Value);
        CellClick("checkGrid1", 0, 0);
        Assert.Equal(false, Grid("checkGrid1").Rows[0].Cells[0].Value);
    }

    [Fact]
    public void OptionBoxesAreStoredAtOnce()
    {
        form.Show();
        Click("optionCheckBox1");
        Assert.True(clsRDHReg.GetFlag("optionCheckBox1"));
        Click("optionCheckBox1");
        Assert.False(clsRDHReg.GetFlag("optionCheckBox1"));
    }

    [Fact]
    public void OptionButtonOpensTheRdpListOverFanghu()
    {
        form.Show();
        Form owner = null;
        using Timer timer = new() { Interval = 50 };
        // ShowDialog blocks, so the timer finds the open Form1, records its owner and closes it so
        // that the click can return.
        timer.Tick += (s, e) =>
        {
            Form1 dialog = Application.OpenForms.OfType<Form1>().FirstOrDefault();
            owner = dialog?.Owner;
            dialog?.Close();
        };
        timer.Start();
        Click("optionButton");
        Assert.Same(form, owner);
    }
}
