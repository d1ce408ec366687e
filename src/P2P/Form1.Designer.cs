using SELDABEX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace P2P;
partial class Form1
{
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
        this.btnAddIp = new System.Windows.Forms.Button();
        this.lstAllowIp = new System.Windows.Forms.ListBox();
        this.txtIp = new System.Windows.Forms.TextBox();
        this.btnApply = new System.Windows.Forms.Button();
        this.btnClose = new System.Windows.Forms.Button();
        this.lblRdpList = new System.Windows.Forms.Label();
        this.chkAllowOnly = new System.Windows.Forms.CheckBox();
        this.lblDeleteSelected = new SELDABEX.RoundLabel(this.components);
        this.btnHiddenAdd = new System.Windows.Forms.Button();
        this.menuList = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
        this.lnkOpen = new System.Windows.Forms.Label();
        this.lblAccessList = new System.Windows.Forms.Label();
        this.menuList.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnAddIp
        // 
        this.btnAddIp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnAddIp.Location = new System.Drawing.Point(245, 368);
        this.btnAddIp.Margin = new System.Windows.Forms.Padding(4);
        this.btnAddIp.Name = "btnAddIp";
        this.btnAddIp.Size = new System.Drawing.Size(68, 26);
        this.btnAddIp.TabIndex = 0;
        this.btnAddIp.Text = "查询";
        this.btnAddIp.UseVisualStyleBackColor = true;
        this.btnAddIp.Click += new System.EventHandler(this.btnAddIp_Click);
        // 
        // lstAllowIp
        // 
        this.lstAllowIp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.lstAllowIp.ContextMenuStrip = this.menuList;
        this.lstAllowIp.FormattingEnabled = true;
        this.lstAllowIp.ItemHeight = 16;
        this.lstAllowIp.Location = new System.Drawing.Point(9, 70);
        this.lstAllowIp.Margin = new System.Windows.Forms.Padding(4);
        this.lstAllowIp.Name = "lstAllowIp";
        this.lstAllowIp.Size = new System.Drawing.Size(307, 260);
        this.lstAllowIp.TabIndex = 1;
        this.lstAllowIp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstAllowIp_KeyDown);
        // 
        // txtIp
        // 
        this.txtIp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.txtIp.Location = new System.Drawing.Point(6, 368);
        this.txtIp.Margin = new System.Windows.Forms.Padding(4);
        this.txtIp.Name = "txtIp";
        this.txtIp.Size = new System.Drawing.Size(232, 26);
        this.txtIp.TabIndex = 2;
        // 
        // btnApply
        // 
        this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnApply.Location = new System.Drawing.Point(250, 405);
        this.btnApply.Margin = new System.Windows.Forms.Padding(4);
        this.btnApply.Name = "btnApply";
        this.btnApply.Size = new System.Drawing.Size(68, 26);
        this.btnApply.TabIndex = 0;
        this.btnApply.Text = "添加";
        this.btnApply.UseVisualStyleBackColor = true;
        this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnClose.Location = new System.Drawing.Point(174, 405);
        this.btnClose.Margin = new System.Windows.Forms.Padding(4);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(68, 26);
        this.btnClose.TabIndex = 0;
        this.btnClose.Text = "保存";
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // lblRdpList
        // 
        this.lblRdpList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.lblRdpList.AutoSize = true;
        this.lblRdpList.ForeColor = System.Drawing.Color.Black;
        this.lblRdpList.Location = new System.Drawing.Point(7, 344);
        this.lblRdpList.Name = "lblRdpList";
        this.lblRdpList.Size = new System.Drawing.Size(79, 16);
        this.lblRdpList.TabIndex = 3;
        this.lblRdpList.Text = "RDP专用列表：";
        // 
        // chkAllowOnly
        // 
        this.chkAllowOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.chkAllowOnly.AutoSize = true;
        this.chkAllowOnly.ForeColor = System.Drawing.Color.White;
        this.chkAllowOnly.Location = new System.Drawing.Point(125, 342);
        this.chkAllowOnly.Name = "chkAllowOnly";
        this.chkAllowOnly.Size = new System.Drawing.Size(186, 20);
        this.chkAllowOnly.TabIndex = 4;
        this.chkAllowOnly.Text = "开启只允许许列表中IP通过";
        this.chkAllowOnly.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.chkAllowOnly.UseVisualStyleBackColor = true;
        this.chkAllowOnly.CheckedChanged += new System.EventHandler(this.chkAllowOnly_CheckedChanged);
        // 
        // lblDeleteSelected
        // 
        this.lblDeleteSelected.BackColor = System.Drawing.Color.Red;
        this.lblDeleteSelected.BorderColor = System.Drawing.Color.FromArgb(((int)(93)), ((int)(189)), ((int)(118)));
        this.lblDeleteSelected.Font = new System.Drawing.Font("微软雅黑", 10F);
        this.lblDeleteSelected.Location = new System.Drawing.Point(250, 40);
        this.lblDeleteSelected.Name = "lblDeleteSelected";
        this.lblDeleteSelected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.lblDeleteSelected.Radian = 6;
        this.lblDeleteSelected.ForeColor = System.Drawing.Color.White;
        this.lblDeleteSelected.Size = new System.Drawing.Size(68, 26);
        this.lblDeleteSelected.TabIndex = 81;
        this.lblDeleteSelected.Text = "删除选中";
        this.lblDeleteSelected.Click += new System.EventHandler(this.lblDeleteSelected_Click);
        // 
        // btnHiddenAdd
        // 
        this.btnHiddenAdd.Location = new System.Drawing.Point(459, -229);
        this.btnHiddenAdd.Margin = new System.Windows.Forms.Padding(4);
        this.btnHiddenAdd.Name = "btnHiddenAdd";
        this.btnHiddenAdd.Size = new System.Drawing.Size(68, 31);
        this.btnHiddenAdd.TabIndex = 0;
        this.btnHiddenAdd.Text = "查询";
        this.btnHiddenAdd.UseVisualStyleBackColor = true;
        this.btnHiddenAdd.Click += new System.EventHandler(this.btnAddIp_Click);
        // 
        // menuList
        // 
        this.menuList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDelete});
        this.menuList.Name = "menu";
        this.menuList.Size = new System.Drawing.Size(111, 30);
        // 
        // menuDelete
        // 
        this.menuDelete.Font = new System.Drawing.Font("微软雅黑", 12F);
        this.menuDelete.Name = "del";
        this.menuDelete.Size = new System.Drawing.Size(110, 26);
        this.menuDelete.Text = "删除选中";
        this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
        // 
        // lnkOpen
        // 
        this.lnkOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.lnkOpen.AutoSize = true;
        this.lnkOpen.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lnkOpen.ForeColor = System.Drawing.Color.White;
        this.lnkOpen.Location = new System.Drawing.Point(6, 410);
        this.lnkOpen.Name = "lnkOpen";
        this.lnkOpen.Size = new System.Drawing.Size(135, 16);
        this.lnkOpen.TabIndex = 82;
        this.lnkOpen.Text = "格式化防火墙规则";
        this.lnkOpen.Click += new System.EventHandler(this.lnkOpen_Click);
        // 
        // lblAccessList
        // 
        this.lblAccessList.AutoSize = true;
        this.lblAccessList.ForeColor = System.Drawing.Color.Black;
        this.lblAccessList.Location = new System.Drawing.Point(7, 46);
        this.lblAccessList.Name = "lblAccessList";
        this.lblAccessList.Size = new System.Drawing.Size(127, 16);
        this.lblAccessList.TabIndex = 3;
        this.lblAccessList.Text = "访问列表：";
        // 
        // Form1
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(326, 434);
        this.Controls.Add(this.lblDeleteSelected);
        this.Controls.Add(this.lblAccessList);
        this.Controls.Add(this.lnkOpen);
        this.Controls.Add(this.btnHiddenAdd);
        this.Controls.Add(this.chkAllowOnly);
        this.Controls.Add(this.lblRdpList);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnApply);
        this.Controls.Add(this.txtIp);
        this.Controls.Add(this.lstAllowIp);
        this.Controls.Add(this.btnAddIp);
        this.Font = new System.Drawing.Font("微软雅黑", 12F);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.Get(8296))));
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "Form1";
        this.ShowBorderLine = true;
        this.ShowClose = true;
        this.ShowMax = true;
        this.ShowMiddleLine = true;
        this.ShowMin = true;
        this.ShowTitle = true;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "VALRAVIA";
        this.Load += new System.EventHandler(this.Form1_Load);
        this.Controls.SetChildIndex(this.btnAddIp, 0);
        this.Controls.SetChildIndex(this.btnHiddenAdd, 0);
        this.Controls.SetChildIndex(this.btnApply, 0);
        this.Controls.SetChildIndex(this.btnClose, 0);
        this.Controls.SetChildIndex(this.lstAllowIp, 0);
        this.Controls.SetChildIndex(this.txtIp, 0);
        this.Controls.SetChildIndex(this.lblRdpList, 0);
        this.Controls.SetChildIndex(this.lblAccessList, 0);
        this.Controls.SetChildIndex(this.chkAllowOnly, 0);
        this.Controls.SetChildIndex(this.lblDeleteSelected, 0);
        this.Controls.SetChildIndex(this.lnkOpen, 0);
        this.menuList.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.Button btnAddIp;
    private System.Windows.Forms.ListBox lstAllowIp;
    private System.Windows.Forms.TextBox txtIp;
    private System.Windows.Forms.Button btnApply;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Label lblRdpList;
    private System.Windows.Forms.CheckBox chkAllowOnly;
    private SELDABEX.RoundLabel lblDeleteSelected;
    private System.Windows.Forms.Button btnHiddenAdd;
    private ContextMenuStrip menuList;
    private System.Windows.Forms.ToolStripMenuItem menuDelete;
    private System.Windows.Forms.Label lnkOpen;
    private System.Windows.Forms.Label lblAccessList;
}
