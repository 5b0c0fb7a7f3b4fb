namespace Lift
{
    partial class FrmCopyAccess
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopyAccess));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BtnOK = new System.Windows.Forms.Button();
            this.GP0 = new System.Windows.Forms.GroupBox();
            this.LblNote = new System.Windows.Forms.Label();
            this.BtnRemove1 = new System.Windows.Forms.Button();
            this.BtnAdd1 = new System.Windows.Forms.Button();
            this.BtnRemove = new System.Windows.Forms.Button();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnSelBuild = new System.Windows.Forms.Button();
            this.RUser1 = new System.Windows.Forms.DataGridView();
            this.RUserCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RUserCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RUserCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RUser0 = new System.Windows.Forms.DataGridView();
            this.RUserCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RUserCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RUserCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LUser = new System.Windows.Forms.DataGridView();
            this.LUserCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LUserCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LUserCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtUser1 = new System.Windows.Forms.TextBox();
            this.lblUser1 = new System.Windows.Forms.Label();
            this.txtUser0 = new System.Windows.Forms.TextBox();
            this.lblUser0 = new System.Windows.Forms.Label();
            this.contentPanel.SuspendLayout();
            this.GP0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RUser1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RUser0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LUser)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.GP0);
            // 
            // BtnOK
            // 
            resources.ApplyResources(this.BtnOK, "BtnOK");
            this.BtnOK.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.BtnOK.ForeColor = System.Drawing.Color.White;
            this.BtnOK.Image = global::Lift.Properties.Resources.Start;
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Tag = "0";
            this.BtnOK.UseVisualStyleBackColor = false;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // GP0
            // 
            this.GP0.BackColor = System.Drawing.Color.Transparent;
            this.GP0.Controls.Add(this.LblNote);
            this.GP0.Controls.Add(this.BtnOK);
            this.GP0.Controls.Add(this.BtnRemove1);
            this.GP0.Controls.Add(this.BtnAdd1);
            this.GP0.Controls.Add(this.BtnRemove);
            this.GP0.Controls.Add(this.BtnAdd);
            this.GP0.Controls.Add(this.BtnSelBuild);
            this.GP0.Controls.Add(this.RUser1);
            this.GP0.Controls.Add(this.RUser0);
            this.GP0.Controls.Add(this.LUser);
            this.GP0.Controls.Add(this.txtUser1);
            this.GP0.Controls.Add(this.lblUser1);
            this.GP0.Controls.Add(this.txtUser0);
            this.GP0.Controls.Add(this.lblUser0);
            resources.ApplyResources(this.GP0, "GP0");
            this.GP0.Name = "GP0";
            this.GP0.TabStop = false;
            // 
            // LblNote
            // 
            this.LblNote.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.LblNote, "LblNote");
            this.LblNote.Name = "LblNote";
            // 
            // BtnRemove1
            // 
            resources.ApplyResources(this.BtnRemove1, "BtnRemove1");
            this.BtnRemove1.Name = "BtnRemove1";
            this.BtnRemove1.UseVisualStyleBackColor = true;
            this.BtnRemove1.Click += new System.EventHandler(this.BtnRemove1_Click);
            // 
            // BtnAdd1
            // 
            resources.ApplyResources(this.BtnAdd1, "BtnAdd1");
            this.BtnAdd1.Name = "BtnAdd1";
            this.BtnAdd1.UseVisualStyleBackColor = true;
            this.BtnAdd1.Click += new System.EventHandler(this.BtnAdd1_Click);
            // 
            // BtnRemove
            // 
            resources.ApplyResources(this.BtnRemove, "BtnRemove");
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.UseVisualStyleBackColor = true;
            this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // BtnAdd
            // 
            resources.ApplyResources(this.BtnAdd, "BtnAdd");
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnSelBuild
            // 
            resources.ApplyResources(this.BtnSelBuild, "BtnSelBuild");
            this.BtnSelBuild.Name = "BtnSelBuild";
            this.BtnSelBuild.UseVisualStyleBackColor = true;
            this.BtnSelBuild.Click += new System.EventHandler(this.BtnSelBuild_Click);
            // 
            // RUser1
            // 
            this.RUser1.AllowUserToAddRows = false;
            this.RUser1.AllowUserToDeleteRows = false;
            this.RUser1.AllowUserToResizeRows = false;
            this.RUser1.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.RUser1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RUser1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.RUser1, "RUser1");
            this.RUser1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RUserCol3,
            this.RUserCol4,
            this.RUserCol5});
            this.RUser1.EnableHeadersVisualStyles = false;
            this.RUser1.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.RUser1.Name = "RUser1";
            this.RUser1.ReadOnly = true;
            this.RUser1.RowHeadersVisible = false;
            this.RUser1.RowTemplate.Height = 20;
            this.RUser1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RUser1.TabStop = false;
            this.RUser1.Tag = "3";
            this.RUser1.VirtualMode = true;
            this.RUser1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.RUser1_CellValueNeeded);
            this.RUser1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RUser1_ColumnHeaderMouseClick);
            // 
            // RUserCol3
            // 
            resources.ApplyResources(this.RUserCol3, "RUserCol3");
            this.RUserCol3.Name = "RUserCol3";
            this.RUserCol3.ReadOnly = true;
            this.RUserCol3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // RUserCol4
            // 
            resources.ApplyResources(this.RUserCol4, "RUserCol4");
            this.RUserCol4.Name = "RUserCol4";
            this.RUserCol4.ReadOnly = true;
            this.RUserCol4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RUserCol5
            // 
            resources.ApplyResources(this.RUserCol5, "RUserCol5");
            this.RUserCol5.Name = "RUserCol5";
            this.RUserCol5.ReadOnly = true;
            // 
            // RUser0
            // 
            this.RUser0.AllowUserToAddRows = false;
            this.RUser0.AllowUserToDeleteRows = false;
            this.RUser0.AllowUserToResizeRows = false;
            this.RUser0.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.RUser0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RUser0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.RUser0, "RUser0");
            this.RUser0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RUserCol0,
            this.RUserCol1,
            this.RUserCol2});
            this.RUser0.EnableHeadersVisualStyles = false;
            this.RUser0.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.RUser0.MultiSelect = false;
            this.RUser0.Name = "RUser0";
            this.RUser0.ReadOnly = true;
            this.RUser0.RowHeadersVisible = false;
            this.RUser0.RowTemplate.Height = 20;
            this.RUser0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RUser0.TabStop = false;
            this.RUser0.Tag = "3";
            this.RUser0.VirtualMode = true;
            this.RUser0.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.RUser0_CellValueNeeded);
            this.RUser0.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RUser_ColumnHeaderMouseClick);
            this.RUser0.Click += new System.EventHandler(this.RUser0_Click);
            // 
            // RUserCol0
            // 
            resources.ApplyResources(this.RUserCol0, "RUserCol0");
            this.RUserCol0.Name = "RUserCol0";
            this.RUserCol0.ReadOnly = true;
            this.RUserCol0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // RUserCol1
            // 
            resources.ApplyResources(this.RUserCol1, "RUserCol1");
            this.RUserCol1.Name = "RUserCol1";
            this.RUserCol1.ReadOnly = true;
            this.RUserCol1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RUserCol2
            // 
            resources.ApplyResources(this.RUserCol2, "RUserCol2");
            this.RUserCol2.Name = "RUserCol2";
            this.RUserCol2.ReadOnly = true;
            // 
            // LUser
            // 
            this.LUser.AllowUserToAddRows = false;
            this.LUser.AllowUserToDeleteRows = false;
            this.LUser.AllowUserToResizeRows = false;
            this.LUser.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.LUser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LUser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.LUser, "LUser");
            this.LUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LUserCol0,
            this.LUserCol1,
            this.LUserCol2});
            this.LUser.EnableHeadersVisualStyles = false;
            this.LUser.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.LUser.Name = "LUser";
            this.LUser.ReadOnly = true;
            this.LUser.RowHeadersVisible = false;
            this.LUser.RowTemplate.Height = 20;
            this.LUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LUser.TabStop = false;
            this.LUser.Tag = "3";
            this.LUser.VirtualMode = true;
            this.LUser.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.LUser_CellValueNeeded);
            this.LUser.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.LUser_ColumnHeaderMouseClick);
            // 
            // LUserCol0
            // 
            resources.ApplyResources(this.LUserCol0, "LUserCol0");
            this.LUserCol0.Name = "LUserCol0";
            this.LUserCol0.ReadOnly = true;
            // 
            // LUserCol1
            // 
            resources.ApplyResources(this.LUserCol1, "LUserCol1");
            this.LUserCol1.Name = "LUserCol1";
            this.LUserCol1.ReadOnly = true;
            this.LUserCol1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LUserCol2
            // 
            resources.ApplyResources(this.LUserCol2, "LUserCol2");
            this.LUserCol2.Name = "LUserCol2";
            this.LUserCol2.ReadOnly = true;
            // 
            // txtUser1
            // 
            resources.ApplyResources(this.txtUser1, "txtUser1");
            this.txtUser1.Name = "txtUser1";
            this.txtUser1.TextChanged += new System.EventHandler(this.txtUser0_TextChanged);
            // 
            // lblUser1
            // 
            resources.ApplyResources(this.lblUser1, "lblUser1");
            this.lblUser1.Name = "lblUser1";
            // 
            // txtUser0
            // 
            resources.ApplyResources(this.txtUser0, "txtUser0");
            this.txtUser0.Name = "txtUser0";
            this.txtUser0.TextChanged += new System.EventHandler(this.txtUser0_TextChanged);
            // 
            // lblUser0
            // 
            resources.ApplyResources(this.lblUser0, "lblUser0");
            this.lblUser0.Name = "lblUser0";
            // 
            // FrmCopyAccess
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Ctrbox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopyAccess";
            this.ShowBottom = false;
            this.ShowInTaskbar = false;
            this.SizeAble = false;
            this.TransparencyKey = System.Drawing.Color.FromArgb(255, 0, 255);
            this.Load += new System.EventHandler(this.FrmCopyAccess_Load);
            this.contentPanel.ResumeLayout(false);
            this.GP0.ResumeLayout(false);
            this.GP0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RUser1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RUser0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LUser)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.GroupBox GP0;
        private System.Windows.Forms.Button BtnSelBuild;
        private System.Windows.Forms.DataGridView LUser;
        private System.Windows.Forms.TextBox txtUser1;
        private System.Windows.Forms.Label lblUser1;
        private System.Windows.Forms.TextBox txtUser0;
        private System.Windows.Forms.Label lblUser0;
        private System.Windows.Forms.DataGridView RUser0;
        private System.Windows.Forms.Button BtnRemove;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Label LblNote;
        private System.Windows.Forms.Button BtnRemove1;
        private System.Windows.Forms.Button BtnAdd1;
        private System.Windows.Forms.DataGridView RUser1;
        private System.Windows.Forms.DataGridViewTextBoxColumn RUserCol3;
        private System.Windows.Forms.DataGridViewTextBoxColumn RUserCol4;
        private System.Windows.Forms.DataGridViewTextBoxColumn RUserCol5;
        private System.Windows.Forms.DataGridViewTextBoxColumn RUserCol0;
        private System.Windows.Forms.DataGridViewTextBoxColumn RUserCol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn RUserCol2;
        private System.Windows.Forms.DataGridViewTextBoxColumn LUserCol0;
        private System.Windows.Forms.DataGridViewTextBoxColumn LUserCol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn LUserCol2;
    }
}
