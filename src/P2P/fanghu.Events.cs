/*
 * Drives the main window, where five grids sit behind five round tab labels and one shared toolbar
 * acts on the grid that shownTab names. The two kinds of grid are told apart by a checkbox first
 * column: list grids hold an entry and a removal cell, while check grids hold a tick, a 1-based
 * number, the entry and a date. Load fills each grid from the registry under the grid's field name
 * and reads the two option flags. Adding, deleting and clicking cells change the grids only in
 * memory until Save writes every grid back; the option boxes are the exception and are written on
 * each click.
 */
using SELDABEX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace P2P;
public partial class fanghu
{
    /// <summary>
    /// Index into Grids and GridNames of the grid the toolbar acts on. Only ShowTab sets it, and
    /// Load starts it at 0.
    /// </summary>
    private int shownTab;

    /// <summary>
    /// The grids in tab order; a grid's rows are saved under its field name.
    /// </summary>
    private readonly DataGridView[] Grids;

    public fanghu()
    {
        this.InitializeComponent();
        // This must come after InitializeComponent, because the grid fields are null until the
        // designer code creates them. Its order must match GridNames and the tab labels in
        // ShowTab.
        Grids = new[] { listGrid1, listGrid2, checkGrid1, checkGrid2, checkGrid3 };
    }

    /// <summary>
    /// Registry value names, one for each grid at the same index as in Grids.
    /// </summary>
    private static readonly string[] GridNames = { nameof(listGrid1), nameof(listGrid2), nameof(checkGrid1), nameof(checkGrid2), nameof(checkGrid3) };

    /// <summary>
    /// The kind of grid is read from its designer columns, so every grid needs at least one column.
    /// </summary>
    private static bool IsCheckGrid(DataGridView grid) => grid.Columns[0] is DataGridViewCheckBoxColumn;

    private void fanghu_Load(object d, EventArgs e)
    {
        for (int i = 0; i < Grids.Length; i++)
        {
            DataGridView grid = Grids[i];
            grid.Dock = DockStyle.Fill;
            string[] strArr = clsRDHReg.GetList(GridNames[i]);
            // A check grid keeps each entry followed by its date.
            int step = IsCheckGrid(grid) ? 2 : 1;
            // Pairs are read only while a whole pair remains. For example, 3 stored strings in a
            // check grid give one row from indexes 0 and 1, and the odd third string is dropped.
            // With step 1, strArr[j + step - 1] is the entry itself, which list rows ignore.
            for (int j = 0; j + step <= strArr.Length; j += step)
            {
                AddRow(grid, strArr[j], strArr[j + step - 1]);
            }
        }
        optionCheckBox1.Checked = clsRDHReg.GetFlag(nameof(optionCheckBox1));
        optionCheckBox2.Checked = clsRDHReg.GetFlag(nameof(optionCheckBox2));
        ShowTab(0);
    }

    private void AddRow(DataGridView grid, string entry, string date)
    {
        if (IsCheckGrid(grid))
        {
            // The number is the row count before the add, plus one, which continues the 1-based
            // numbering that Delete rebuilds.
            grid.Rows.Add(false, grid.Rows.Count + 1, entry, date);
        }
        else
        {
            // The second cell repeats the header text of column 1, so every list row shows the
            // same text in the cell that RemoveClickedRow reacts to.
            grid.Rows.Add(entry, grid.Columns[1].HeaderText);
        }
    }

    private void tabLabel1_Click(object d, EventArgs e) => ShowTab(0);
    private void tabLabel2_Click(object d, EventArgs e) => ShowTab(1);
    private void tabLabel3_Click(object d, EventArgs e) => ShowTab(2);
    private void tabLabel4_Click(object d, EventArgs e) => ShowTab(3);
    private void tabLabel5_Click(object d, EventArgs e) => ShowTab(4);

    /// <summary>
    /// 显示第n个标签的列表
    /// </summary>
    private void ShowTab(int n)
    {
        shownTab = n;
        // The labels must be in the same order as Grids, because one index both colors a tab and
        // shows its grid, and the other four grids are hidden.
        RoundLabel[] tabs = { tabLabel1, tabLabel2, tabLabel3, tabLabel4, tabLabel5 };
        for (int i = 0; i < tabs.Length; i++)
        {
            bool shown = i == n;
            tabs[i].BackColor = tabs[i].BorderColor = shown ? Color.FromArgb(93, 189, 118) : Color.FromArgb(223, 242, 228);
            tabs[i].ForeColor = shown ? Color.White : SystemColors.ControlText;
            Grids[i].Visible = shown;
        }
    }

    private void tabPanel_Paint(object d, PaintEventArgs e)
    {
        using Pen pen = new Pen(Color.FromArgb(44, 173, 78));
        // The line sits at Height - 1 because that is the last pixel row inside the panel; a line
        // at Height would not be drawn.
        e.Graphics.DrawLine(pen, 0, tabPanel.Height - 1, tabPanel.Width, tabPanel.Height - 1);
    }

    private void mainPanel_Paint(object d, PaintEventArgs e)
    {
        using Pen pen = new Pen(Color.FromArgb(44, 173, 78));
        e.Graphics.DrawRectangle(pen, 0, 0, mainPanel.Width - 1, mainPanel.Height - 1);
    }

    private void valueTextBox_TextChanged(object d, EventArgs e)
    {
        // The hint shows only while the box is empty, including when code sets the text.
        hintLabel.Visible = valueTextBox.Text.Length == 0;
    }

    private void valueTextBox_Leave(object d, EventArgs e)
    {
        valueTextBox.Text = valueTextBox.Text.Trim();
    }

    /// <summary>
    /// 添加
    /// </summary>
    private void toolbarButton1_Click(object d, EventArgs e)
    {
        DataGridView grid = Grids[shownTab];
        string text = valueTextBox.Text.Trim();
        // The entry is in column 2 of a check grid and in column 0 of a list grid.
        int col = IsCheckGrid(grid) ? 2 : 0;
        // The match ignores case, so "ABC" is refused once "abc" is listed; a null cell never
        // matches non-empty text.
        bool held = grid.Rows.Cast<DataGridViewRow>().Any(r => string.Equals((string)r.Cells[col].Value, text, StringComparison.OrdinalIgnoreCase));
        // Empty input is reported before a duplicate, because this check comes first.
        if (text == "")
        {
            MsgBox.ShowOk("提示信息", "请输入内容", this);
        }
        else if (held)
        {
            MsgBox.ShowOk("提示信息", "已存在！", this);
        }
        else
        {
            // The date is today's local date in yyyy-MM-dd form; list grids ignore it.
            AddRow(grid, text, DateTime.Now.ToString("yyyy-MM-dd"));
        }
    }

    /// <summary>
    /// 删除：勾选的行，或列表的当前行
    /// </summary>
    private void toolbarButton2_Click(object d, EventArgs e)
    {
        DataGridView grid = Grids[shownTab];
        bool ticks = IsCheckGrid(grid);
        // Check grids delete every ticked row, where a null value counts as unticked, and list
        // grids delete only the current row. The rows are collected into a list first so that
        // removing them does not disturb the enumeration.
        List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().Where(r => ticks ? Equals(r.Cells[0].Value, true) : r == grid.CurrentRow).ToList();
        if (rows.Count < 1)
        {
            MsgBox.ShowOk("提示信息", "请选择要删除的项", this);
            return;
        }
        foreach (DataGridViewRow r in rows)
        {
            grid.Rows.Remove(r);
        }
        // Only check grids are renumbered. For example, deleting rows 1 and 2 of three rows leaves
        // the former row 3 numbered 1.
        for (int i = 0; ticks && i < grid.Rows.Count; i++)
        {
            grid.Rows[i].Cells[1].Value = i + 1;
        }
    }

    /// <summary>
    /// 保存
    /// </summary>
    private void toolbarButton3_Click(object d, EventArgs e)
    {
        for (int i = 0; i < Grids.Length; i++)
        {
            DataGridView grid = Grids[i];
            bool ticks = IsCheckGrid(grid);
            // A check grid is flattened to entry, date, entry, date, which is the layout Load
            // reads back with step 2. A list grid saves its entries only. Every grid is saved, not
            // just the one shown.
            string[] array = grid.Rows.Cast<DataGridViewRow>()
                .SelectMany(r => ticks ? new[] { (string)r.Cells[2].Value, (string)r.Cells[3].Value } : new[] { (string)r.Cells[0].Value })
                .ToArray();
            clsRDHReg.SetList(GridNames[i], array);
        }
    }

    private void toolbarCheckBox_Click(object d, EventArgs e)
    {
        DataGridView grid = Grids[shownTab];
        // On a list grid the loop body never runs, so this box has no effect there.
        for (int i = 0; IsCheckGrid(grid) && i < grid.Rows.Count; i++)
        {
            grid.Rows[i].Cells[0].Value = toolbarCheckBox.Checked;
        }
    }

    private void listGrid1_CellContentClick(object d, DataGridViewCellEventArgs e) => RemoveClickedRow(listGrid1, e);
    private void listGrid2_CellContentClick(object d, DataGridViewCellEventArgs e) => RemoveClickedRow(listGrid2, e);

    private void RemoveClickedRow(DataGridView grid, DataGridViewCellEventArgs e)
    {
        // Only column 1 removes a row; a click on the header arrives with RowIndex -1 and is
        // ignored.
        if (e.RowIndex >= 0 && e.ColumnIndex == 1)
        {
            grid.Rows.RemoveAt(e.RowIndex);
        }
    }

    private void checkGrid1_CellContentClick(object d, DataGridViewCellEventArgs e) => FlipTick(checkGrid1, e);
    private void checkGrid2_CellContentClick(object d, DataGridViewCellEventArgs e) => FlipTick(checkGrid2, e);
    private void checkGrid3_CellContentClick(object d, DataGridViewCellEventArgs e) => FlipTick(checkGrid3, e);

    /// <summary>
    /// The select columns are read-only, so the grid does not tick them itself.
    /// </summary>
    private void FlipTick(DataGridView grid, DataGridViewCellEventArgs e)
    {
        // The new value is the opposite of whether the cell equals true, so a null cell becomes
        // ticked.
        if (e.RowIndex >= 0 && e.ColumnIndex == 0)
        {
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[0];
            cell.Value = !Equals(cell.Value, true);
        }
    }

    private void optionCheckBox1_Click(object d, EventArgs e)
    {
        // The flag is written at once, unlike the grids, which wait for Save.
        clsRDHReg.SetFlag(nameof(optionCheckBox1), optionCheckBox1.Checked);
    }

    private void optionCheckBox2_Click(object d, EventArgs e)
    {
        clsRDHReg.SetFlag(nameof(optionCheckBox2), optionCheckBox2.Checked);
    }

    private void optionButton_Click(object d, EventArgs e)
    {
        using Form1 form = new Form1();
        // The dialog is shown modally with this form as its owner, and it is disposed when
        // ShowDialog returns.
        form.ShowDialog(this);
    }
}
