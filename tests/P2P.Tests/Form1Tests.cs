/*
 * Checks the RDP allow-list dialog Form1 through its controls, with the same UiTest helpers. The
 * constructor seeds the registry list with FE80::1 before it builds the form, so each test starts
 * with one saved entry. Tests that need the allow-only flag on set it themselves before Show.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace P2P.Tests;

public class Form1Tests : UiTest
{
    private readonly Form1 form;

    public Form1Tests()
    {
        // The list is seeded before the form is built, because the form loads it when shown.
        clsRDHReg.RdpAllowList = new[] { "FE80::1" };
        form = new Form1();
    }

    private ListBox List => Field<ListBox>(form, "lstAllowIp");
    private CheckBox AllowOnly => Field<CheckBox>(form, "chkAllowOnly");
    private string[] Items => List.Items.Cast<string>().ToArray();

    private void AddIp(string text)
    {
        Field<TextBox>(form, "txtIp").Text = text;
        Field<Button>(form, "btnAddIp").PerformClick();
    }

    [Fact]
    public void LoadShowsLocalIpSavedListAndMode()
    {
        clsRDHReg.RdpAllowEnable = true;
        form.Show();
        // The address box starts with the local address in upper case.
        Assert.Equal(StringHelper.Network.GetLocalIp().ToUpper(), Field<TextBox>(form, "txtIp").Text);
        Assert.Equal(new[] { "FE80::1" }, Items);
        Assert.True(AllowOnly.Checked);
        Assert.False(form.ShowMax);
    }

    [Fact]
    public void AddListsTheTrimmedAddressAndTurnsAllowOnlyOn()
    {
        form.Show();
        AddIp(" 10.0.0.7 ");
        Assert.Equal(new[] { "FE80::1", "10.0.0.7" }, Items);
        Assert.True(AllowOnly.Checked);
    }

    [Fact]
    public void AddRefusesTheMarkerAndAListedAddressInAnyCaseOrSpacing()
    {
        form.Show();
        // The marker that GetLocalIp gives when no address qualifies is refused with its own
        // message, and a listed address is refused whatever its case or padding.
        Assert.Equal(new[] { "不存在的IP地址" }, Answer(DialogResult.OK, () => AddIp(ResourceStrings.Get(368))));
        Assert.Equal(new[] { "IP已存在！" }, Answer(DialogResult.OK, () => AddIp(" fe80::1 ")));
        Assert.Equal(new[] { "FE80::1" }, Items);
        Assert.False(AllowOnly.Checked);
    }

    [Fact]
    public void DeleteKeyRemovesTheSelectedEntries()
    {
        form.Show();
        AddIp("10.0.0.7");
        List.SelectedIndex = 0;
        Raise(List, "OnKeyDown", new KeyEventArgs(Keys.Delete));
        Assert.Equal(new[] { "10.0.0.7" }, Items);
    }

    [Fact]
    public void DeleteRefusesNoSelectionAndAnEmptyList()
    {
        form.Show();
        Assert.Single(Answer(DialogResult.OK, () => Field<ToolStripMenuItem>(form, "menuDelete").PerformClick()));
        Assert.Equal(new[] { "FE80::1" }, Items);
        List.Items.Clear();
        // An empty list gives a different message from a list with nothing selected.
        Assert.Equal(new[] { "规则清空" }, Answer(DialogResult.OK, () => Raise(Field<Control>(form, "lblDeleteSelected"), "OnClick", System.EventArgs.Empty)));
    }

    [Fact]
    public void AllowOnlyIsRefusedWithAnEmptyList()
    {
        form.Show();
        List.Items.Clear();
        // Ticking allow-only with no entries brings a message, and the box is left unticked.
        Assert.Single(Answer(DialogResult.OK, () => AllowOnly.Checked = true));
        Assert.False(AllowOnly.Checked);
    }

    [Fact]
    public void ApplyOnYesSavesUpperCasedEntriesWithTheModeAndCloses()
    {
        form.Show();
        AddIp("fe80::2");
        // The blank item is dropped on saving and fe80::2 is stored in upper case; adding an entry
        // had already turned allow-only on.
        List.Items.Add("  ");
        Assert.Single(Answer(DialogResult.Yes, () => Field<Button>(form, "btnApply").PerformClick()));
        Assert.Equal(new[] { "FE80::1", "FE80::2" }, clsRDHReg.RdpAllowList);
        Assert.True(clsRDHReg.RdpAllowEnable);
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void ApplyOfAllowOnlyWithNoUsableEntriesSavesOpenAccessOnlyOnYes()
    {
        form.Show();
        List.SelectedIndex = 0;
        Raise(List, "OnKeyDown", new KeyEventArgs(Keys.Delete));
        // Once the only entry is deleted, adding a blank leaves allow-only ticked with no usable
        // entry.
        AddIp(" ");
        Button apply = Field<Button>(form, "btnApply");
        // Answering No keeps allow-only ticked and leaves the saved list unchanged; Answering Yes
        // clears it and saves an empty list with the flag off.
        Assert.Single(Answer(DialogResult.No, apply.PerformClick));
        Assert.True(AllowOnly.Checked);
        Assert.Equal(new[] { "FE80::1" }, clsRDHReg.RdpAllowList);
        Answer(DialogResult.Yes, apply.PerformClick);
        Assert.False(AllowOnly.Checked);
        Assert.Empty(clsRDHReg.RdpAllowList);
        Assert.False(clsRDHReg.RdpAllowEnable);
    }

    [Fact]
    public void CloseSavesNothing()
    {
        form.Show();
        AddIp("10.0.0.7");
        // Closing disposes the form without writing the added address or the flag.
        Field<Button>(form, "btnClose").PerformClick();
        Assert.True(form.IsDisposed);
        Assert.Equal(new[] { "FE80::1" }, clsRDHReg.RdpAllowList);
        Assert.False(clsRDHReg.RdpAllowEnable);
    }
}
