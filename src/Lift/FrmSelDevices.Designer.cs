namespace Lift
{
    partial class FrmSelDevices
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelDevices));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BtnRead = new System.Windows.Forms.Button();
            this.CkAll = new System.Windows.Forms.CheckBox();
            this.CmbRegion = new System.Windows.Forms.ComboBox();
            this.lblRegion = new System.Windows.Forms.Label();
            this.GridDevices = new System.Windows.Forms.DataGridView();
            this.SelDevCol0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelDevCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelDevCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelDevCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelDevCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelDevCol5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SelDevCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelDevCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelDevCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelDevCol9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelDevCol10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelDevCol11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("contentPanel.BackgroundImage")));
            this.contentPanel.Controls.Add(this.GridDevices);
            this.contentPanel.Controls.Add(this.CmbRegion);
            this.contentPanel.Controls.Add(this.lblRegion);
            this.contentPanel.Controls.Add(this.CkAll);
            this.contentPanel.Controls.Add(this.BtnRead);
            this.contentPanel.Location = new System.Drawing.Point(2, 23);
            this.contentPanel.Size = new System.Drawing.Size(479, 490);
            // 
            // BtnRead
            // 
            this.BtnRead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BtnRead.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnRead.Enabled = false;
            this.BtnRead.Font = new System.Drawing.Font("Arial", 9F);
            this.BtnRead.Image = global::Lift.Properties.Resources.OK;
            this.BtnRead.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnRead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnRead.Location = new System.Drawing.Point(307, 453);
            this.BtnRead.MaximumSize = new System.Drawing.Size(510, 56);
            this.BtnRead.MinimumSize = new System.Drawing.Size(50, 20);
            this.BtnRead.Name = "BtnRead";
            this.BtnRead.Size = new System.Drawing.Size(165, 34);
            this.BtnRead.TabIndex = 3;
            this.BtnRead.Tag = "0";
            this.BtnRead.Text = " 确认读取";
            this.BtnRead.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnRead.UseVisualStyleBackColor = true;
            this.BtnRead.Click += new System.EventHandler(this.BtnRead_Click);
            // 
            // CkAll
            // 
            this.CkAll.AutoSize = true;
            this.CkAll.BackColor = System.Drawing.Color.Transparent;
            this.CkAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CkAll.Location = new System.Drawing.Point(3, 462);
            this.CkAll.Name = "CkAll";
            this.CkAll.Size = new System.Drawing.Size(74, 19);
            this.CkAll.TabIndex = 20;
            this.CkAll.Text = "选择所有";
            this.CkAll.UseVisualStyleBackColor = false;
            this.CkAll.CheckedChanged += new System.EventHandler(this.CkAll_CheckedChanged);
            // 
            // CmbRegion
            // 
            this.CmbRegion.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CmbRegion.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CmbRegion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbRegion.FormattingEnabled = true;
            this.CmbRegion.Location = new System.Drawing.Point(188, 458);
            this.CmbRegion.MaxLength = 3;
            this.CmbRegion.Name = "CmbRegion";
            this.CmbRegion.Size = new System.Drawing.Size(113, 23);
            this.CmbRegion.TabIndex = 21;
            this.CmbRegion.Tag = "0,65535";
            this.CmbRegion.TextChanged += new System.EventHandler(this.CmbRegion_TextChanged);
            // 
            // lblRegion
            // 
            this.lblRegion.BackColor = System.Drawing.Color.Transparent;
            this.lblRegion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRegion.Location = new System.Drawing.Point(90, 463);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(92, 15);
            this.lblRegion.TabIndex = 22;
            this.lblRegion.Text = "区域码:";
            this.lblRegion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GridDevices
            // 
            this.GridDevices.AllowUserToAddRows = false;
            this.GridDevices.AllowUserToDeleteRows = false;
            this.GridDevices.AllowUserToResizeRows = false;
            this.GridDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridDevices.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GridDevices.ColumnHeadersHeight = 20;
            this.GridDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelDevCol0,
            this.SelDevCol1,
            this.SelDevCol2,
            this.SelDevCol3,
            this.SelDevCol4,
            this.SelDevCol5,
            this.SelDevCol6,
            this.SelDevCol7,
            this.SelDevCol8,
            this.SelDevCol9,
            this.SelDevCol10,
            this.SelDevCol11});
            this.GridDevices.EnableHeadersVisualStyles = false;
            this.GridDevices.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridDevices.Location = new System.Drawing.Point(3, 12);
            this.GridDevices.Name = "GridDevices";
            this.GridDevices.ReadOnly = true;
            this.GridDevices.RowHeadersVisible = false;
            this.GridDevices.RowHeadersWidth = 30;
            this.GridDevices.RowTemplate.Height = 18;
            this.GridDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridDevices.Size = new System.Drawing.Size(469, 435);
            this.GridDevices.TabIndex = 23;
            this.GridDevices.TabStop = false;
            this.GridDevices.VirtualMode = true;
            this.GridDevices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDevices_CellContentClick);
            this.GridDevices.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.GridDevices_CellValueNeeded);
            this.GridDevices.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridDevices_ColumnHeaderMouseClick);
            // 
            // SelDevCol0
            // 
            this.SelDevCol0.HeaderText = "选择";
            this.SelDevCol0.Name = "SelDevCol0";
            this.SelDevCol0.ReadOnly = true;
            this.SelDevCol0.TrueValue = "1";
            this.SelDevCol0.Width = 40;
            // 
            // SelDevCol1
            // 
            this.SelDevCol1.HeaderText = "ID";
            this.SelDevCol1.Name = "SelDevCol1";
            this.SelDevCol1.ReadOnly = true;
            this.SelDevCol1.Visible = false;
            // 
            // SelDevCol2
            // 
            this.SelDevCol2.HeaderText = "区域码";
            this.SelDevCol2.Name = "SelDevCol2";
            this.SelDevCol2.ReadOnly = true;
            this.SelDevCol2.Width = 60;
            // 
            // SelDevCol3
            // 
            this.SelDevCol3.HeaderText = "设备号";
            this.SelDevCol3.Name = "SelDevCol3";
            this.SelDevCol3.ReadOnly = true;
            this.SelDevCol3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.SelDevCol3.Width = 60;
            // 
            // SelDevCol4
            // 
            this.SelDevCol4.FillWeight = 200F;
            this.SelDevCol4.HeaderText = "设备安装地址";
            this.SelDevCol4.MinimumWidth = 200;
            this.SelDevCol4.Name = "SelDevCol4";
            this.SelDevCol4.ReadOnly = true;
            this.SelDevCol4.Width = 200;
            // 
            // SelDevCol5
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            this.SelDevCol5.DefaultCellStyle = dataGridViewCellStyle2;
            this.SelDevCol5.HeaderText = "联线状态";
            this.SelDevCol5.Name = "SelDevCol5";
            this.SelDevCol5.ReadOnly = true;
            this.SelDevCol5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SelDevCol5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.SelDevCol5.Visible = false;
            this.SelDevCol5.Width = 70;
            // 
            // SelDevCol6
            // 
            this.SelDevCol6.HeaderText = "有效状态";
            this.SelDevCol6.Name = "SelDevCol6";
            this.SelDevCol6.ReadOnly = true;
            this.SelDevCol6.Visible = false;
            this.SelDevCol6.Width = 70;
            // 
            // SelDevCol7
            // 
            this.SelDevCol7.HeaderText = "开门状态";
            this.SelDevCol7.Name = "SelDevCol7";
            this.SelDevCol7.ReadOnly = true;
            this.SelDevCol7.Visible = false;
            this.SelDevCol7.Width = 70;
            // 
            // SelDevCol8
            // 
            this.SelDevCol8.HeaderText = "设备类型";
            this.SelDevCol8.Name = "SelDevCol8";
            this.SelDevCol8.ReadOnly = true;
            this.SelDevCol8.Visible = false;
            // 
            // SelDevCol9
            // 
            this.SelDevCol9.HeaderText = "通讯方式";
            this.SelDevCol9.Name = "SelDevCol9";
            this.SelDevCol9.ReadOnly = true;
            this.SelDevCol9.Width = 70;
            // 
            // SelDevCol10
            // 
            this.SelDevCol10.HeaderText = "IP地址";
            this.SelDevCol10.Name = "SelDevCol10";
            this.SelDevCol10.ReadOnly = true;
            this.SelDevCol10.Width = 110;
            // 
            // SelDevCol11
            // 
            this.SelDevCol11.HeaderText = "端口号";
            this.SelDevCol11.Name = "SelDevCol11";
            this.SelDevCol11.ReadOnly = true;
            this.SelDevCol11.Width = 60;
            // 
            // FrmSelDevices
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(483, 536);
            this.Ctrbox = false;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelDevices";
            this.ShowInTaskbar = false;
            this.SizeAble = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "在线门禁设备选择";
            this.TitlePoint = new System.Drawing.Point(160, 5);
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Shown += new System.EventHandler(this.FrmSelDevice_Shown);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDevices)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BtnRead;
        private System.Windows.Forms.CheckBox CkAll;
        private System.Windows.Forms.ComboBox CmbRegion;
        private System.Windows.Forms.Label lblRegion;
        private System.Windows.Forms.DataGridView GridDevices;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelDevCol0;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelDevCol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelDevCol2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelDevCol3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelDevCol4;
        private System.Windows.Forms.DataGridViewButtonColumn SelDevCol5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelDevCol6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelDevCol7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelDevCol8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelDevCol9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelDevCol10;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelDevCol11;

    }
}
