namespace Lift
{
    partial class FrmBuilds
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBuilds));
            this.TreeDepart = new System.Windows.Forms.TreeView();
            this.RBMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MunOk = new System.Windows.Forms.ToolStripMenuItem();
            this.contentPanel.SuspendLayout();
            this.RBMnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.TreeDepart);
            // 
            // TreeDepart
            // 
            this.TreeDepart.ContextMenuStrip = this.RBMnu;
            resources.ApplyResources(this.TreeDepart, "TreeDepart");
            this.TreeDepart.Name = "TreeDepart";
            this.TreeDepart.ShowNodeToolTips = true;
            this.TreeDepart.DoubleClick += new System.EventHandler(this.TreeDepart_DoubleClick);
            this.TreeDepart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeDepart_KeyDown);
            // 
            // RBMnu
            // 
            this.RBMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MunOk});
            this.RBMnu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.RBMnu, "RBMnu");
            // 
            // MunOk
            // 
            this.MunOk.Image = global::Lift.Properties.Resources.BtnOk;
            resources.ApplyResources(this.MunOk, "MunOk");
            this.MunOk.Name = "MunOk";
            this.MunOk.Click += new System.EventHandler(this.MunOk_Click);
            // 
            // FrmBuilds
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Ctrbox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBuilds";
            this.ShowBottom = false;
            this.ShowInTaskbar = false;
            this.SizeAble = false;
            this.TitlePoint = new System.Drawing.Point(6, 5);
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Controls.SetChildIndex(this.contentPanel, 0);
            this.contentPanel.ResumeLayout(false);
            this.RBMnu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        private System.Windows.Forms.TreeView TreeDepart;
        private System.Windows.Forms.ContextMenuStrip RBMnu;
        private System.Windows.Forms.ToolStripMenuItem MunOk;

    }
}
