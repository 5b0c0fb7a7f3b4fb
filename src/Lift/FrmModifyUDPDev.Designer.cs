namespace Lift
{
    partial class FrmModifyUDPDev
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox GpDev0;
        private System.Windows.Forms.TextBox TxtRegionCode;
        private System.Windows.Forms.Label LblRegionCode;
        private System.Windows.Forms.TextBox TxtPort;
        private System.Windows.Forms.Label LblPort;
        private System.Windows.Forms.Label LblGate;
        private System.Windows.Forms.Label LblIPMask;
        private System.Windows.Forms.Label LblIP;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.TextBox TxtID;
        private System.Windows.Forms.Label LblID;
        private System.Windows.Forms.TextBox TxtNetGate;
        private System.Windows.Forms.TextBox txtIPMask;
        private System.Windows.Forms.TextBox txtIP;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModifyUDPDev));
            this.GpDev0 = new System.Windows.Forms.GroupBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.TxtNetGate = new System.Windows.Forms.TextBox();
            this.txtIPMask = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.TxtPort = new System.Windows.Forms.TextBox();
            this.LblPort = new System.Windows.Forms.Label();
            this.LblGate = new System.Windows.Forms.Label();
            this.LblIPMask = new System.Windows.Forms.Label();
            this.LblIP = new System.Windows.Forms.Label();
            this.TxtID = new System.Windows.Forms.TextBox();
            this.LblID = new System.Windows.Forms.Label();
            this.TxtRegionCode = new System.Windows.Forms.TextBox();
            this.LblRegionCode = new System.Windows.Forms.Label();
            this.contentPanel.SuspendLayout();
            this.GpDev0.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("contentPanel.BackgroundImage")));
            this.contentPanel.Controls.Add(this.GpDev0);
            this.contentPanel.Location = new System.Drawing.Point(2, 23);
            this.contentPanel.Size = new System.Drawing.Size(356, 248);
            // 
            // GpDev0
            // 
            this.GpDev0.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.GpDev0.BackColor = System.Drawing.Color.Transparent;
            this.GpDev0.Controls.Add(this.BtnCancel);
            this.GpDev0.Controls.Add(this.BtnOk);
            this.GpDev0.Controls.Add(this.TxtNetGate);
            this.GpDev0.Controls.Add(this.txtIPMask);
            this.GpDev0.Controls.Add(this.txtIP);
            this.GpDev0.Controls.Add(this.TxtPort);
            this.GpDev0.Controls.Add(this.LblPort);
            this.GpDev0.Controls.Add(this.LblGate);
            this.GpDev0.Controls.Add(this.LblIPMask);
            this.GpDev0.Controls.Add(this.LblIP);
            this.GpDev0.Controls.Add(this.TxtID);
            this.GpDev0.Controls.Add(this.LblID);
            this.GpDev0.Controls.Add(this.TxtRegionCode);
            this.GpDev0.Controls.Add(this.LblRegionCode);
            this.GpDev0.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GpDev0.Location = new System.Drawing.Point(3, 3);
            this.GpDev0.Name = "GpDev0";
            this.GpDev0.Size = new System.Drawing.Size(346, 242);
            this.GpDev0.TabIndex = 19;
            this.GpDev0.TabStop = false;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Image = global::Lift.Properties.Resources.BtnNok;
            this.BtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCancel.Location = new System.Drawing.Point(235, 196);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(105, 36);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnOk
            // 
            this.BtnOk.Image = global::Lift.Properties.Resources.BtnOk;
            this.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnOk.Location = new System.Drawing.Point(22, 196);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(105, 36);
            this.BtnOk.TabIndex = 5;
            this.BtnOk.Text = "确认";
            this.BtnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // TxtNetGate
            // 
            this.TxtNetGate.BackColor = System.Drawing.Color.White;
            this.TxtNetGate.Location = new System.Drawing.Point(185, 127);
            this.TxtNetGate.MaxLength = 15;
            this.TxtNetGate.Multiline = true;
            this.TxtNetGate.Name = "TxtNetGate";
            this.TxtNetGate.Size = new System.Drawing.Size(141, 23);
            this.TxtNetGate.TabIndex = 4;
            this.TxtNetGate.Tag = "0,100000";
            this.TxtNetGate.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            // 
            // txtIPMask
            // 
            this.txtIPMask.BackColor = System.Drawing.Color.White;
            this.txtIPMask.Location = new System.Drawing.Point(185, 99);
            this.txtIPMask.MaxLength = 15;
            this.txtIPMask.Multiline = true;
            this.txtIPMask.Name = "txtIPMask";
            this.txtIPMask.Size = new System.Drawing.Size(141, 23);
            this.txtIPMask.TabIndex = 4;
            this.txtIPMask.Tag = "0,100000";
            this.txtIPMask.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            // 
            // txtIP
            // 
            this.txtIP.BackColor = System.Drawing.Color.White;
            this.txtIP.Location = new System.Drawing.Point(185, 71);
            this.txtIP.MaxLength = 15;
            this.txtIP.Multiline = true;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(141, 23);
            this.txtIP.TabIndex = 4;
            this.txtIP.Tag = "0,100000";
            this.txtIP.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            // 
            // TxtPort
            // 
            this.TxtPort.BackColor = System.Drawing.Color.White;
            this.TxtPort.Location = new System.Drawing.Point(185, 155);
            this.TxtPort.MaxLength = 100;
            this.TxtPort.Multiline = true;
            this.TxtPort.Name = "TxtPort";
            this.TxtPort.Size = new System.Drawing.Size(141, 23);
            this.TxtPort.TabIndex = 4;
            this.TxtPort.Tag = "0,100000";
            this.TxtPort.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            // 
            // LblPort
            // 
            this.LblPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LblPort.Location = new System.Drawing.Point(-3, 158);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new System.Drawing.Size(182, 18);
            this.LblPort.TabIndex = 0;
            this.LblPort.Text = "端口号:";
            this.LblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblGate
            // 
            this.LblGate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblGate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LblGate.Location = new System.Drawing.Point(-3, 130);
            this.LblGate.Name = "LblGate";
            this.LblGate.Size = new System.Drawing.Size(182, 18);
            this.LblGate.TabIndex = 0;
            this.LblGate.Text = "网关:";
            this.LblGate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblIPMask
            // 
            this.LblIPMask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblIPMask.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LblIPMask.Location = new System.Drawing.Point(-3, 102);
            this.LblIPMask.Name = "LblIPMask";
            this.LblIPMask.Size = new System.Drawing.Size(182, 18);
            this.LblIPMask.TabIndex = 0;
            this.LblIPMask.Text = "子网掩码:";
            this.LblIPMask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblIP
            // 
            this.LblIP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblIP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LblIP.Location = new System.Drawing.Point(-3, 74);
            this.LblIP.Name = "LblIP";
            this.LblIP.Size = new System.Drawing.Size(182, 18);
            this.LblIP.TabIndex = 0;
            this.LblIP.Text = "IP地址:";
            this.LblIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtID
            // 
            this.TxtID.BackColor = System.Drawing.Color.White;
            this.TxtID.Location = new System.Drawing.Point(185, 43);
            this.TxtID.MaxLength = 100;
            this.TxtID.Multiline = true;
            this.TxtID.Name = "TxtID";
            this.TxtID.Size = new System.Drawing.Size(141, 23);
            this.TxtID.TabIndex = 4;
            this.TxtID.Tag = "1,255";
            this.TxtID.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            // 
            // LblID
            // 
            this.LblID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LblID.Location = new System.Drawing.Point(-3, 46);
            this.LblID.Name = "LblID";
            this.LblID.Size = new System.Drawing.Size(182, 18);
            this.LblID.TabIndex = 0;
            this.LblID.Text = "ID地址(1~255):";
            this.LblID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtRegionCode
            // 
            this.TxtRegionCode.BackColor = System.Drawing.Color.White;
            this.TxtRegionCode.Location = new System.Drawing.Point(185, 15);
            this.TxtRegionCode.MaxLength = 5;
            this.TxtRegionCode.Multiline = true;
            this.TxtRegionCode.Name = "TxtRegionCode";
            this.TxtRegionCode.Size = new System.Drawing.Size(141, 23);
            this.TxtRegionCode.TabIndex = 4;
            this.TxtRegionCode.Tag = "0,65535";
            this.TxtRegionCode.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            // 
            // LblRegionCode
            // 
            this.LblRegionCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblRegionCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LblRegionCode.Location = new System.Drawing.Point(-3, 18);
            this.LblRegionCode.Name = "LblRegionCode";
            this.LblRegionCode.Size = new System.Drawing.Size(182, 18);
            this.LblRegionCode.TabIndex = 0;
            this.LblRegionCode.Text = "区域码(0~65535):";
            this.LblRegionCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmModifyUDPDev
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 294);
            this.Ctrbox = false;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmModifyUDPDev";
            this.ShowInTaskbar = false;
            this.SizeAble = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改设备信息";
            this.TitlePoint = new System.Drawing.Point(125, 5);
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Shown += new System.EventHandler(this.FrmModifyUDPDev_Shown);
            this.contentPanel.ResumeLayout(false);
            this.GpDev0.ResumeLayout(false);
            this.GpDev0.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
