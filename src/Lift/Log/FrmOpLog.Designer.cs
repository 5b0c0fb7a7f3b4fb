using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using MySkins;

namespace Lift
{
    public partial class FrmOpLog : MyForm
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOpLog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Lbl0 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Lbl2 = new System.Windows.Forms.Label();
            this.LblSum = new System.Windows.Forms.Label();
            this.Lbl1 = new System.Windows.Forms.Label();
            this.DTET = new System.Windows.Forms.DateTimePicker();
            this.DTST = new System.Windows.Forms.DateTimePicker();
            this.CmbName = new System.Windows.Forms.ComboBox();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.BtnFind = new System.Windows.Forms.Button();
            this.DgLog = new System.Windows.Forms.DataGridView();
            this.GdLog0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GdLog1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GdLog2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GdLog3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GdLog4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RbMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RbMnu0 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.LblRemark = new System.Windows.Forms.Label();
            this.TxtRemark = new System.Windows.Forms.TextBox();
            this.contentPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgLog)).BeginInit();
            this.RbMnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.panel1);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TxtRemark);
            this.panel1.Controls.Add(this.Lbl0);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.Lbl2);
            this.panel1.Controls.Add(this.LblSum);
            this.panel1.Controls.Add(this.LblRemark);
            this.panel1.Controls.Add(this.Lbl1);
            this.panel1.Controls.Add(this.DTET);
            this.panel1.Controls.Add(this.DTST);
            this.panel1.Controls.Add(this.CmbName);
            this.panel1.Controls.Add(this.CmbType);
            this.panel1.Controls.Add(this.BtnFind);
            this.panel1.Controls.Add(this.DgLog);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // Lbl0
            // 
            resources.ApplyResources(this.Lbl0, "Lbl0");
            this.Lbl0.Name = "Lbl0";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // Lbl2
            // 
            resources.ApplyResources(this.Lbl2, "Lbl2");
            this.Lbl2.Name = "Lbl2";
            // 
            // LblSum
            // 
            this.LblSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.LblSum, "LblSum");
            this.LblSum.ForeColor = System.Drawing.Color.Blue;
            this.LblSum.Name = "LblSum";
            // 
            // Lbl1
            // 
            resources.ApplyResources(this.Lbl1, "Lbl1");
            this.Lbl1.Name = "Lbl1";
            // 
            // DTET
            // 
            resources.ApplyResources(this.DTET, "DTET");
            this.DTET.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTET.Name = "DTET";
            // 
            // DTST
            // 
            resources.ApplyResources(this.DTST, "DTST");
            this.DTST.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTST.Name = "DTST";
            // 
            // CmbName
            // 
            this.CmbName.FormattingEnabled = true;
            resources.ApplyResources(this.CmbName, "CmbName");
            this.CmbName.Name = "CmbName";
            // 
            // CmbType
            // 
            this.CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbType.FormattingEnabled = true;
            this.CmbType.Items.AddRange(new object[] {
                        resources.GetString("CmbType.Items"),
                        resources.GetString("CmbType.Items1"),
                        resources.GetString("CmbType.Items2"),
                        resources.GetString("CmbType.Items3"),
                        resources.GetString("CmbType.Items4"),
                        resources.GetString("CmbType.Items5"),
                        resources.GetString("CmbType.Items6"),
                        resources.GetString("CmbType.Items7"),
                        resources.GetString("CmbType.Items8"),
                        resources.GetString("CmbType.Items9"),
                        resources.GetString("CmbType.Items10"),
                        resources.GetString("CmbType.Items11"),
                        resources.GetString("CmbType.Items12"),
                        resources.GetString("CmbType.Items13"),
                        resources.GetString("CmbType.Items14"),
                        resources.GetString("CmbType.Items15"),
                        resources.GetString("CmbType.Items16")});
            resources.ApplyResources(this.CmbType, "CmbType");
            this.CmbType.Name = "CmbType";
            // 
            // BtnFind
            // 
            this.BtnFind.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.BtnFind, "BtnFind");
            this.BtnFind.ForeColor = System.Drawing.Color.White;
            this.BtnFind.Image = global::Lift.Properties.Resources.Zoom;
            this.BtnFind.Name = "BtnFind";
            this.BtnFind.UseVisualStyleBackColor = false;
            this.BtnFind.Click += new System.EventHandler(this.BtnFind_Click);
            // 
            // DgLog
            // 
            this.DgLog.AllowUserToAddRows = false;
            this.DgLog.AllowUserToDeleteRows = false;
            this.DgLog.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DgLog, "DgLog");
            this.DgLog.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.DgLog.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DgLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GdLog0,
            this.GdLog1,
            this.GdLog2,
            this.GdLog3,
            this.GdLog4});
            this.DgLog.ContextMenuStrip = this.RbMnu;
            this.DgLog.EnableHeadersVisualStyles = false;
            this.DgLog.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.DgLog.Name = "DgLog";
            this.DgLog.ReadOnly = true;
            this.DgLog.RowHeadersVisible = false;
            this.DgLog.RowTemplate.Height = 20;
            this.DgLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgLog.TabStop = false;
            this.DgLog.VirtualMode = true;
            this.DgLog.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DgLog_CellValueNeeded);
            this.DgLog.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgLog_ColumnHeaderMouseClick);
            // 
            // GdLog0
            // 
            resources.ApplyResources(this.GdLog0, "GdLog0");
            this.GdLog0.Name = "GdLog0";
            this.GdLog0.ReadOnly = true;
            // 
            // GdLog1
            // 
            resources.ApplyResources(this.GdLog1, "GdLog1");
            this.GdLog1.Name = "GdLog1";
            this.GdLog1.ReadOnly = true;
            // 
            // GdLog2
            // 
            resources.ApplyResources(this.GdLog2, "GdLog2");
            this.GdLog2.Name = "GdLog2";
            this.GdLog2.ReadOnly = true;
            this.GdLog2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GdLog3
            // 
            resources.ApplyResources(this.GdLog3, "GdLog3");
            this.GdLog3.Name = "GdLog3";
            this.GdLog3.ReadOnly = true;
            // 
            // GdLog4
            // 
            resources.ApplyResources(this.GdLog4, "GdLog4");
            this.GdLog4.Name = "GdLog4";
            this.GdLog4.ReadOnly = true;
            // 
            // RbMnu
            // 
            this.RbMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RbMnu0,
            this.RbMnu1});
            this.RbMnu.Name = "RbMnuUserInfo";
            resources.ApplyResources(this.RbMnu, "RbMnu");
            this.RbMnu.Opening += new System.ComponentModel.CancelEventHandler(this.RbMnu_Opening);
            // 
            // RbMnu0
            // 
            this.RbMnu0.Image = global::Lift.Properties.Resources.delete;
            this.RbMnu0.Name = "RbMnu0";
            resources.ApplyResources(this.RbMnu0, "RbMnu0");
            this.RbMnu0.Tag = "2";
            this.RbMnu0.Click += new System.EventHandler(this.RbMnu0_Click);
            // 
            // RbMnu1
            // 
            this.RbMnu1.Image = global::Lift.Properties.Resources.Export;
            this.RbMnu1.Name = "RbMnu1";
            resources.ApplyResources(this.RbMnu1, "RbMnu1");
            this.RbMnu1.Tag = "3";
            this.RbMnu1.Click += new System.EventHandler(this.RbMnu1_Click);
            // 
            // LblRemark
            // 
            resources.ApplyResources(this.LblRemark, "LblRemark");
            this.LblRemark.Name = "LblRemark";
            // 
            // TxtRemark
            // 
            resources.ApplyResources(this.TxtRemark, "TxtRemark");
            this.TxtRemark.Name = "TxtRemark";
            // 
            // FrmOpLog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Ctrbox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpLog";
            this.ShowInTaskbar = false;
            this.SizeAble = false;
            this.TitlePoint = new System.Drawing.Point(6, 5);
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Controls.SetChildIndex(this.contentPanel, 0);
            this.contentPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgLog)).EndInit();
            this.RbMnu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
