namespace Lift
{
    partial class FrmBlacklist
    {
        /// 必需的设计器变量。
        private System.ComponentModel.IContainer components = null;

        /// 清理所有正在使用的资源。
        /// 如果应释放托管资源,为 true;否则为 false。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBlacklist));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GP0 = new System.Windows.Forms.GroupBox();
            this.BtnSelBuild = new System.Windows.Forms.Button();
            this.GridBlacklist0 = new System.Windows.Forms.DataGridView();
            this.WhiteID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUser1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUser2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUser3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUser4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtUser2 = new System.Windows.Forms.TextBox();
            this.lblUser2 = new System.Windows.Forms.Label();
            this.txtUser0 = new System.Windows.Forms.TextBox();
            this.lblUser0 = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.GP1 = new System.Windows.Forms.GroupBox();
            this.BtnSend = new System.Windows.Forms.Button();
            this.GridBlacklist1 = new System.Windows.Forms.DataGridView();
            this.BlackID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBUser1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBUser2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBUser3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBUser4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnRemove = new System.Windows.Forms.Button();
            this.LblEFT = new System.Windows.Forms.Label();
            this.contentPanel.SuspendLayout();
            this.GP0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridBlacklist0)).BeginInit();
            this.GP1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridBlacklist1)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.LblEFT);
            this.contentPanel.Controls.Add(this.BtnRemove);
            this.contentPanel.Controls.Add(this.BtnAdd);
            this.contentPanel.Controls.Add(this.GP1);
            this.contentPanel.Controls.Add(this.GP0);
            // 
            // GP0
            // 
            this.GP0.BackColor = System.Drawing.Color.Transparent;
            this.GP0.Controls.Add(this.BtnSelBuild);
            this.GP0.Controls.Add(this.GridBlacklist0);
            this.GP0.Controls.Add(this.txtUser2);
            this.GP0.Controls.Add(this.lblUser2);
            this.GP0.Controls.Add(this.txtUser0);
            this.GP0.Controls.Add(this.lblUser0);
            this.GP0.Controls.Add(this.btnFind);
            resources.ApplyResources(this.GP0, "GP0");
            this.GP0.Name = "GP0";
            this.GP0.TabStop = false;
            // 
            // BtnSelBuild
            // 
            resources.ApplyResources(this.BtnSelBuild, "BtnSelBuild");
            this.BtnSelBuild.Name = "BtnSelBuild";
            this.BtnSelBuild.UseVisualStyleBackColor = true;
            this.BtnSelBuild.Click += new System.EventHandler(this.BtnSelBuild_Click);
            // 
            // GridBlacklist0
            // 
            this.GridBlacklist0.AllowUserToAddRows = false;
            this.GridBlacklist0.AllowUserToDeleteRows = false;
            this.GridBlacklist0.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridBlacklist0, "GridBlacklist0");
            this.GridBlacklist0.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridBlacklist0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridBlacklist0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.GridBlacklist0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.WhiteID,
            this.ColUser1,
            this.ColUser2,
            this.ColUser3,
            this.ColUser4});
            this.GridBlacklist0.EnableHeadersVisualStyles = false;
            this.GridBlacklist0.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridBlacklist0.Name = "GridBlacklist0";
            this.GridBlacklist0.ReadOnly = true;
            this.GridBlacklist0.RowHeadersVisible = false;
            this.GridBlacklist0.RowTemplate.Height = 20;
            this.GridBlacklist0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridBlacklist0.TabStop = false;
            this.GridBlacklist0.Tag = "3";
            this.GridBlacklist0.VirtualMode = true;
            this.GridBlacklist0.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.GridBlacklist0_CellValueNeeded);
            // 
            // WhiteID
            // 
            resources.ApplyResources(this.WhiteID, "WhiteID");
            this.WhiteID.Name = "WhiteID";
            this.WhiteID.ReadOnly = true;
            // 
            // ColUser1
            // 
            resources.ApplyResources(this.ColUser1, "ColUser1");
            this.ColUser1.Name = "ColUser1";
            this.ColUser1.ReadOnly = true;
            this.ColUser1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColUser2
            // 
            resources.ApplyResources(this.ColUser2, "ColUser2");
            this.ColUser2.Name = "ColUser2";
            this.ColUser2.ReadOnly = true;
            this.ColUser2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColUser3
            // 
            resources.ApplyResources(this.ColUser3, "ColUser3");
            this.ColUser3.Name = "ColUser3";
            this.ColUser3.ReadOnly = true;
            // 
            // ColUser4
            // 
            resources.ApplyResources(this.ColUser4, "ColUser4");
            this.ColUser4.Name = "ColUser4";
            this.ColUser4.ReadOnly = true;
            // 
            // txtUser2
            // 
            resources.ApplyResources(this.txtUser2, "txtUser2");
            this.txtUser2.Name = "txtUser2";
            // 
            // lblUser2
            // 
            resources.ApplyResources(this.lblUser2, "lblUser2");
            this.lblUser2.Name = "lblUser2";
            // 
            // txtUser0
            // 
            resources.ApplyResources(this.txtUser0, "txtUser0");
            this.txtUser0.Name = "txtUser0";
            // 
            // lblUser0
            // 
            resources.ApplyResources(this.lblUser0, "lblUser0");
            this.lblUser0.Name = "lblUser0";
            // 
            // btnFind
            // 
            resources.ApplyResources(this.btnFind, "btnFind");
            this.btnFind.BackColor = System.Drawing.Color.LimeGreen;
            this.btnFind.Image = global::Lift.Properties.Resources.Zoom;
            this.btnFind.Name = "btnFind";
            this.btnFind.Tag = "0";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFindUser_Click);
            // 
            // GP1
            // 
            this.GP1.BackColor = System.Drawing.Color.Transparent;
            this.GP1.Controls.Add(this.BtnSend);
            this.GP1.Controls.Add(this.GridBlacklist1);
            resources.ApplyResources(this.GP1, "GP1");
            this.GP1.Name = "GP1";
            this.GP1.TabStop = false;
            // 
            // BtnSend
            // 
            resources.ApplyResources(this.BtnSend, "BtnSend");
            this.BtnSend.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnSend.Image = global::Lift.Properties.Resources.OK;
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Tag = "0";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // GridBlacklist1
            // 
            this.GridBlacklist1.AllowUserToAddRows = false;
            this.GridBlacklist1.AllowUserToDeleteRows = false;
            this.GridBlacklist1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridBlacklist1, "GridBlacklist1");
            this.GridBlacklist1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridBlacklist1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridBlacklist1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.GridBlacklist1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BlackID,
            this.ColBUser1,
            this.ColBUser2,
            this.ColBUser3,
            this.ColBUser4});
            this.GridBlacklist1.EnableHeadersVisualStyles = false;
            this.GridBlacklist1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridBlacklist1.Name = "GridBlacklist1";
            this.GridBlacklist1.ReadOnly = true;
            this.GridBlacklist1.RowHeadersVisible = false;
            this.GridBlacklist1.RowTemplate.Height = 20;
            this.GridBlacklist1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridBlacklist1.TabStop = false;
            this.GridBlacklist1.Tag = "3";
            this.GridBlacklist1.VirtualMode = true;
            this.GridBlacklist1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.GridBlacklist1_CellValueNeeded);
            // 
            // BlackID
            // 
            resources.ApplyResources(this.BlackID, "BlackID");
            this.BlackID.Name = "BlackID";
            this.BlackID.ReadOnly = true;
            // 
            // ColBUser1
            // 
            resources.ApplyResources(this.ColBUser1, "ColBUser1");
            this.ColBUser1.Name = "ColBUser1";
            this.ColBUser1.ReadOnly = true;
            this.ColBUser1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColBUser2
            // 
            resources.ApplyResources(this.ColBUser2, "ColBUser2");
            this.ColBUser2.Name = "ColBUser2";
            this.ColBUser2.ReadOnly = true;
            this.ColBUser2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColBUser3
            // 
            resources.ApplyResources(this.ColBUser3, "ColBUser3");
            this.ColBUser3.Name = "ColBUser3";
            this.ColBUser3.ReadOnly = true;
            // 
            // ColBUser4
            // 
            resources.ApplyResources(this.ColBUser4, "ColBUser4");
            this.ColBUser4.Name = "ColBUser4";
            this.ColBUser4.ReadOnly = true;
            // 
            // BtnAdd
            // 
            resources.ApplyResources(this.BtnAdd, "BtnAdd");
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnRemove
            // 
            resources.ApplyResources(this.BtnRemove, "BtnRemove");
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.UseVisualStyleBackColor = true;
            this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // LblEFT
            // 
            this.LblEFT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LblEFT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.LblEFT, "LblEFT");
            this.LblEFT.ForeColor = System.Drawing.Color.Black;
            this.LblEFT.Name = "LblEFT";
            // 
            // FrmBlacklist
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Ctrbox = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBlacklist";
            this.ShowInTaskbar = false;
            this.SizeAble = false;
            this.TitlePoint = new System.Drawing.Point(6, 5);
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmBlacklist_KeyUp);
            this.contentPanel.ResumeLayout(false);
            this.GP0.ResumeLayout(false);
            this.GP0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridBlacklist0)).EndInit();
            this.GP1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridBlacklist1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GP1;
        private System.Windows.Forms.GroupBox GP0;
        private System.Windows.Forms.DataGridView GridBlacklist0;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.DataGridView GridBlacklist1;
        private System.Windows.Forms.Button BtnRemove;
        private System.Windows.Forms.TextBox txtUser2;
        private System.Windows.Forms.Label lblUser2;
        private System.Windows.Forms.TextBox txtUser0;
        private System.Windows.Forms.Label lblUser0;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button BtnSend;
        private System.Windows.Forms.Label LblEFT;
        private System.Windows.Forms.DataGridViewTextBoxColumn BlackID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBUser1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBUser2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBUser3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBUser4;
        private System.Windows.Forms.DataGridViewTextBoxColumn WhiteID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUser1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUser2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUser3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUser4;
        private System.Windows.Forms.Button BtnSelBuild;
    }
}
