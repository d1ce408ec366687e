/*
 * Edits an IP allow list and an on/off flag for it, both read from and written back to clsRDHReg.
 * Form1_Load fills the list box and checkbox from the stored values, and the add, delete and
 * checkbox handlers change only the on-screen state. Nothing is stored until btnApply_Click gets a
 * Yes answer. It then writes the non-blank, upper-cased entries and the flag, and closes the form;
 * btnClose_Click closes without writing.
 */
using SELDABEX;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Management;
using System.Windows.Forms;
using System.Xml.Linq;

namespace P2P;
public partial class Form1 : FWin
{
    public Form1()
    {
        this.InitializeComponent();
    }
    private void Form1_Load(object d, EventArgs e)
    {
        // Turns off the maximize button that the designer enables.
        ShowMax = false;
        // Pre-fills the input with the local address so it can be added with one click.
        txtIp.Text = StringHelper.Network.GetLocalIp().ToUpper();

        lstAllowIp.Items.Clear();
        string[] strArr = clsRDHReg.RdpAllowList;
        for (int i = 0; i < strArr.Length; i++)
        {
            lstAllowIp.Items.Add(strArr[i]);
        }
        // Set after the items are loaded, so CheckedChanged sees the loaded list; if the stored
        // flag is true but the list is empty, that handler shows its message and unchecks the box.
        chkAllowOnly.Checked = clsRDHReg.RdpAllowEnable;
    }
    private void lstAllowIp_KeyDown(object d, KeyEventArgs e)
    {
        // Remove Selected IP
        if (e.KeyCode == Keys.Delete)
        {
            RemoveSelectedItems();
        }
    }
    /// <summary>
    /// 添加IP
    /// </summary>
    /// <param name="d"></param>
    /// <param name="e"></param>
    private void btnAddIp_Click(object d, EventArgs e)
    {
        // Add IP
        string text = txtIp.Text.Trim();
        // Input containing the ResourceStrings 368 text is rejected with a message instead of
        // being added.
        if (!text.Contains(ResourceStrings.Get(368)))
        {
            // The duplicate check ignores case, which matches the upper-cased form used when
            // saving.
            if (lstAllowIp.Items.Cast<string>().Any(s => string.Equals(s, text, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show("IP已存在！");
            }
            else
            {
                if (lstAllowIp.Items.Count > 0)
                {
                    if (lstAllowIp.Items[0] == "")
                    {
                        lstAllowIp.Items.Remove(lstAllowIp.Items[0]);
                    }
                }
                lstAllowIp.Items.Add(text);
                if (lstAllowIp.Items.Count > 0)
                {
                    // Checking the box fires chkAllowOnly_CheckedChanged, and because the list now
                    // has at least one item the handler leaves it checked.
                    chkAllowOnly.Checked = true;
                }
            }
        }
        else
        {
            MessageBox.Show("不存在的IP地址");
        }
    }

    private void btnClose_Click(object d, System.EventArgs e)
    {
        // Close
        this.Close();
    }

    /// <summary>
    /// 保存访问列表
    /// </summary>
    /// <param name="d"></param>
    /// <param name="e"></param>
    private void btnApply_Click(object d, System.EventArgs e)
    {
        List<string> entries = new();
        foreach (string s in lstAllowIp.Items)
        {
            // Blank or whitespace-only items are dropped, so a list holding only "  " is saved as
            // empty.
            if (s.Trim() != "")
            {
                entries.Add(s.ToUpper());
            }
        }
        string message = "已成功将所选的IP添加至防火墙允许规则中！";
        if (chkAllowOnly.Checked == false)
        {
            message = ResourceStrings.Get(20864);
        }
        // True when the box is checked but no non-blank entry remains, for example when the list
        // holds only a blank item; the warning text then replaces the normal message.
        bool noEntries = chkAllowOnly.Checked && entries.Count < 1;
        if (noEntries)
        {
            message = "按照添加规则，将允许除此规则外的任何主机访问，并将执行以下操作：\n\n" +
                "1、将“ 访问列表 ”中带IPv4和IPv6的IP添加至防火墙的出站(Outbound)、入站(Inbound)规则中，实现自由访问\n" +
                "2、取消 RDP远程桌面的 专用列表所有的IP，使任何人均可访问\n\n" +
                "需要特别注意，请勿公开您的本机IP，以防被黑客攻击。";
        }
        if (MessageBox.Show(this, message, "提示信息", MessageBoxButtons.YesNo) == DialogResult.No)
        {
            return;
        }
        if (noEntries)
        {
            // An empty list with the flag on is saved as flag off; the change handler does nothing
            // here because Checked is now false.
            chkAllowOnly.Checked = false;
        }
        clsRDHReg.RdpAllowList = entries.ToArray();
        clsRDHReg.RdpAllowEnable = chkAllowOnly.Checked;
        this.Close();
    }

    private void MeasureAllowListRead(object d, EventArgs e)
    {
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();
        for (int j = 0; j < 100; j++)
        {
            string[] arr = clsRDHReg.RdpAllowList;
        }
        long elapsedMilliseconds = stopwatch.ElapsedMilliseconds;
    }

    private void chkAllowOnly_CheckedChanged(object d, EventArgs e)
    {
        // Blocks turning the flag on while the list is empty. The reset re-enters this handler,
        // which stops because Checked is false.
        if (chkAllowOnly.Checked && lstAllowIp.Items.Count < 1)
        {
            MsgBox.ShowOk("提示信息", "如果不选择提供规则，所有连接到RDP (3389)都将被阻止。", this);
            chkAllowOnly.Checked = false;
        }
    }

    private void lblDeleteSelected_Click(object d, EventArgs e)
    {
        // Delete
        RemoveSelectedItems();
    }

    private void RemoveSelectedItems()
    {
        if (lstAllowIp.Items.Count < 1)
        {
            MsgBox.ShowOk("提示信息", "规则清空", this);
            return;
        }
        if (lstAllowIp.SelectedItems.Count < 1)
        {
            MsgBox.ShowOk("提示信息", ResourceStrings.Get(20318), this);
            return;
        }
        // Walks SelectedItems from the end because each Remove also drops that item from
        // SelectedItems. With 3 selected, indexes 2, 1 and 0 are each still valid when used.
        int num = lstAllowIp.SelectedItems.Count - 1;
        while (true)
        {
            if (num > -1)
            {
                lstAllowIp.Items.Remove(lstAllowIp.SelectedItems[num]);
                num--;
            }
            else
            {
                break;
            }
        }
    }

    private void menuDelete_Click(object d, EventArgs e)
    {
        // Del
        RemoveSelectedItems();
    }

    private void lnkOpen_Click(object d, EventArgs e)
    {
        // The target passed to Process.Start is read from ResourceStrings at click time.
        Process.Start(ResourceStrings.Get(20344));
    }
}
