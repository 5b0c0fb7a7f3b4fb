namespace Lift
{
    partial class FrmIOMinitor
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIOMinitor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.DGInOutList0 = new System.Windows.Forms.DataGridView();
            this.IO0_Col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO0_Col12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RBIO = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Mnu0 = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGInOutList0)).BeginInit();
            this.RBIO.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("contentPanel.BackgroundImage")));
            this.contentPanel.Controls.Add(this.DGInOutList0);
            this.contentPanel.Location = new System.Drawing.Point(2, 23);
            this.contentPanel.Size = new System.Drawing.Size(896, 469);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DGInOutList0
            // 
            this.DGInOutList0.AllowUserToAddRows = false;
            this.DGInOutList0.AllowUserToDeleteRows = false;
            this.DGInOutList0.AllowUserToResizeRows = false;
            this.DGInOutList0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGInOutList0.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.DGInOutList0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGInOutList0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGInOutList0.ColumnHeadersHeight = 20;
            this.DGInOutList0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IO0_Col0,
            this.IO0_Col1,
            this.IO0_Col2,
            this.IO0_Col3,
            this.IO0_Col4,
            this.IO0_Col5,
            this.IO0_Col6,
            this.IO0_Col7,
            this.IO0_Col8,
            this.IO0_Col9,
            this.IO0_Col10,
            this.IO0_Col11,
            this.IO0_Col12});
            this.DGInOutList0.ContextMenuStrip = this.RBIO;
            this.DGInOutList0.EnableHeadersVisualStyles = false;
            this.DGInOutList0.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.DGInOutList0.Location = new System.Drawing.Point(0, 3);
            this.DGInOutList0.Name = "DGInOutList0";
            this.DGInOutList0.ReadOnly = true;
            this.DGInOutList0.RowHeadersVisible = false;
            this.DGInOutList0.RowTemplate.Height = 20;
            this.DGInOutList0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGInOutList0.Size = new System.Drawing.Size(893, 463);
            this.DGInOutList0.TabIndex = 19;
            this.DGInOutList0.TabStop = false;
            this.DGInOutList0.Tag = "0";
            this.DGInOutList0.VirtualMode = true;
            this.DGInOutList0.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DGInOutList0_CellValueNeeded);
            this.DGInOutList0.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGInOutList0_ColumnHeaderMouseClick);
            // 
            // IO0_Col0
            // 
            this.IO0_Col0.HeaderText = "ID";
            this.IO0_Col0.Name = "IO0_Col0";
            this.IO0_Col0.ReadOnly = true;
            this.IO0_Col0.Visible = false;
            // 
            // IO0_Col1
            // 
            this.IO0_Col1.HeaderText = "姓名";
            this.IO0_Col1.Name = "IO0_Col1";
            this.IO0_Col1.ReadOnly = true;
            this.IO0_Col1.Width = 120;
            // 
            // IO0_Col2
            // 
            this.IO0_Col2.HeaderText = "卡号";
            this.IO0_Col2.Name = "IO0_Col2";
            this.IO0_Col2.ReadOnly = true;
            this.IO0_Col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IO0_Col2.Width = 130;
            // 
            // IO0_Col3
            // 
            this.IO0_Col3.HeaderText = "进出时间";
            this.IO0_Col3.Name = "IO0_Col3";
            this.IO0_Col3.ReadOnly = true;
            this.IO0_Col3.Width = 130;
            // 
            // IO0_Col4
            // 
            this.IO0_Col4.HeaderText = "星期";
            this.IO0_Col4.Name = "IO0_Col4";
            this.IO0_Col4.ReadOnly = true;
            this.IO0_Col4.Width = 50;
            // 
            // IO0_Col5
            // 
            this.IO0_Col5.HeaderText = "区域码";
            this.IO0_Col5.Name = "IO0_Col5";
            this.IO0_Col5.ReadOnly = true;
            this.IO0_Col5.Width = 50;
            // 
            // IO0_Col6
            // 
            this.IO0_Col6.HeaderText = "设备号";
            this.IO0_Col6.Name = "IO0_Col6";
            this.IO0_Col6.ReadOnly = true;
            this.IO0_Col6.Width = 50;
            // 
            // IO0_Col7
            // 
            this.IO0_Col7.HeaderText = "设备安装地址";
            this.IO0_Col7.Name = "IO0_Col7";
            this.IO0_Col7.ReadOnly = true;
            this.IO0_Col7.Width = 150;
            // 
            // IO0_Col8
            // 
            this.IO0_Col8.HeaderText = "用户所属机构";
            this.IO0_Col8.Name = "IO0_Col8";
            this.IO0_Col8.ReadOnly = true;
            // 
            // IO0_Col9
            // 
            this.IO0_Col9.HeaderText = "用户住址";
            this.IO0_Col9.Name = "IO0_Col9";
            this.IO0_Col9.ReadOnly = true;
            this.IO0_Col9.Width = 200;
            // 
            // IO0_Col10
            // 
            this.IO0_Col10.HeaderText = "设备类型";
            this.IO0_Col10.Name = "IO0_Col10";
            this.IO0_Col10.ReadOnly = true;
            this.IO0_Col10.Visible = false;
            this.IO0_Col10.Width = 80;
            // 
            // IO0_Col11
            // 
            this.IO0_Col11.HeaderText = "记录类型";
            this.IO0_Col11.Name = "IO0_Col11";
            this.IO0_Col11.ReadOnly = true;
            this.IO0_Col11.Width = 80;
            // 
            // IO0_Col12
            // 
            this.IO0_Col12.HeaderText = "读取时间";
            this.IO0_Col12.Name = "IO0_Col12";
            this.IO0_Col12.ReadOnly = true;
            this.IO0_Col12.Width = 130;
            // 
            // RBIO
            // 
            this.RBIO.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu0,
            this.Mnu1});
            this.RBIO.Name = "RBIO";
            this.RBIO.Size = new System.Drawing.Size(125, 48);
            // 
            // Mnu0
            // 
            this.Mnu0.Image = global::Lift.Properties.Resources.Empty;
            this.Mnu0.Name = "Mnu0";
            this.Mnu0.Size = new System.Drawing.Size(124, 22);
            this.Mnu0.Tag = "0";
            this.Mnu0.Text = "清空列表";
            this.Mnu0.Click += new System.EventHandler(this.Mnu0_Click);
            // 
            // Mnu1
            // 
            this.Mnu1.Image = global::Lift.Properties.Resources.Export;
            this.Mnu1.Name = "Mnu1";
            this.Mnu1.Size = new System.Drawing.Size(124, 22);
            this.Mnu1.Tag = "1";
            this.Mnu1.Text = "导出记录";
            this.Mnu1.Click += new System.EventHandler(this.Mnu1_Click);
            // 
            // FrmIOMinitor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 515);
            this.Ctrbox = false;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIOMinitor";
            this.ShowInTaskbar = false;
            this.SizeAble = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "进出记录实时监控";
            this.TitlePoint = new System.Drawing.Point(350, 5);
            this.TransparencyKey = System.Drawing.Color.FromArgb(255, 0, 255);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmIOMinitor_FormClosing);
            this.Shown += new System.EventHandler(this.FrmIOMinitor_Shown);
            this.Controls.SetChildIndex(this.contentPanel, 0);
            this.contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGInOutList0)).EndInit();
            this.RBIO.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridView DGInOutList0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col0;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col6;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col7;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col8;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col9;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col10;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col11;
        private System.Windows.Forms.DataGridViewTextBoxColumn IO0_Col12;
        private System.Windows.Forms.ContextMenuStrip RBIO;
        private System.Windows.Forms.ToolStripMenuItem Mnu0;
        private System.Windows.Forms.ToolStripMenuItem Mnu1;
    }
}
