namespace Lift
{
    public partial class FrmMain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            System.Windows.Forms.TabPage MainTab5_2;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CmbSysCheckRegionCode = new System.Windows.Forms.ComboBox();
            this.LblNote2 = new System.Windows.Forms.Label();
            this.LblDate0 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.GpHistory = new System.Windows.Forms.GroupBox();
            this.LblEFT = new System.Windows.Forms.Label();
            this.GridCheck = new System.Windows.Forms.DataGridView();
            this.ColCk0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCk1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCk2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCk3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCk4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCk5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCk6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RbSysCheck = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RbSysCheck0 = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnSysCheck = new System.Windows.Forms.Button();
            this.CmbCheckSetup = new System.Windows.Forms.ComboBox();
            this.CmbCheckSection = new System.Windows.Forms.ComboBox();
            this.TxtCheckDelay = new System.Windows.Forms.TextBox();
            this.LblDelay = new System.Windows.Forms.Label();
            this.LblSetup = new System.Windows.Forms.Label();
            this.LblSection = new System.Windows.Forms.Label();
            this.LblRegion = new System.Windows.Forms.Label();
            this.RdCk02 = new System.Windows.Forms.RadioButton();
            this.RdCk01 = new System.Windows.Forms.RadioButton();
            this.RbDevices = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RbDevices0 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbDevices1 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbDevices2 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbDevices3 = new System.Windows.Forms.ToolStripMenuItem();
            this.LblAdmin = new System.Windows.Forms.Label();
            this.MainTab0 = new System.Windows.Forms.TabControl();
            this.MainTab0_0 = new System.Windows.Forms.TabPage();
            this.GPRegUser = new System.Windows.Forms.GroupBox();
            this.CmbRegRegionCode = new System.Windows.Forms.ComboBox();
            this.TxtRegUserName = new System.Windows.Forms.TextBox();
            this.LblRegResut = new System.Windows.Forms.Label();
            this.CkSelAllDev = new System.Windows.Forms.CheckBox();
            this.CkTimes = new System.Windows.Forms.CheckBox();
            this.CkRegSpan = new System.Windows.Forms.CheckBox();
            this.BtnRegStart = new System.Windows.Forms.Button();
            this.R_Type1 = new System.Windows.Forms.RadioButton();
            this.R_Type0 = new System.Windows.Forms.RadioButton();
            this.CkForever = new System.Windows.Forms.CheckBox();
            this.RegIOET = new System.Windows.Forms.DateTimePicker();
            this.RegIOST = new System.Windows.Forms.DateTimePicker();
            this.RegValidData = new System.Windows.Forms.DateTimePicker();
            this.LblRegValidData = new System.Windows.Forms.Label();
            this.LblReg7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.LblReg6 = new System.Windows.Forms.Label();
            this.txtvalidTimes = new System.Windows.Forms.TextBox();
            this.LblRegUserName = new System.Windows.Forms.Label();
            this.CmbCMD1 = new System.Windows.Forms.ComboBox();
            this.CmbCMD2 = new System.Windows.Forms.ComboBox();
            this.GPRegDoor0 = new System.Windows.Forms.GroupBox();
            this.BtnRegFind = new System.Windows.Forms.Button();
            this.CmbRegDate = new System.Windows.Forms.ComboBox();
            this.CmbRegCardID = new System.Windows.Forms.ComboBox();
            this.TxtDoorBuild = new System.Windows.Forms.TextBox();
            this.DGRegUser = new System.Windows.Forms.DataGridView();
            this.ColReg0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReg1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReg2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReg3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReg4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReg5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReg6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReg7 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColReg8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReg9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblRegBuild = new System.Windows.Forms.Label();
            this.TxtRegDoorinfo = new System.Windows.Forms.TextBox();
            this.LblReginfo = new System.Windows.Forms.Label();
            this.BtnSelBuild = new System.Windows.Forms.Button();
            this.DeviceList1 = new System.Windows.Forms.DataGridView();
            this.DevCol0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDev0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDev1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDev2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDev3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDev4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDev5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDev6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDev7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDev8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColDev9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainTab0_1 = new System.Windows.Forms.TabPage();
            this.GPReglift0 = new System.Windows.Forms.GroupBox();
            this.TxtLiftBuild = new System.Windows.Forms.TextBox();
            this.TxtRegLiftinfo = new System.Windows.Forms.TextBox();
            this.DeviceList2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColDev10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColDev11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimMain = new System.Windows.Forms.Timer(this.components);
            this.Mnu_Language = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Lag_CHS = new System.Windows.Forms.ToolStripMenuItem();
            this.Lag_EN = new System.Windows.Forms.ToolStripMenuItem();
            this.Lag_User = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnMnu5 = new System.Windows.Forms.Button();
            this.BtnMnu4 = new System.Windows.Forms.Button();
            this.BtnMnu0 = new System.Windows.Forms.Button();
            this.BtnMnu1 = new System.Windows.Forms.Button();
            this.BtnMnu2 = new System.Windows.Forms.Button();
            this.BtnMnu3 = new System.Windows.Forms.Button();
            this.MainTab5 = new System.Windows.Forms.TabControl();
            this.MainTab5_0 = new System.Windows.Forms.TabPage();
            this.GPOption0 = new System.Windows.Forms.GroupBox();
            this.CmbRoot = new System.Windows.Forms.ComboBox();
            this.TxtUserRemark = new System.Windows.Forms.TextBox();
            this.TxtPsw2 = new System.Windows.Forms.TextBox();
            this.TxtPsw1 = new System.Windows.Forms.TextBox();
            this.TxtUserName = new System.Windows.Forms.TextBox();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.LblReMark = new System.Windows.Forms.Label();
            this.LblLevel = new System.Windows.Forms.Label();
            this.LblPsw2 = new System.Windows.Forms.Label();
            this.LblPsw1 = new System.Windows.Forms.Label();
            this.LblName = new System.Windows.Forms.Label();
            this.GridSysUser = new System.Windows.Forms.DataGridView();
            this.ColSys0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSys1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSys2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSys3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.MainTab5_1 = new System.Windows.Forms.TabPage();
            this.GpPort0 = new System.Windows.Forms.GroupBox();
            this.CmbPort0 = new System.Windows.Forms.ComboBox();
            this.CkTCPIP = new System.Windows.Forms.CheckBox();
            this.LblPort01 = new System.Windows.Forms.Label();
            this.BtnApply0 = new System.Windows.Forms.Button();
            this.LblComport = new System.Windows.Forms.Label();
            this.LblSpeed = new System.Windows.Forms.Label();
            this.CmbPort1 = new System.Windows.Forms.ComboBox();
            this.CmbSpeed0 = new System.Windows.Forms.ComboBox();
            this.CkConnect0 = new System.Windows.Forms.CheckBox();
            this.LblParity = new System.Windows.Forms.Label();
            this.CmbParity0 = new System.Windows.Forms.ComboBox();
            this.GpPort1 = new System.Windows.Forms.GroupBox();
            this.TxtGBPort = new System.Windows.Forms.TextBox();
            this.LblGBPort = new System.Windows.Forms.Label();
            this.TxtGBIP = new System.Windows.Forms.TextBox();
            this.LblGBIP = new System.Windows.Forms.Label();
            this.DGUDPFind = new System.Windows.Forms.DataGridView();
            this.UDP_Col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDP_Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDP_Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDP_Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDP_Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDP_Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDP_Col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDP_ColModiy = new System.Windows.Forms.DataGridViewImageColumn();
            this.UDP_ColReset = new System.Windows.Forms.DataGridViewImageColumn();
            this.BtnUDPFind = new System.Windows.Forms.Button();
            this.BtnCkReader = new System.Windows.Forms.Button();
            this.MainTab5_3 = new System.Windows.Forms.TabPage();
            this.TxtSqlAddress = new System.Windows.Forms.TextBox();
            this.TxtSqlPsw = new System.Windows.Forms.TextBox();
            this.TxtSqlUser = new System.Windows.Forms.TextBox();
            this.LblSqlUser = new System.Windows.Forms.Label();
            this.LblSqlPsw = new System.Windows.Forms.Label();
            this.LblSqlAddress = new System.Windows.Forms.Label();
            this.RDatabase02 = new System.Windows.Forms.RadioButton();
            this.RDatabase01 = new System.Windows.Forms.RadioButton();
            this.Btnbakup = new System.Windows.Forms.Button();
            this.BtnRecover = new System.Windows.Forms.Button();
            this.MainTab5_4 = new System.Windows.Forms.TabPage();
            this.lblTempCard2 = new System.Windows.Forms.Label();
            this.lblTempCard7 = new System.Windows.Forms.Label();
            this.TxtTempCard3 = new System.Windows.Forms.TextBox();
            this.lblTempCard5 = new System.Windows.Forms.Label();
            this.lblTempCard4 = new System.Windows.Forms.Label();
            this.BtnApply2 = new System.Windows.Forms.Button();
            this.TxtTempCard5 = new System.Windows.Forms.TextBox();
            this.TxtTempCard4 = new System.Windows.Forms.TextBox();
            this.TxtTempCard2 = new System.Windows.Forms.TextBox();
            this.TxtTempCard1 = new System.Windows.Forms.TextBox();
            this.TxtTempCard0 = new System.Windows.Forms.TextBox();
            this.lblTempCard6 = new System.Windows.Forms.Label();
            this.lblTempCard3 = new System.Windows.Forms.Label();
            this.lblTempCard1 = new System.Windows.Forms.Label();
            this.lblTempCard0 = new System.Windows.Forms.Label();
            this.CkTempCard = new System.Windows.Forms.CheckBox();
            this.MainTab5_5 = new System.Windows.Forms.TabPage();
            this.RLanguage1 = new System.Windows.Forms.RadioButton();
            this.RLanguage2 = new System.Windows.Forms.RadioButton();
            this.RLanguage0 = new System.Windows.Forms.RadioButton();
            this.BtnRight = new System.Windows.Forms.Button();
            this.MainTab4 = new System.Windows.Forms.TabControl();
            this.MainTab4_0 = new System.Windows.Forms.TabPage();
            this.GpRecords0 = new System.Windows.Forms.GroupBox();
            this.TxtIOId0 = new System.Windows.Forms.TextBox();
            this.CmbCardType0 = new System.Windows.Forms.ComboBox();
            this.CmbIORegionCode0 = new System.Windows.Forms.ComboBox();
            this.BtnSelGp = new System.Windows.Forms.Button();
            this.LblIODate0 = new System.Windows.Forms.Label();
            this.CkIOCount0 = new System.Windows.Forms.CheckBox();
            this.BtnIOFind0 = new System.Windows.Forms.Button();
            this.CmbIOCount0 = new System.Windows.Forms.ComboBox();
            this.DpIOET0 = new System.Windows.Forms.DateTimePicker();
            this.DpIOST0 = new System.Windows.Forms.DateTimePicker();
            this.lblCardType0 = new System.Windows.Forms.Label();
            this.TxtIOBuilds0 = new System.Windows.Forms.TextBox();
            this.LblRegionCode0 = new System.Windows.Forms.Label();
            this.LblIOInfo0 = new System.Windows.Forms.Label();
            this.LblIOBulid0 = new System.Windows.Forms.Label();
            this.TxtIOInfo0 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblIOId0 = new System.Windows.Forms.Label();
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
            this.RbIO = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RbIO3 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbIO4 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbIO0 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbIO1 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbIO2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MainTab4_1 = new System.Windows.Forms.TabPage();
            this.GpRecords1 = new System.Windows.Forms.GroupBox();
            this.TxtIOId1 = new System.Windows.Forms.TextBox();
            this.LblIOId1 = new System.Windows.Forms.Label();
            this.CmbCardType1 = new System.Windows.Forms.ComboBox();
            this.lblCardType1 = new System.Windows.Forms.Label();
            this.BtnSelGp1 = new System.Windows.Forms.Button();
            this.LblIODate1 = new System.Windows.Forms.Label();
            this.CkIOCount1 = new System.Windows.Forms.CheckBox();
            this.BtnIOFind1 = new System.Windows.Forms.Button();
            this.CmbIOCount1 = new System.Windows.Forms.ComboBox();
            this.DpIOET1 = new System.Windows.Forms.DateTimePicker();
            this.DpIOST1 = new System.Windows.Forms.DateTimePicker();
            this.TxtIOBuilds1 = new System.Windows.Forms.TextBox();
            this.LblIOInfo1 = new System.Windows.Forms.Label();
            this.LblIOBulid1 = new System.Windows.Forms.Label();
            this.TxtIOInfo1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.DGInOutList1 = new System.Windows.Forms.DataGridView();
            this.IO1_Col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IO1_Col12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainTab3 = new System.Windows.Forms.TabControl();
            this.MainTab3_0 = new System.Windows.Forms.TabPage();
            this.TreeDepart = new System.Windows.Forms.TreeView();
            this.RbMnuBuilds = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RbMnuBuilds0 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuBuilds1 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuBuilds2 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuBuilds3 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuBuilds4 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuBuilds5 = new System.Windows.Forms.ToolStripMenuItem();
            this.MainTab3_1 = new System.Windows.Forms.TabPage();
            this.BtnAccess = new System.Windows.Forms.Button();
            this.GpFindUser0 = new System.Windows.Forms.GroupBox();
            this.CmbRemianDys = new System.Windows.Forms.ComboBox();
            this.btnUserSearch0 = new System.Windows.Forms.Button();
            this.LblUserInfoCount0 = new System.Windows.Forms.Label();
            this.BtnPopTree0 = new System.Windows.Forms.Button();
            this.TxtCompany0 = new System.Windows.Forms.TextBox();
            this.LblRemainDays = new System.Windows.Forms.Label();
            this.lblCompany0 = new System.Windows.Forms.Label();
            this.txtUserInfo0 = new System.Windows.Forms.TextBox();
            this.lblUserInfo0 = new System.Windows.Forms.Label();
            this.CmbUserCardid0 = new System.Windows.Forms.ComboBox();
            this.BtnAddUserInfo = new System.Windows.Forms.Button();
            this.GridUserInfo0 = new System.Windows.Forms.DataGridView();
            this.ColUserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUserInfo0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUserInfo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUserInfo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUserInfo3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUserInfo4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUserInfo5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUserInfo6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColUserInfo7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUserInfo8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RbMnuUserInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RbMnuUserInfo1 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuUserInfo2 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuUserInfo7 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuUserInfo3 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuUserInfo4 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuUserInfo5 = new System.Windows.Forms.ToolStripMenuItem();
            this.RbMnuUserInfo6 = new System.Windows.Forms.ToolStripMenuItem();
            this.MainTab3_2 = new System.Windows.Forms.TabPage();
            this.GpFindUser1 = new System.Windows.Forms.GroupBox();
            this.btnUserSearch1 = new System.Windows.Forms.Button();
            this.LblUserInfoCount1 = new System.Windows.Forms.Label();
            this.BtnPopTree1 = new System.Windows.Forms.Button();
            this.TxtCompany1 = new System.Windows.Forms.TextBox();
            this.lblCompany1 = new System.Windows.Forms.Label();
            this.txtUserInfo1 = new System.Windows.Forms.TextBox();
            this.lblUserInfo1 = new System.Windows.Forms.Label();
            this.GridUserInfo1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoDoorBlack0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoDoorBlack1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoDoorBlack2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoDoorBlack3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoDoorBlack4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoDoorBlack5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoDoorBlack6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CoDoorBlack7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoDoorBlack8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRestore = new System.Windows.Forms.Button();
            this.MainTab3_3 = new System.Windows.Forms.TabPage();
            this.GpFindUser2 = new System.Windows.Forms.GroupBox();
            this.btnUserSearch2 = new System.Windows.Forms.Button();
            this.LblUserInfoCount2 = new System.Windows.Forms.Label();
            this.BtnPopTree2 = new System.Windows.Forms.Button();
            this.TxtCompany2 = new System.Windows.Forms.TextBox();
            this.lblCompany2 = new System.Windows.Forms.Label();
            this.txtUserInfo2 = new System.Windows.Forms.TextBox();
            this.lblUserInfo2 = new System.Windows.Forms.Label();
            this.GridUserInfo2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLiftBlack0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLiftBlack1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLiftBlack2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLiftBlack3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLiftBlack4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLiftBlack5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLiftBlack6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColLiftBlack7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLiftBlack8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainTab1 = new System.Windows.Forms.TabControl();
            this.MainTab1_0 = new System.Windows.Forms.TabPage();
            this.GpDev = new System.Windows.Forms.GroupBox();
            this.BtnAddDev = new System.Windows.Forms.Button();
            this.GridDevices = new System.Windows.Forms.DataGridView();
            this.DevCol_0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol_4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DevCol_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol_8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol_9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DevCol_10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnCheckOpen = new System.Windows.Forms.Button();
            this.BtnCnnDev = new System.Windows.Forms.Button();
            this.MainTab1_1 = new System.Windows.Forms.TabPage();
            this.BtnChangeUser = new System.Windows.Forms.Button();
            this.BtnCom = new System.Windows.Forms.Button();
            this.MainTab2_0 = new System.Windows.Forms.TabPage();
            this.GpAimDevice = new System.Windows.Forms.GroupBox();
            this.DgDoorDev1 = new System.Windows.Forms.DataGridView();
            this.NetDevCol_0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetDevCol_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetDevCol_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetDevCol_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetDevCol_4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.NetDevCol_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetDevCol_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetDevCol_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetDevCol_8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetDevCol_9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetDevCol_10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmbNetRegioncodes = new System.Windows.Forms.ComboBox();
            this.LblDsp = new System.Windows.Forms.Label();
            this.lblAimRegionCode = new System.Windows.Forms.Label();
            this.GroupTime = new System.Windows.Forms.GroupBox();
            this.CkSpan3 = new System.Windows.Forms.CheckBox();
            this.CkSpan2 = new System.Windows.Forms.CheckBox();
            this.CkSpan1 = new System.Windows.Forms.CheckBox();
            this.CkSpan0 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DtNet7 = new System.Windows.Forms.DateTimePicker();
            this.DtNet6 = new System.Windows.Forms.DateTimePicker();
            this.DtNet5 = new System.Windows.Forms.DateTimePicker();
            this.DtNet4 = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.BtnNet6 = new System.Windows.Forms.Button();
            this.BtnNet5 = new System.Windows.Forms.Button();
            this.CmbHd = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DtNet3 = new System.Windows.Forms.DateTimePicker();
            this.DtNet2 = new System.Windows.Forms.DateTimePicker();
            this.LblHld = new System.Windows.Forms.Label();
            this.DtNet1 = new System.Windows.Forms.DateTimePicker();
            this.DtNet0 = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.BtnOPLog = new System.Windows.Forms.Button();
            this.BtnAlarmRecords = new System.Windows.Forms.Button();
            this.BtnHF = new System.Windows.Forms.Button();
            this.BtnEmgency = new System.Windows.Forms.Button();
            this.GpNet0 = new System.Windows.Forms.GroupBox();
            this.CmbFFZ = new System.Windows.Forms.ComboBox();
            this.LblDate1 = new System.Windows.Forms.Label();
            this.CkAll = new System.Windows.Forms.CheckBox();
            this.TxtDeviceRegion = new System.Windows.Forms.TextBox();
            this.BtnFFZ = new System.Windows.Forms.Button();
            this.BtnWrite = new System.Windows.Forms.Button();
            this.BtnRead = new System.Windows.Forms.Button();
            this.BtnRst = new System.Windows.Forms.Button();
            this.CmbDeviceSection = new System.Windows.Forms.ComboBox();
            this.TxtDeviceDelay = new System.Windows.Forms.TextBox();
            this.LblNote0 = new System.Windows.Forms.Label();
            this.LblDelay1 = new System.Windows.Forms.Label();
            this.LblFFZ = new System.Windows.Forms.Label();
            this.LblRegion1 = new System.Windows.Forms.Label();
            this.LblSection1 = new System.Windows.Forms.Label();
            this.GpNet1 = new System.Windows.Forms.GroupBox();
            this.CkAlarm = new System.Windows.Forms.CheckBox();
            this.LblSpan = new System.Windows.Forms.Label();
            this.SpNet1 = new System.Windows.Forms.DateTimePicker();
            this.SpNet0 = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtOpenTime = new System.Windows.Forms.TextBox();
            this.LblOpenTime = new System.Windows.Forms.Label();
            this.BtnNet4 = new System.Windows.Forms.Button();
            this.BtnNet0 = new System.Windows.Forms.Button();
            this.BtnNet3 = new System.Windows.Forms.Button();
            this.txtNet = new System.Windows.Forms.TextBox();
            this.BtnNet2 = new System.Windows.Forms.Button();
            this.LblNote1 = new System.Windows.Forms.Label();
            this.BtnNet1 = new System.Windows.Forms.Button();
            this.LblNewAddress = new System.Windows.Forms.Label();
            this.MainTab2 = new System.Windows.Forms.TabControl();
            this.TxtCmpName = new System.Windows.Forms.TextBox();
            this.BtnAbout = new System.Windows.Forms.Button();
            MainTab5_2 = new System.Windows.Forms.TabPage();
            this.contentPanel.SuspendLayout();
            MainTab5_2.SuspendLayout();
            this.GpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCheck)).BeginInit();
            this.RbSysCheck.SuspendLayout();
            this.RbDevices.SuspendLayout();
            this.MainTab0.SuspendLayout();
            this.MainTab0_0.SuspendLayout();
            this.GPRegUser.SuspendLayout();
            this.GPRegDoor0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGRegUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceList1)).BeginInit();
            this.MainTab0_1.SuspendLayout();
            this.GPReglift0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceList2)).BeginInit();
            this.Mnu_Language.SuspendLayout();
            this.MainTab5.SuspendLayout();
            this.MainTab5_0.SuspendLayout();
            this.GPOption0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridSysUser)).BeginInit();
            this.MainTab5_1.SuspendLayout();
            this.GpPort0.SuspendLayout();
            this.GpPort1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGUDPFind)).BeginInit();
            this.MainTab5_3.SuspendLayout();
            this.MainTab5_4.SuspendLayout();
            this.MainTab5_5.SuspendLayout();
            this.MainTab4.SuspendLayout();
            this.MainTab4_0.SuspendLayout();
            this.GpRecords0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGInOutList0)).BeginInit();
            this.RbIO.SuspendLayout();
            this.MainTab4_1.SuspendLayout();
            this.GpRecords1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGInOutList1)).BeginInit();
            this.MainTab3.SuspendLayout();
            this.MainTab3_0.SuspendLayout();
            this.RbMnuBuilds.SuspendLayout();
            this.MainTab3_1.SuspendLayout();
            this.GpFindUser0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridUserInfo0)).BeginInit();
            this.RbMnuUserInfo.SuspendLayout();
            this.MainTab3_2.SuspendLayout();
            this.GpFindUser1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridUserInfo1)).BeginInit();
            this.MainTab3_3.SuspendLayout();
            this.GpFindUser2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridUserInfo2)).BeginInit();
            this.MainTab1.SuspendLayout();
            this.MainTab1_0.SuspendLayout();
            this.GpDev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDevices)).BeginInit();
            this.MainTab2_0.SuspendLayout();
            this.GpAimDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgDoorDev1)).BeginInit();
            this.GroupTime.SuspendLayout();
            this.GpNet0.SuspendLayout();
            this.GpNet1.SuspendLayout();
            this.MainTab2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.MainTab5);
            this.contentPanel.Controls.Add(this.MainTab0);
            this.contentPanel.Controls.Add(this.MainTab3);
            this.contentPanel.Controls.Add(this.MainTab2);
            this.contentPanel.Controls.Add(this.MainTab4);
            this.contentPanel.Controls.Add(this.MainTab1);
            // 
            // MainTab5_2
            // 
            MainTab5_2.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(MainTab5_2, "MainTab5_2");
            MainTab5_2.Controls.Add(this.CmbSysCheckRegionCode);
            MainTab5_2.Controls.Add(this.LblNote2);
            MainTab5_2.Controls.Add(this.LblDate0);
            MainTab5_2.Controls.Add(this.lblDate);
            MainTab5_2.Controls.Add(this.GpHistory);
            MainTab5_2.Controls.Add(this.BtnSysCheck);
            MainTab5_2.Controls.Add(this.CmbCheckSetup);
            MainTab5_2.Controls.Add(this.CmbCheckSection);
            MainTab5_2.Controls.Add(this.TxtCheckDelay);
            MainTab5_2.Controls.Add(this.LblDelay);
            MainTab5_2.Controls.Add(this.LblSetup);
            MainTab5_2.Controls.Add(this.LblSection);
            MainTab5_2.Controls.Add(this.LblRegion);
            MainTab5_2.Controls.Add(this.RdCk02);
            MainTab5_2.Controls.Add(this.RdCk01);
            MainTab5_2.Name = "MainTab5_2";
            // 
            // CmbSysCheckRegionCode
            // 
            this.CmbSysCheckRegionCode.FormattingEnabled = true;
            resources.ApplyResources(this.CmbSysCheckRegionCode, "CmbSysCheckRegionCode");
            this.CmbSysCheckRegionCode.Name = "CmbSysCheckRegionCode";
            // 
            // LblNote2
            // 
            this.LblNote2.AllowDrop = true;
            this.LblNote2.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.LblNote2, "LblNote2");
            this.LblNote2.Name = "LblNote2";
            // 
            // LblDate0
            // 
            this.LblDate0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LblDate0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.LblDate0, "LblDate0");
            this.LblDate0.Name = "LblDate0";
            // 
            // lblDate
            // 
            this.lblDate.AllowDrop = true;
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // GpHistory
            // 
            resources.ApplyResources(this.GpHistory, "GpHistory");
            this.GpHistory.Controls.Add(this.LblEFT);
            this.GpHistory.Controls.Add(this.GridCheck);
            this.GpHistory.Name = "GpHistory";
            this.GpHistory.TabStop = false;
            // 
            // LblEFT
            // 
            this.LblEFT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LblEFT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.LblEFT, "LblEFT");
            this.LblEFT.ForeColor = System.Drawing.Color.Black;
            this.LblEFT.Name = "LblEFT";
            // 
            // GridCheck
            // 
            this.GridCheck.AllowUserToAddRows = false;
            this.GridCheck.AllowUserToDeleteRows = false;
            this.GridCheck.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridCheck, "GridCheck");
            this.GridCheck.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridCheck.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridCheck.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GridCheck.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColCk0,
            this.ColCk1,
            this.ColCk2,
            this.ColCk3,
            this.ColCk4,
            this.ColCk5,
            this.ColCk6});
            this.GridCheck.ContextMenuStrip = this.RbSysCheck;
            this.GridCheck.EnableHeadersVisualStyles = false;
            this.GridCheck.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridCheck.Name = "GridCheck";
            this.GridCheck.ReadOnly = true;
            this.GridCheck.RowHeadersVisible = false;
            this.GridCheck.RowTemplate.Height = 20;
            this.GridCheck.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridCheck.TabStop = false;
            this.GridCheck.VirtualMode = true;
            this.GridCheck.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.GridCheck_CellValueNeeded);
            this.GridCheck.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridCheck_ColumnHeaderMouseClick);
            // 
            // ColCk0
            // 
            resources.ApplyResources(this.ColCk0, "ColCk0");
            this.ColCk0.Name = "ColCk0";
            this.ColCk0.ReadOnly = true;
            this.ColCk0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColCk1
            // 
            resources.ApplyResources(this.ColCk1, "ColCk1");
            this.ColCk1.Name = "ColCk1";
            this.ColCk1.ReadOnly = true;
            // 
            // ColCk2
            // 
            resources.ApplyResources(this.ColCk2, "ColCk2");
            this.ColCk2.Name = "ColCk2";
            this.ColCk2.ReadOnly = true;
            // 
            // ColCk3
            // 
            resources.ApplyResources(this.ColCk3, "ColCk3");
            this.ColCk3.Name = "ColCk3";
            this.ColCk3.ReadOnly = true;
            // 
            // ColCk4
            // 
            resources.ApplyResources(this.ColCk4, "ColCk4");
            this.ColCk4.Name = "ColCk4";
            this.ColCk4.ReadOnly = true;
            // 
            // ColCk5
            // 
            this.ColCk5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColCk5, "ColCk5");
            this.ColCk5.Name = "ColCk5";
            this.ColCk5.ReadOnly = true;
            this.ColCk5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCk6
            // 
            resources.ApplyResources(this.ColCk6, "ColCk6");
            this.ColCk6.Name = "ColCk6";
            this.ColCk6.ReadOnly = true;
            // 
            // RbSysCheck
            // 
            this.RbSysCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RbSysCheck0});
            this.RbSysCheck.Name = "RbSysCheck";
            resources.ApplyResources(this.RbSysCheck, "RbSysCheck");
            this.RbSysCheck.Opening += new System.ComponentModel.CancelEventHandler(this.RbSysCheck_Opening);
            // 
            // RbSysCheck0
            // 
            this.RbSysCheck0.Image = global::Lift.Properties.Resources.delete;
            this.RbSysCheck0.Name = "RbSysCheck0";
            resources.ApplyResources(this.RbSysCheck0, "RbSysCheck0");
            this.RbSysCheck0.Click += new System.EventHandler(this.RbSysCheck0_Click);
            // 
            // BtnSysCheck
            // 
            resources.ApplyResources(this.BtnSysCheck, "BtnSysCheck");
            this.BtnSysCheck.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnSysCheck.ForeColor = System.Drawing.Color.RoyalBlue;
            this.BtnSysCheck.Name = "BtnSysCheck";
            this.BtnSysCheck.Tag = "0";
            this.BtnSysCheck.UseVisualStyleBackColor = true;
            this.BtnSysCheck.Click += new System.EventHandler(this.BtnSysCheck_Click);
            // 
            // CmbCheckSetup
            // 
            this.CmbCheckSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CmbCheckSetup, "CmbCheckSetup");
            this.CmbCheckSetup.FormattingEnabled = true;
            this.CmbCheckSetup.Items.AddRange(new object[] {
            resources.GetString("CmbCheckSetup.Items"),
            resources.GetString("CmbCheckSetup.Items1"),
            resources.GetString("CmbCheckSetup.Items2")});
            this.CmbCheckSetup.Name = "CmbCheckSetup";
            // 
            // CmbCheckSection
            // 
            this.CmbCheckSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CmbCheckSection, "CmbCheckSection");
            this.CmbCheckSection.FormattingEnabled = true;
            this.CmbCheckSection.Items.AddRange(new object[] {
            resources.GetString("CmbCheckSection.Items"),
            resources.GetString("CmbCheckSection.Items1"),
            resources.GetString("CmbCheckSection.Items2"),
            resources.GetString("CmbCheckSection.Items3"),
            resources.GetString("CmbCheckSection.Items4"),
            resources.GetString("CmbCheckSection.Items5"),
            resources.GetString("CmbCheckSection.Items6"),
            resources.GetString("CmbCheckSection.Items7"),
            resources.GetString("CmbCheckSection.Items8"),
            resources.GetString("CmbCheckSection.Items9"),
            resources.GetString("CmbCheckSection.Items10"),
            resources.GetString("CmbCheckSection.Items11"),
            resources.GetString("CmbCheckSection.Items12"),
            resources.GetString("CmbCheckSection.Items13"),
            resources.GetString("CmbCheckSection.Items14"),
            resources.GetString("CmbCheckSection.Items15")});
            this.CmbCheckSection.Name = "CmbCheckSection";
            // 
            // TxtCheckDelay
            // 
            resources.ApplyResources(this.TxtCheckDelay, "TxtCheckDelay");
            this.TxtCheckDelay.Name = "TxtCheckDelay";
            // 
            // LblDelay
            // 
            this.LblDelay.AllowDrop = true;
            resources.ApplyResources(this.LblDelay, "LblDelay");
            this.LblDelay.Name = "LblDelay";
            // 
            // LblSetup
            // 
            resources.ApplyResources(this.LblSetup, "LblSetup");
            this.LblSetup.Name = "LblSetup";
            // 
            // LblSection
            // 
            resources.ApplyResources(this.LblSection, "LblSection");
            this.LblSection.Name = "LblSection";
            // 
            // LblRegion
            // 
            resources.ApplyResources(this.LblRegion, "LblRegion");
            this.LblRegion.Name = "LblRegion";
            // 
            // RdCk02
            // 
            this.RdCk02.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.RdCk02, "RdCk02");
            this.RdCk02.Name = "RdCk02";
            this.RdCk02.UseVisualStyleBackColor = true;
            // 
            // RdCk01
            // 
            this.RdCk01.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.RdCk01, "RdCk01");
            this.RdCk01.Name = "RdCk01";
            this.RdCk01.UseVisualStyleBackColor = true;
            this.RdCk01.CheckedChanged += new System.EventHandler(this.RdCheckk01_CheckedChanged);
            // 
            // RbDevices
            // 
            this.RbDevices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RbDevices0,
            this.RbDevices1,
            this.RbDevices2,
            this.RbDevices3});
            this.RbDevices.Name = "GridMnu";
            resources.ApplyResources(this.RbDevices, "RbDevices");
            this.RbDevices.Opening += new System.ComponentModel.CancelEventHandler(this.RbDevices_Opening);
            // 
            // RbDevices0
            // 
            this.RbDevices0.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.RbDevices0.Image = global::Lift.Properties.Resources.Edit;
            this.RbDevices0.Name = "RbDevices0";
            resources.ApplyResources(this.RbDevices0, "RbDevices0");
            this.RbDevices0.Tag = "0";
            this.RbDevices0.Click += new System.EventHandler(this.RbDevices_Click);
            // 
            // RbDevices1
            // 
            this.RbDevices1.Name = "RbDevices1";
            resources.ApplyResources(this.RbDevices1, "RbDevices1");
            this.RbDevices1.Tag = "1";
            this.RbDevices1.Click += new System.EventHandler(this.RbDevices_Click);
            // 
            // RbDevices2
            // 
            this.RbDevices2.Image = global::Lift.Properties.Resources.Export;
            this.RbDevices2.Name = "RbDevices2";
            resources.ApplyResources(this.RbDevices2, "RbDevices2");
            this.RbDevices2.Tag = "2";
            this.RbDevices2.Click += new System.EventHandler(this.RbDevices_Click);
            // 
            // RbDevices3
            // 
            this.RbDevices3.Image = global::Lift.Properties.Resources.Down;
            this.RbDevices3.Name = "RbDevices3";
            resources.ApplyResources(this.RbDevices3, "RbDevices3");
            this.RbDevices3.Tag = "3";
            this.RbDevices3.Click += new System.EventHandler(this.RbDevices_Click);
            // 
            // LblAdmin
            // 
            this.LblAdmin.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.LblAdmin.BackColor = System.Drawing.Color.LightGray;
            this.LblAdmin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.LblAdmin, "LblAdmin");
            this.LblAdmin.ForeColor = System.Drawing.Color.Blue;
            this.LblAdmin.Name = "LblAdmin";
            // 
            // MainTab0
            // 
            resources.ApplyResources(this.MainTab0, "MainTab0");
            this.MainTab0.Controls.Add(this.MainTab0_0);
            this.MainTab0.Controls.Add(this.MainTab0_1);
            this.MainTab0.Name = "MainTab0";
            this.MainTab0.SelectedIndex = 0;
            this.MainTab0.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.MainTab0.SelectedIndexChanged += new System.EventHandler(this.MainTab0_SelectedIndexChanged);
            this.MainTab0.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.MainTab0_Selecting);
            // 
            // MainTab0_0
            // 
            this.MainTab0_0.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.MainTab0_0, "MainTab0_0");
            this.MainTab0_0.Controls.Add(this.GPRegUser);
            this.MainTab0_0.Controls.Add(this.GPRegDoor0);
            this.MainTab0_0.Controls.Add(this.DeviceList1);
            this.MainTab0_0.Name = "MainTab0_0";
            // 
            // GPRegUser
            // 
            resources.ApplyResources(this.GPRegUser, "GPRegUser");
            this.GPRegUser.Controls.Add(this.CmbRegRegionCode);
            this.GPRegUser.Controls.Add(this.TxtRegUserName);
            this.GPRegUser.Controls.Add(this.LblRegResut);
            this.GPRegUser.Controls.Add(this.CkSelAllDev);
            this.GPRegUser.Controls.Add(this.CkTimes);
            this.GPRegUser.Controls.Add(this.CkRegSpan);
            this.GPRegUser.Controls.Add(this.BtnRegStart);
            this.GPRegUser.Controls.Add(this.R_Type1);
            this.GPRegUser.Controls.Add(this.R_Type0);
            this.GPRegUser.Controls.Add(this.CkForever);
            this.GPRegUser.Controls.Add(this.RegIOET);
            this.GPRegUser.Controls.Add(this.RegIOST);
            this.GPRegUser.Controls.Add(this.RegValidData);
            this.GPRegUser.Controls.Add(this.LblRegValidData);
            this.GPRegUser.Controls.Add(this.LblReg7);
            this.GPRegUser.Controls.Add(this.label13);
            this.GPRegUser.Controls.Add(this.LblReg6);
            this.GPRegUser.Controls.Add(this.txtvalidTimes);
            this.GPRegUser.Controls.Add(this.LblRegUserName);
            this.GPRegUser.Controls.Add(this.CmbCMD1);
            this.GPRegUser.Controls.Add(this.CmbCMD2);
            this.GPRegUser.Name = "GPRegUser";
            this.GPRegUser.TabStop = false;
            // 
            // CmbRegRegionCode
            // 
            this.CmbRegRegionCode.FormattingEnabled = true;
            resources.ApplyResources(this.CmbRegRegionCode, "CmbRegRegionCode");
            this.CmbRegRegionCode.Name = "CmbRegRegionCode";
            this.CmbRegRegionCode.SelectedIndexChanged += new System.EventHandler(this.CmbRegRegionCode_SelectedIndexChanged);
            this.CmbRegRegionCode.TextChanged += new System.EventHandler(this.CmbRegRegionCode_TextChanged);
            // 
            // TxtRegUserName
            // 
            resources.ApplyResources(this.TxtRegUserName, "TxtRegUserName");
            this.TxtRegUserName.Name = "TxtRegUserName";
            this.TxtRegUserName.ReadOnly = true;
            this.TxtRegUserName.TextChanged += new System.EventHandler(this.TxtRegUserName_TextChanged);
            // 
            // LblRegResut
            // 
            this.LblRegResut.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.LblRegResut, "LblRegResut");
            this.LblRegResut.ForeColor = System.Drawing.Color.Red;
            this.LblRegResut.Name = "LblRegResut";
            // 
            // CkSelAllDev
            // 
            resources.ApplyResources(this.CkSelAllDev, "CkSelAllDev");
            this.CkSelAllDev.Name = "CkSelAllDev";
            this.CkSelAllDev.UseVisualStyleBackColor = true;
            this.CkSelAllDev.CheckedChanged += new System.EventHandler(this.CkSelAllDev_CheckedChanged);
            // 
            // CkTimes
            // 
            resources.ApplyResources(this.CkTimes, "CkTimes");
            this.CkTimes.Name = "CkTimes";
            this.CkTimes.UseVisualStyleBackColor = true;
            this.CkTimes.CheckedChanged += new System.EventHandler(this.CkTimes_CheckedChanged);
            // 
            // CkRegSpan
            // 
            resources.ApplyResources(this.CkRegSpan, "CkRegSpan");
            this.CkRegSpan.Name = "CkRegSpan";
            this.CkRegSpan.UseVisualStyleBackColor = true;
            this.CkRegSpan.CheckedChanged += new System.EventHandler(this.CkRegSpan_CheckedChanged);
            // 
            // BtnRegStart
            // 
            resources.ApplyResources(this.BtnRegStart, "BtnRegStart");
            this.BtnRegStart.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnRegStart.ForeColor = System.Drawing.Color.RoyalBlue;
            this.BtnRegStart.Name = "BtnRegStart";
            this.BtnRegStart.Tag = "0";
            this.BtnRegStart.UseVisualStyleBackColor = true;
            this.BtnRegStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // R_Type1
            // 
            resources.ApplyResources(this.R_Type1, "R_Type1");
            this.R_Type1.Checked = true;
            this.R_Type1.Name = "R_Type1";
            this.R_Type1.TabStop = true;
            this.R_Type1.UseVisualStyleBackColor = true;
            this.R_Type1.CheckedChanged += new System.EventHandler(this.R_Type1_CheckedChanged);
            // 
            // R_Type0
            // 
            resources.ApplyResources(this.R_Type0, "R_Type0");
            this.R_Type0.Name = "R_Type0";
            this.R_Type0.UseVisualStyleBackColor = true;
            this.R_Type0.EnabledChanged += new System.EventHandler(this.CkRegSpan_CheckedChanged);
            // 
            // CkForever
            // 
            resources.ApplyResources(this.CkForever, "CkForever");
            this.CkForever.Name = "CkForever";
            this.CkForever.UseVisualStyleBackColor = true;
            this.CkForever.CheckedChanged += new System.EventHandler(this.CkForever_CheckedChanged);
            this.CkForever.EnabledChanged += new System.EventHandler(this.CkForever_CheckedChanged);
            // 
            // RegIOET
            // 
            resources.ApplyResources(this.RegIOET, "RegIOET");
            this.RegIOET.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.RegIOET.Name = "RegIOET";
            this.RegIOET.ShowUpDown = true;
            this.RegIOET.Value = new System.DateTime(2012, 6, 24, 23, 59, 59, 0);
            // 
            // RegIOST
            // 
            resources.ApplyResources(this.RegIOST, "RegIOST");
            this.RegIOST.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.RegIOST.Name = "RegIOST";
            this.RegIOST.ShowUpDown = true;
            this.RegIOST.Value = new System.DateTime(2012, 6, 24, 0, 0, 0, 0);
            // 
            // RegValidData
            // 
            resources.ApplyResources(this.RegValidData, "RegValidData");
            this.RegValidData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.RegValidData.Name = "RegValidData";
            this.RegValidData.Tag = "";
            // 
            // LblRegValidData
            // 
            resources.ApplyResources(this.LblRegValidData, "LblRegValidData");
            this.LblRegValidData.Name = "LblRegValidData";
            // 
            // LblReg7
            // 
            resources.ApplyResources(this.LblReg7, "LblReg7");
            this.LblReg7.Name = "LblReg7";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // LblReg6
            // 
            resources.ApplyResources(this.LblReg6, "LblReg6");
            this.LblReg6.Name = "LblReg6";
            // 
            // txtvalidTimes
            // 
            resources.ApplyResources(this.txtvalidTimes, "txtvalidTimes");
            this.txtvalidTimes.Name = "txtvalidTimes";
            this.txtvalidTimes.Tag = "0,65535";
            this.txtvalidTimes.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // LblRegUserName
            // 
            resources.ApplyResources(this.LblRegUserName, "LblRegUserName");
            this.LblRegUserName.Name = "LblRegUserName";
            // 
            // CmbCMD1
            // 
            this.CmbCMD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCMD1.FormattingEnabled = true;
            this.CmbCMD1.Items.AddRange(new object[] {
            resources.GetString("CmbCMD1.Items"),
            resources.GetString("CmbCMD1.Items1"),
            resources.GetString("CmbCMD1.Items2"),
            resources.GetString("CmbCMD1.Items3")});
            resources.ApplyResources(this.CmbCMD1, "CmbCMD1");
            this.CmbCMD1.Name = "CmbCMD1";
            this.CmbCMD1.SelectedIndexChanged += new System.EventHandler(this.CmbCommand1_SelectedIndexChanged);
            this.CmbCMD1.Click += new System.EventHandler(this.CmbCMD1_Click);
            // 
            // CmbCMD2
            // 
            this.CmbCMD2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCMD2.FormattingEnabled = true;
            this.CmbCMD2.Items.AddRange(new object[] {
            resources.GetString("CmbCMD2.Items"),
            resources.GetString("CmbCMD2.Items1"),
            resources.GetString("CmbCMD2.Items2"),
            resources.GetString("CmbCMD2.Items3"),
            resources.GetString("CmbCMD2.Items4")});
            resources.ApplyResources(this.CmbCMD2, "CmbCMD2");
            this.CmbCMD2.Name = "CmbCMD2";
            this.CmbCMD2.SelectedIndexChanged += new System.EventHandler(this.CmbCommand2_SelectedIndexChanged);
            this.CmbCMD2.Click += new System.EventHandler(this.CmbCMD2_Click);
            // 
            // GPRegDoor0
            // 
            resources.ApplyResources(this.GPRegDoor0, "GPRegDoor0");
            this.GPRegDoor0.Controls.Add(this.BtnRegFind);
            this.GPRegDoor0.Controls.Add(this.CmbRegDate);
            this.GPRegDoor0.Controls.Add(this.CmbRegCardID);
            this.GPRegDoor0.Controls.Add(this.TxtDoorBuild);
            this.GPRegDoor0.Controls.Add(this.DGRegUser);
            this.GPRegDoor0.Controls.Add(this.LblRegBuild);
            this.GPRegDoor0.Controls.Add(this.TxtRegDoorinfo);
            this.GPRegDoor0.Controls.Add(this.LblReginfo);
            this.GPRegDoor0.Controls.Add(this.BtnSelBuild);
            this.GPRegDoor0.Name = "GPRegDoor0";
            this.GPRegDoor0.TabStop = false;
            // 
            // BtnRegFind
            // 
            resources.ApplyResources(this.BtnRegFind, "BtnRegFind");
            this.BtnRegFind.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnRegFind.Name = "BtnRegFind";
            this.BtnRegFind.Tag = "0";
            this.BtnRegFind.UseVisualStyleBackColor = true;
            this.BtnRegFind.Click += new System.EventHandler(this.BtnRegFind_Click);
            // 
            // CmbRegDate
            // 
            this.CmbRegDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRegDate.FormattingEnabled = true;
            resources.ApplyResources(this.CmbRegDate, "CmbRegDate");
            this.CmbRegDate.Name = "CmbRegDate";
            this.CmbRegDate.SelectedIndexChanged += new System.EventHandler(this.CmbDate_SelectedIndexChanged);
            // 
            // CmbRegCardID
            // 
            this.CmbRegCardID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRegCardID.FormattingEnabled = true;
            resources.ApplyResources(this.CmbRegCardID, "CmbRegCardID");
            this.CmbRegCardID.Name = "CmbRegCardID";
            this.CmbRegCardID.SelectedIndexChanged += new System.EventHandler(this.CmbRegCardID_SelectedIndexChanged);
            // 
            // TxtDoorBuild
            // 
            resources.ApplyResources(this.TxtDoorBuild, "TxtDoorBuild");
            this.TxtDoorBuild.Name = "TxtDoorBuild";
            // 
            // DGRegUser
            // 
            this.DGRegUser.AllowUserToAddRows = false;
            this.DGRegUser.AllowUserToDeleteRows = false;
            this.DGRegUser.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DGRegUser, "DGRegUser");
            this.DGRegUser.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DGRegUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGRegUser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DGRegUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColReg0,
            this.ColReg1,
            this.ColReg2,
            this.ColReg3,
            this.ColReg4,
            this.ColReg5,
            this.ColReg6,
            this.ColReg7,
            this.ColReg8,
            this.ColReg9});
            this.DGRegUser.EnableHeadersVisualStyles = false;
            this.DGRegUser.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DGRegUser.MultiSelect = false;
            this.DGRegUser.Name = "DGRegUser";
            this.DGRegUser.RowHeadersVisible = false;
            this.DGRegUser.RowTemplate.Height = 20;
            this.DGRegUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGRegUser.Tag = "3";
            this.DGRegUser.VirtualMode = true;
            this.DGRegUser.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DGRegCard_CellValueNeeded);
            this.DGRegUser.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGRegUser_ColumnHeaderMouseClick);
            this.DGRegUser.SelectionChanged += new System.EventHandler(this.DGRegCard_SelectionChanged);
            this.DGRegUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGRegCard_KeyDown);
            this.DGRegUser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DGRegCard_MouseUp);
            // 
            // ColReg0
            // 
            resources.ApplyResources(this.ColReg0, "ColReg0");
            this.ColReg0.Name = "ColReg0";
            this.ColReg0.ReadOnly = true;
            this.ColReg0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColReg1
            // 
            resources.ApplyResources(this.ColReg1, "ColReg1");
            this.ColReg1.Name = "ColReg1";
            this.ColReg1.ReadOnly = true;
            this.ColReg1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColReg2
            // 
            resources.ApplyResources(this.ColReg2, "ColReg2");
            this.ColReg2.Name = "ColReg2";
            this.ColReg2.ReadOnly = true;
            this.ColReg2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColReg3
            // 
            resources.ApplyResources(this.ColReg3, "ColReg3");
            this.ColReg3.Name = "ColReg3";
            this.ColReg3.ReadOnly = true;
            this.ColReg3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColReg4
            // 
            resources.ApplyResources(this.ColReg4, "ColReg4");
            this.ColReg4.Name = "ColReg4";
            this.ColReg4.ReadOnly = true;
            this.ColReg4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColReg5
            // 
            resources.ApplyResources(this.ColReg5, "ColReg5");
            this.ColReg5.Name = "ColReg5";
            this.ColReg5.ReadOnly = true;
            this.ColReg5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColReg6
            // 
            resources.ApplyResources(this.ColReg6, "ColReg6");
            this.ColReg6.Name = "ColReg6";
            this.ColReg6.ReadOnly = true;
            this.ColReg6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColReg7
            // 
            this.ColReg7.AutoComplete = false;
            this.ColReg7.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.ColReg7, "ColReg7");
            this.ColReg7.Name = "ColReg7";
            this.ColReg7.ReadOnly = true;
            this.ColReg7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColReg8
            // 
            resources.ApplyResources(this.ColReg8, "ColReg8");
            this.ColReg8.Name = "ColReg8";
            this.ColReg8.ReadOnly = true;
            this.ColReg8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColReg8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColReg9
            // 
            this.ColReg9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColReg9, "ColReg9");
            this.ColReg9.Name = "ColReg9";
            this.ColReg9.ReadOnly = true;
            this.ColReg9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LblRegBuild
            // 
            resources.ApplyResources(this.LblRegBuild, "LblRegBuild");
            this.LblRegBuild.Name = "LblRegBuild";
            // 
            // TxtRegDoorinfo
            // 
            resources.ApplyResources(this.TxtRegDoorinfo, "TxtRegDoorinfo");
            this.TxtRegDoorinfo.Name = "TxtRegDoorinfo";
            this.TxtRegDoorinfo.TextChanged += new System.EventHandler(this.txtUserInfo_TextChanged);
            // 
            // LblReginfo
            // 
            resources.ApplyResources(this.LblReginfo, "LblReginfo");
            this.LblReginfo.Name = "LblReginfo";
            // 
            // BtnSelBuild
            // 
            resources.ApplyResources(this.BtnSelBuild, "BtnSelBuild");
            this.BtnSelBuild.Name = "BtnSelBuild";
            this.BtnSelBuild.UseVisualStyleBackColor = true;
            this.BtnSelBuild.Click += new System.EventHandler(this.BtnSelBuild_Click);
            // 
            // DeviceList1
            // 
            this.DeviceList1.AllowUserToAddRows = false;
            this.DeviceList1.AllowUserToDeleteRows = false;
            this.DeviceList1.AllowUserToResizeColumns = false;
            this.DeviceList1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DeviceList1, "DeviceList1");
            this.DeviceList1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DeviceList1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceList1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DeviceList1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DevCol0,
            this.ColDev0,
            this.DevCol1,
            this.ColDev1,
            this.DevCol2,
            this.ColDev2,
            this.DevCol3,
            this.ColDev3,
            this.DevCol4,
            this.ColDev4,
            this.DevCol5,
            this.ColDev5,
            this.DevCol6,
            this.ColDev6,
            this.DevCol7,
            this.ColDev7,
            this.DevCol8,
            this.ColDev8,
            this.Column7,
            this.ColDev9});
            this.DeviceList1.EnableHeadersVisualStyles = false;
            this.DeviceList1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DeviceList1.Name = "DeviceList1";
            this.DeviceList1.RowHeadersVisible = false;
            this.DeviceList1.RowTemplate.Height = 20;
            this.DeviceList1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DeviceList1.TabStop = false;
            this.DeviceList1.Tag = "3";
            // 
            // DevCol0
            // 
            resources.ApplyResources(this.DevCol0, "DevCol0");
            this.DevCol0.Name = "DevCol0";
            this.DevCol0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDev0
            // 
            resources.ApplyResources(this.ColDev0, "ColDev0");
            this.ColDev0.Name = "ColDev0";
            this.ColDev0.ReadOnly = true;
            this.ColDev0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDev0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DevCol1
            // 
            resources.ApplyResources(this.DevCol1, "DevCol1");
            this.DevCol1.Name = "DevCol1";
            this.DevCol1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDev1
            // 
            resources.ApplyResources(this.ColDev1, "ColDev1");
            this.ColDev1.Name = "ColDev1";
            this.ColDev1.ReadOnly = true;
            this.ColDev1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDev1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // DevCol2
            // 
            resources.ApplyResources(this.DevCol2, "DevCol2");
            this.DevCol2.Name = "DevCol2";
            this.DevCol2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDev2
            // 
            resources.ApplyResources(this.ColDev2, "ColDev2");
            this.ColDev2.Name = "ColDev2";
            this.ColDev2.ReadOnly = true;
            this.ColDev2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDev2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DevCol3
            // 
            resources.ApplyResources(this.DevCol3, "DevCol3");
            this.DevCol3.Name = "DevCol3";
            this.DevCol3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDev3
            // 
            resources.ApplyResources(this.ColDev3, "ColDev3");
            this.ColDev3.Name = "ColDev3";
            this.ColDev3.ReadOnly = true;
            this.ColDev3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDev3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DevCol4
            // 
            resources.ApplyResources(this.DevCol4, "DevCol4");
            this.DevCol4.Name = "DevCol4";
            this.DevCol4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDev4
            // 
            resources.ApplyResources(this.ColDev4, "ColDev4");
            this.ColDev4.Name = "ColDev4";
            this.ColDev4.ReadOnly = true;
            this.ColDev4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDev4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DevCol5
            // 
            resources.ApplyResources(this.DevCol5, "DevCol5");
            this.DevCol5.Name = "DevCol5";
            this.DevCol5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDev5
            // 
            resources.ApplyResources(this.ColDev5, "ColDev5");
            this.ColDev5.Name = "ColDev5";
            this.ColDev5.ReadOnly = true;
            this.ColDev5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDev5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DevCol6
            // 
            resources.ApplyResources(this.DevCol6, "DevCol6");
            this.DevCol6.Name = "DevCol6";
            this.DevCol6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDev6
            // 
            resources.ApplyResources(this.ColDev6, "ColDev6");
            this.ColDev6.Name = "ColDev6";
            this.ColDev6.ReadOnly = true;
            this.ColDev6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDev6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DevCol7
            // 
            resources.ApplyResources(this.DevCol7, "DevCol7");
            this.DevCol7.Name = "DevCol7";
            this.DevCol7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDev7
            // 
            resources.ApplyResources(this.ColDev7, "ColDev7");
            this.ColDev7.Name = "ColDev7";
            this.ColDev7.ReadOnly = true;
            this.ColDev7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDev7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DevCol8
            // 
            resources.ApplyResources(this.DevCol8, "DevCol8");
            this.DevCol8.Name = "DevCol8";
            this.DevCol8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDev8
            // 
            resources.ApplyResources(this.ColDev8, "ColDev8");
            this.ColDev8.Name = "ColDev8";
            this.ColDev8.ReadOnly = true;
            this.ColDev8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDev8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDev9
            // 
            resources.ApplyResources(this.ColDev9, "ColDev9");
            this.ColDev9.Name = "ColDev9";
            this.ColDev9.ReadOnly = true;
            this.ColDev9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDev9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MainTab0_1
            // 
            this.MainTab0_1.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.MainTab0_1, "MainTab0_1");
            this.MainTab0_1.Controls.Add(this.GPReglift0);
            this.MainTab0_1.Controls.Add(this.DeviceList2);
            this.MainTab0_1.Name = "MainTab0_1";
            // 
            // GPReglift0
            // 
            resources.ApplyResources(this.GPReglift0, "GPReglift0");
            this.GPReglift0.Controls.Add(this.TxtLiftBuild);
            this.GPReglift0.Controls.Add(this.TxtRegLiftinfo);
            this.GPReglift0.Name = "GPReglift0";
            this.GPReglift0.TabStop = false;
            // 
            // TxtLiftBuild
            // 
            resources.ApplyResources(this.TxtLiftBuild, "TxtLiftBuild");
            this.TxtLiftBuild.Name = "TxtLiftBuild";
            // 
            // TxtRegLiftinfo
            // 
            resources.ApplyResources(this.TxtRegLiftinfo, "TxtRegLiftinfo");
            this.TxtRegLiftinfo.Name = "TxtRegLiftinfo";
            this.TxtRegLiftinfo.TextChanged += new System.EventHandler(this.txtUserInfo_TextChanged);
            // 
            // DeviceList2
            // 
            this.DeviceList2.AllowUserToAddRows = false;
            this.DeviceList2.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.DeviceList2, "DeviceList2");
            this.DeviceList2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DeviceList2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DeviceList2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceList2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DeviceList2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn2,
            this.ColDev10,
            this.Column2,
            this.ColDev11});
            this.DeviceList2.EnableHeadersVisualStyles = false;
            this.DeviceList2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DeviceList2.Name = "DeviceList2";
            this.DeviceList2.ReadOnly = true;
            this.DeviceList2.RowHeadersVisible = false;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceList2.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.DeviceList2.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceList2.RowTemplate.Height = 25;
            this.DeviceList2.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceList2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DeviceList2.TabStop = false;
            this.DeviceList2.Tag = "3";
            this.DeviceList2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DeviceList2_CellContentClick);
            // 
            // dataGridViewCheckBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewCheckBoxColumn2, "dataGridViewCheckBoxColumn2");
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.ReadOnly = true;
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColDev10
            // 
            this.ColDev10.FillWeight = 40F;
            resources.ApplyResources(this.ColDev10, "ColDev10");
            this.ColDev10.Name = "ColDev10";
            this.ColDev10.ReadOnly = true;
            this.ColDev10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column2
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // ColDev11
            // 
            this.ColDev11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColDev11, "ColDev11");
            this.ColDev11.Name = "ColDev11";
            this.ColDev11.ReadOnly = true;
            this.ColDev11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TimMain
            // 
            this.TimMain.Interval = 200;
            this.TimMain.Tick += new System.EventHandler(this.TimMain_Tick);
            // 
            // Mnu_Language
            // 
            this.Mnu_Language.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Lag_CHS,
            this.Lag_EN,
            this.Lag_User});
            this.Mnu_Language.Name = "Mnu_Language";
            resources.ApplyResources(this.Mnu_Language, "Mnu_Language");
            // 
            // Lag_CHS
            // 
            this.Lag_CHS.Name = "Lag_CHS";
            resources.ApplyResources(this.Lag_CHS, "Lag_CHS");
            // 
            // Lag_EN
            // 
            this.Lag_EN.Name = "Lag_EN";
            resources.ApplyResources(this.Lag_EN, "Lag_EN");
            // 
            // Lag_User
            // 
            this.Lag_User.Name = "Lag_User";
            resources.ApplyResources(this.Lag_User, "Lag_User");
            // 
            // BtnMnu5
            // 
            this.BtnMnu5.AutoEllipsis = true;
            this.BtnMnu5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.BtnMnu5, "BtnMnu5");
            this.BtnMnu5.FlatAppearance.BorderSize = 0;
            this.BtnMnu5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu5.ForeColor = System.Drawing.Color.OrangeRed;
            this.BtnMnu5.Image = global::Lift.Properties.Resources.系统设置;
            this.BtnMnu5.Name = "BtnMnu5";
            this.BtnMnu5.Tag = "5";
            this.BtnMnu5.UseCompatibleTextRendering = true;
            this.BtnMnu5.UseVisualStyleBackColor = false;
            this.BtnMnu5.Click += new System.EventHandler(this.Change_Tab);
            this.BtnMnu5.MouseLeave += new System.EventHandler(this.btnMnu_MouseLeave);
            this.BtnMnu5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMnu_MouseMove);
            // 
            // BtnMnu4
            // 
            this.BtnMnu4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.BtnMnu4, "BtnMnu4");
            this.BtnMnu4.FlatAppearance.BorderSize = 0;
            this.BtnMnu4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu4.ForeColor = System.Drawing.Color.OrangeRed;
            this.BtnMnu4.Name = "BtnMnu4";
            this.BtnMnu4.Tag = "4";
            this.BtnMnu4.UseCompatibleTextRendering = true;
            this.BtnMnu4.UseVisualStyleBackColor = false;
            this.BtnMnu4.Click += new System.EventHandler(this.Change_Tab);
            this.BtnMnu4.MouseLeave += new System.EventHandler(this.btnMnu_MouseLeave);
            this.BtnMnu4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMnu_MouseMove);
            // 
            // BtnMnu0
            // 
            this.BtnMnu0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.BtnMnu0, "BtnMnu0");
            this.BtnMnu0.FlatAppearance.BorderSize = 0;
            this.BtnMnu0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu0.ForeColor = System.Drawing.Color.OrangeRed;
            this.BtnMnu0.Name = "BtnMnu0";
            this.BtnMnu0.Tag = "0";
            this.BtnMnu0.UseCompatibleTextRendering = true;
            this.BtnMnu0.UseVisualStyleBackColor = false;
            this.BtnMnu0.Click += new System.EventHandler(this.Change_Tab);
            this.BtnMnu0.MouseLeave += new System.EventHandler(this.btnMnu_MouseLeave);
            this.BtnMnu0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMnu_MouseMove);
            // 
            // BtnMnu1
            // 
            this.BtnMnu1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.BtnMnu1, "BtnMnu1");
            this.BtnMnu1.FlatAppearance.BorderSize = 0;
            this.BtnMnu1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu1.ForeColor = System.Drawing.Color.OrangeRed;
            this.BtnMnu1.Name = "BtnMnu1";
            this.BtnMnu1.Tag = "1";
            this.BtnMnu1.UseCompatibleTextRendering = true;
            this.BtnMnu1.UseVisualStyleBackColor = false;
            this.BtnMnu1.Click += new System.EventHandler(this.Change_Tab);
            this.BtnMnu1.MouseLeave += new System.EventHandler(this.btnMnu_MouseLeave);
            this.BtnMnu1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMnu_MouseMove);
            // 
            // BtnMnu2
            // 
            this.BtnMnu2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.BtnMnu2, "BtnMnu2");
            this.BtnMnu2.FlatAppearance.BorderSize = 0;
            this.BtnMnu2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu2.ForeColor = System.Drawing.Color.OrangeRed;
            this.BtnMnu2.Name = "BtnMnu2";
            this.BtnMnu2.Tag = "2";
            this.BtnMnu2.UseCompatibleTextRendering = true;
            this.BtnMnu2.UseVisualStyleBackColor = false;
            this.BtnMnu2.Click += new System.EventHandler(this.Change_Tab);
            this.BtnMnu2.MouseLeave += new System.EventHandler(this.btnMnu_MouseLeave);
            this.BtnMnu2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMnu_MouseMove);
            // 
            // BtnMnu3
            // 
            this.BtnMnu3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.BtnMnu3, "BtnMnu3");
            this.BtnMnu3.FlatAppearance.BorderSize = 0;
            this.BtnMnu3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnMnu3.ForeColor = System.Drawing.Color.OrangeRed;
            this.BtnMnu3.Name = "BtnMnu3";
            this.BtnMnu3.Tag = "3";
            this.BtnMnu3.UseCompatibleTextRendering = true;
            this.BtnMnu3.UseVisualStyleBackColor = false;
            this.BtnMnu3.Click += new System.EventHandler(this.Change_Tab);
            this.BtnMnu3.MouseLeave += new System.EventHandler(this.btnMnu_MouseLeave);
            this.BtnMnu3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMnu_MouseMove);
            // 
            // MainTab5
            // 
            resources.ApplyResources(this.MainTab5, "MainTab5");
            this.MainTab5.Controls.Add(this.MainTab5_0);
            this.MainTab5.Controls.Add(this.MainTab5_1);
            this.MainTab5.Controls.Add(MainTab5_2);
            this.MainTab5.Controls.Add(this.MainTab5_3);
            this.MainTab5.Controls.Add(this.MainTab5_4);
            this.MainTab5.Controls.Add(this.MainTab5_5);
            this.MainTab5.Name = "MainTab5";
            this.MainTab5.SelectedIndex = 0;
            this.MainTab5.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.MainTab5.SelectedIndexChanged += new System.EventHandler(this.MainTab5_SelectedIndexChanged);
            // 
            // MainTab5_0
            // 
            this.MainTab5_0.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.MainTab5_0, "MainTab5_0");
            this.MainTab5_0.Controls.Add(this.GPOption0);
            this.MainTab5_0.Controls.Add(this.GridSysUser);
            this.MainTab5_0.Name = "MainTab5_0";
            // 
            // GPOption0
            // 
            resources.ApplyResources(this.GPOption0, "GPOption0");
            this.GPOption0.BackColor = System.Drawing.Color.Transparent;
            this.GPOption0.Controls.Add(this.CmbRoot);
            this.GPOption0.Controls.Add(this.TxtUserRemark);
            this.GPOption0.Controls.Add(this.TxtPsw2);
            this.GPOption0.Controls.Add(this.TxtPsw1);
            this.GPOption0.Controls.Add(this.TxtUserName);
            this.GPOption0.Controls.Add(this.BtnAdd);
            this.GPOption0.Controls.Add(this.LblReMark);
            this.GPOption0.Controls.Add(this.LblLevel);
            this.GPOption0.Controls.Add(this.LblPsw2);
            this.GPOption0.Controls.Add(this.LblPsw1);
            this.GPOption0.Controls.Add(this.LblName);
            this.GPOption0.Name = "GPOption0";
            this.GPOption0.TabStop = false;
            // 
            // CmbRoot
            // 
            this.CmbRoot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRoot.FormattingEnabled = true;
            this.CmbRoot.Items.AddRange(new object[] {
            resources.GetString("CmbRoot.Items"),
            resources.GetString("CmbRoot.Items1"),
            resources.GetString("CmbRoot.Items2")});
            resources.ApplyResources(this.CmbRoot, "CmbRoot");
            this.CmbRoot.Name = "CmbRoot";
            // 
            // TxtUserRemark
            // 
            resources.ApplyResources(this.TxtUserRemark, "TxtUserRemark");
            this.TxtUserRemark.Name = "TxtUserRemark";
            // 
            // TxtPsw2
            // 
            resources.ApplyResources(this.TxtPsw2, "TxtPsw2");
            this.TxtPsw2.Name = "TxtPsw2";
            // 
            // TxtPsw1
            // 
            resources.ApplyResources(this.TxtPsw1, "TxtPsw1");
            this.TxtPsw1.Name = "TxtPsw1";
            // 
            // TxtUserName
            // 
            resources.ApplyResources(this.TxtUserName, "TxtUserName");
            this.TxtUserName.Name = "TxtUserName";
            // 
            // BtnAdd
            // 
            resources.ApplyResources(this.BtnAdd, "BtnAdd");
            this.BtnAdd.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Tag = "0";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAddUser_Click);
            // 
            // LblReMark
            // 
            resources.ApplyResources(this.LblReMark, "LblReMark");
            this.LblReMark.Name = "LblReMark";
            // 
            // LblLevel
            // 
            resources.ApplyResources(this.LblLevel, "LblLevel");
            this.LblLevel.Name = "LblLevel";
            // 
            // LblPsw2
            // 
            resources.ApplyResources(this.LblPsw2, "LblPsw2");
            this.LblPsw2.Name = "LblPsw2";
            // 
            // LblPsw1
            // 
            resources.ApplyResources(this.LblPsw1, "LblPsw1");
            this.LblPsw1.Name = "LblPsw1";
            // 
            // LblName
            // 
            resources.ApplyResources(this.LblName, "LblName");
            this.LblName.Name = "LblName";
            // 
            // GridSysUser
            // 
            this.GridSysUser.AllowUserToAddRows = false;
            this.GridSysUser.AllowUserToDeleteRows = false;
            this.GridSysUser.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridSysUser, "GridSysUser");
            this.GridSysUser.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridSysUser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridSysUser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.GridSysUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColSys0,
            this.ColSys1,
            this.ColSys2,
            this.ColSys3,
            this.ColEdit,
            this.ColDel});
            this.GridSysUser.EnableHeadersVisualStyles = false;
            this.GridSysUser.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridSysUser.MultiSelect = false;
            this.GridSysUser.Name = "GridSysUser";
            this.GridSysUser.ReadOnly = true;
            this.GridSysUser.RowHeadersVisible = false;
            this.GridSysUser.RowTemplate.Height = 20;
            this.GridSysUser.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridSysUser.TabStop = false;
            this.GridSysUser.VirtualMode = true;
            this.GridSysUser.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridSysUser_CellContentClick);
            this.GridSysUser.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridSysUser_CellDoubleClick);
            this.GridSysUser.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.GridSysUser_CellValueNeeded);
            this.GridSysUser.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridSysUser_ColumnHeaderMouseClick);
            // 
            // ColSys0
            // 
            resources.ApplyResources(this.ColSys0, "ColSys0");
            this.ColSys0.Name = "ColSys0";
            this.ColSys0.ReadOnly = true;
            // 
            // ColSys1
            // 
            resources.ApplyResources(this.ColSys1, "ColSys1");
            this.ColSys1.Name = "ColSys1";
            this.ColSys1.ReadOnly = true;
            // 
            // ColSys2
            // 
            resources.ApplyResources(this.ColSys2, "ColSys2");
            this.ColSys2.Name = "ColSys2";
            this.ColSys2.ReadOnly = true;
            // 
            // ColSys3
            // 
            this.ColSys3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColSys3, "ColSys3");
            this.ColSys3.Name = "ColSys3";
            this.ColSys3.ReadOnly = true;
            this.ColSys3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColEdit
            // 
            resources.ApplyResources(this.ColEdit, "ColEdit");
            this.ColEdit.Image = ((System.Drawing.Image)(resources.GetObject("ColEdit.Image")));
            this.ColEdit.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.ColEdit.Name = "ColEdit";
            this.ColEdit.ReadOnly = true;
            this.ColEdit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColDel
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle2.NullValue")));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Green;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            this.ColDel.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.ColDel, "ColDel");
            this.ColDel.Image = ((System.Drawing.Image)(resources.GetObject("ColDel.Image")));
            this.ColDel.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.ColDel.Name = "ColDel";
            this.ColDel.ReadOnly = true;
            this.ColDel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // MainTab5_1
            // 
            this.MainTab5_1.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.MainTab5_1, "MainTab5_1");
            this.MainTab5_1.Controls.Add(this.GpPort0);
            this.MainTab5_1.Controls.Add(this.GpPort1);
            this.MainTab5_1.Controls.Add(this.BtnCkReader);
            this.MainTab5_1.Name = "MainTab5_1";
            // 
            // GpPort0
            // 
            this.GpPort0.Controls.Add(this.CmbPort0);
            this.GpPort0.Controls.Add(this.CkTCPIP);
            this.GpPort0.Controls.Add(this.LblPort01);
            this.GpPort0.Controls.Add(this.BtnApply0);
            this.GpPort0.Controls.Add(this.LblComport);
            this.GpPort0.Controls.Add(this.LblSpeed);
            this.GpPort0.Controls.Add(this.CmbPort1);
            this.GpPort0.Controls.Add(this.CmbSpeed0);
            this.GpPort0.Controls.Add(this.CkConnect0);
            this.GpPort0.Controls.Add(this.LblParity);
            this.GpPort0.Controls.Add(this.CmbParity0);
            resources.ApplyResources(this.GpPort0, "GpPort0");
            this.GpPort0.Name = "GpPort0";
            this.GpPort0.TabStop = false;
            // 
            // CmbPort0
            // 
            this.CmbPort0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPort0.FormattingEnabled = true;
            this.CmbPort0.Items.AddRange(new object[] {
            resources.GetString("CmbPort0.Items"),
            resources.GetString("CmbPort0.Items1"),
            resources.GetString("CmbPort0.Items2"),
            resources.GetString("CmbPort0.Items3"),
            resources.GetString("CmbPort0.Items4"),
            resources.GetString("CmbPort0.Items5"),
            resources.GetString("CmbPort0.Items6"),
            resources.GetString("CmbPort0.Items7"),
            resources.GetString("CmbPort0.Items8"),
            resources.GetString("CmbPort0.Items9"),
            resources.GetString("CmbPort0.Items10"),
            resources.GetString("CmbPort0.Items11"),
            resources.GetString("CmbPort0.Items12"),
            resources.GetString("CmbPort0.Items13"),
            resources.GetString("CmbPort0.Items14"),
            resources.GetString("CmbPort0.Items15"),
            resources.GetString("CmbPort0.Items16"),
            resources.GetString("CmbPort0.Items17"),
            resources.GetString("CmbPort0.Items18"),
            resources.GetString("CmbPort0.Items19"),
            resources.GetString("CmbPort0.Items20")});
            resources.ApplyResources(this.CmbPort0, "CmbPort0");
            this.CmbPort0.Name = "CmbPort0";
            this.CmbPort0.SelectedIndexChanged += new System.EventHandler(this.CmbPort_SelectedIndexChanged);
            // 
            // CkTCPIP
            // 
            resources.ApplyResources(this.CkTCPIP, "CkTCPIP");
            this.CkTCPIP.ForeColor = System.Drawing.Color.OrangeRed;
            this.CkTCPIP.Name = "CkTCPIP";
            this.CkTCPIP.UseVisualStyleBackColor = true;
            this.CkTCPIP.CheckedChanged += new System.EventHandler(this.CkConnect_CheckedChanged);
            // 
            // LblPort01
            // 
            resources.ApplyResources(this.LblPort01, "LblPort01");
            this.LblPort01.Name = "LblPort01";
            // 
            // BtnApply0
            // 
            resources.ApplyResources(this.BtnApply0, "BtnApply0");
            this.BtnApply0.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnApply0.Name = "BtnApply0";
            this.BtnApply0.Tag = "0";
            this.BtnApply0.UseVisualStyleBackColor = true;
            this.BtnApply0.Click += new System.EventHandler(this.BtnComApply_Click);
            // 
            // LblComport
            // 
            resources.ApplyResources(this.LblComport, "LblComport");
            this.LblComport.Name = "LblComport";
            // 
            // LblSpeed
            // 
            resources.ApplyResources(this.LblSpeed, "LblSpeed");
            this.LblSpeed.Name = "LblSpeed";
            // 
            // CmbPort1
            // 
            this.CmbPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CmbPort1, "CmbPort1");
            this.CmbPort1.FormattingEnabled = true;
            this.CmbPort1.Items.AddRange(new object[] {
            resources.GetString("CmbPort1.Items"),
            resources.GetString("CmbPort1.Items1"),
            resources.GetString("CmbPort1.Items2"),
            resources.GetString("CmbPort1.Items3"),
            resources.GetString("CmbPort1.Items4"),
            resources.GetString("CmbPort1.Items5"),
            resources.GetString("CmbPort1.Items6"),
            resources.GetString("CmbPort1.Items7"),
            resources.GetString("CmbPort1.Items8"),
            resources.GetString("CmbPort1.Items9"),
            resources.GetString("CmbPort1.Items10"),
            resources.GetString("CmbPort1.Items11"),
            resources.GetString("CmbPort1.Items12"),
            resources.GetString("CmbPort1.Items13"),
            resources.GetString("CmbPort1.Items14"),
            resources.GetString("CmbPort1.Items15"),
            resources.GetString("CmbPort1.Items16"),
            resources.GetString("CmbPort1.Items17"),
            resources.GetString("CmbPort1.Items18"),
            resources.GetString("CmbPort1.Items19"),
            resources.GetString("CmbPort1.Items20")});
            this.CmbPort1.Name = "CmbPort1";
            this.CmbPort1.SelectedIndexChanged += new System.EventHandler(this.CmbPort_SelectedIndexChanged);
            // 
            // CmbSpeed0
            // 
            this.CmbSpeed0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSpeed0.FormattingEnabled = true;
            this.CmbSpeed0.Items.AddRange(new object[] {
            resources.GetString("CmbSpeed0.Items"),
            resources.GetString("CmbSpeed0.Items1"),
            resources.GetString("CmbSpeed0.Items2"),
            resources.GetString("CmbSpeed0.Items3"),
            resources.GetString("CmbSpeed0.Items4")});
            resources.ApplyResources(this.CmbSpeed0, "CmbSpeed0");
            this.CmbSpeed0.Name = "CmbSpeed0";
            this.CmbSpeed0.SelectedIndexChanged += new System.EventHandler(this.CmbPort_SelectedIndexChanged);
            // 
            // CkConnect0
            // 
            resources.ApplyResources(this.CkConnect0, "CkConnect0");
            this.CkConnect0.ForeColor = System.Drawing.Color.OrangeRed;
            this.CkConnect0.Name = "CkConnect0";
            this.CkConnect0.UseVisualStyleBackColor = true;
            this.CkConnect0.CheckedChanged += new System.EventHandler(this.CkConnect_CheckedChanged);
            // 
            // LblParity
            // 
            resources.ApplyResources(this.LblParity, "LblParity");
            this.LblParity.Name = "LblParity";
            // 
            // CmbParity0
            // 
            this.CmbParity0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbParity0.FormattingEnabled = true;
            this.CmbParity0.Items.AddRange(new object[] {
            resources.GetString("CmbParity0.Items"),
            resources.GetString("CmbParity0.Items1"),
            resources.GetString("CmbParity0.Items2")});
            resources.ApplyResources(this.CmbParity0, "CmbParity0");
            this.CmbParity0.Name = "CmbParity0";
            this.CmbParity0.SelectedIndexChanged += new System.EventHandler(this.CmbPort_SelectedIndexChanged);
            // 
            // GpPort1
            // 
            resources.ApplyResources(this.GpPort1, "GpPort1");
            this.GpPort1.Controls.Add(this.TxtGBPort);
            this.GpPort1.Controls.Add(this.LblGBPort);
            this.GpPort1.Controls.Add(this.TxtGBIP);
            this.GpPort1.Controls.Add(this.LblGBIP);
            this.GpPort1.Controls.Add(this.DGUDPFind);
            this.GpPort1.Controls.Add(this.BtnUDPFind);
            this.GpPort1.Name = "GpPort1";
            this.GpPort1.TabStop = false;
            // 
            // TxtGBPort
            // 
            this.TxtGBPort.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.TxtGBPort, "TxtGBPort");
            this.TxtGBPort.ForeColor = System.Drawing.Color.Blue;
            this.TxtGBPort.Name = "TxtGBPort";
            this.TxtGBPort.Tag = "0,100000";
            this.TxtGBPort.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // LblGBPort
            // 
            resources.ApplyResources(this.LblGBPort, "LblGBPort");
            this.LblGBPort.Name = "LblGBPort";
            // 
            // TxtGBIP
            // 
            this.TxtGBIP.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.TxtGBIP, "TxtGBIP");
            this.TxtGBIP.ForeColor = System.Drawing.Color.Blue;
            this.TxtGBIP.Name = "TxtGBIP";
            this.TxtGBIP.Tag = "0,100000";
            // 
            // LblGBIP
            // 
            resources.ApplyResources(this.LblGBIP, "LblGBIP");
            this.LblGBIP.Name = "LblGBIP";
            // 
            // DGUDPFind
            // 
            this.DGUDPFind.AllowUserToAddRows = false;
            this.DGUDPFind.AllowUserToDeleteRows = false;
            this.DGUDPFind.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DGUDPFind, "DGUDPFind");
            this.DGUDPFind.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DGUDPFind.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGUDPFind.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.DGUDPFind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UDP_Col0,
            this.UDP_Col1,
            this.UDP_Col2,
            this.UDP_Col3,
            this.UDP_Col4,
            this.UDP_Col5,
            this.UDP_Col6,
            this.UDP_ColModiy,
            this.UDP_ColReset});
            this.DGUDPFind.EnableHeadersVisualStyles = false;
            this.DGUDPFind.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DGUDPFind.Name = "DGUDPFind";
            this.DGUDPFind.ReadOnly = true;
            this.DGUDPFind.RowHeadersVisible = false;
            this.DGUDPFind.RowTemplate.Height = 20;
            this.DGUDPFind.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGUDPFind.TabStop = false;
            this.DGUDPFind.VirtualMode = true;
            this.DGUDPFind.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGUDPFind_CellContentClick);
            this.DGUDPFind.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DGUDPFind_CellValueNeeded);
            this.DGUDPFind.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGUDPFind_ColumnHeaderMouseClick);
            // 
            // UDP_Col0
            // 
            resources.ApplyResources(this.UDP_Col0, "UDP_Col0");
            this.UDP_Col0.Name = "UDP_Col0";
            this.UDP_Col0.ReadOnly = true;
            // 
            // UDP_Col1
            // 
            resources.ApplyResources(this.UDP_Col1, "UDP_Col1");
            this.UDP_Col1.Name = "UDP_Col1";
            this.UDP_Col1.ReadOnly = true;
            // 
            // UDP_Col2
            // 
            resources.ApplyResources(this.UDP_Col2, "UDP_Col2");
            this.UDP_Col2.Name = "UDP_Col2";
            this.UDP_Col2.ReadOnly = true;
            // 
            // UDP_Col3
            // 
            resources.ApplyResources(this.UDP_Col3, "UDP_Col3");
            this.UDP_Col3.Name = "UDP_Col3";
            this.UDP_Col3.ReadOnly = true;
            this.UDP_Col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UDP_Col4
            // 
            resources.ApplyResources(this.UDP_Col4, "UDP_Col4");
            this.UDP_Col4.Name = "UDP_Col4";
            this.UDP_Col4.ReadOnly = true;
            // 
            // UDP_Col5
            // 
            resources.ApplyResources(this.UDP_Col5, "UDP_Col5");
            this.UDP_Col5.Name = "UDP_Col5";
            this.UDP_Col5.ReadOnly = true;
            // 
            // UDP_Col6
            // 
            resources.ApplyResources(this.UDP_Col6, "UDP_Col6");
            this.UDP_Col6.Name = "UDP_Col6";
            this.UDP_Col6.ReadOnly = true;
            // 
            // UDP_ColModiy
            // 
            resources.ApplyResources(this.UDP_ColModiy, "UDP_ColModiy");
            this.UDP_ColModiy.Image = ((System.Drawing.Image)(resources.GetObject("UDP_ColModiy.Image")));
            this.UDP_ColModiy.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.UDP_ColModiy.Name = "UDP_ColModiy";
            this.UDP_ColModiy.ReadOnly = true;
            this.UDP_ColModiy.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // UDP_ColReset
            // 
            resources.ApplyResources(this.UDP_ColReset, "UDP_ColReset");
            this.UDP_ColReset.Image = global::Lift.Properties.Resources.purge;
            this.UDP_ColReset.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.UDP_ColReset.Name = "UDP_ColReset";
            this.UDP_ColReset.ReadOnly = true;
            this.UDP_ColReset.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.UDP_ColReset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // BtnUDPFind
            // 
            resources.ApplyResources(this.BtnUDPFind, "BtnUDPFind");
            this.BtnUDPFind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnUDPFind.ForeColor = System.Drawing.Color.White;
            this.BtnUDPFind.Image = global::Lift.Properties.Resources.net1;
            this.BtnUDPFind.Name = "BtnUDPFind";
            this.BtnUDPFind.Tag = "0";
            this.BtnUDPFind.UseVisualStyleBackColor = false;
            this.BtnUDPFind.Click += new System.EventHandler(this.BtnUDPFind_Click);
            // 
            // BtnCkReader
            // 
            resources.ApplyResources(this.BtnCkReader, "BtnCkReader");
            this.BtnCkReader.BackColor = System.Drawing.Color.White;
            this.BtnCkReader.ForeColor = System.Drawing.Color.RoyalBlue;
            this.BtnCkReader.Name = "BtnCkReader";
            this.BtnCkReader.Tag = "0";
            this.BtnCkReader.UseVisualStyleBackColor = false;
            this.BtnCkReader.Click += new System.EventHandler(this.BtnCheck_Click);
            // 
            // MainTab5_3
            // 
            this.MainTab5_3.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.MainTab5_3, "MainTab5_3");
            this.MainTab5_3.Controls.Add(this.TxtSqlAddress);
            this.MainTab5_3.Controls.Add(this.TxtSqlPsw);
            this.MainTab5_3.Controls.Add(this.TxtSqlUser);
            this.MainTab5_3.Controls.Add(this.LblSqlUser);
            this.MainTab5_3.Controls.Add(this.LblSqlPsw);
            this.MainTab5_3.Controls.Add(this.LblSqlAddress);
            this.MainTab5_3.Controls.Add(this.RDatabase02);
            this.MainTab5_3.Controls.Add(this.RDatabase01);
            this.MainTab5_3.Controls.Add(this.Btnbakup);
            this.MainTab5_3.Controls.Add(this.BtnRecover);
            this.MainTab5_3.Name = "MainTab5_3";
            // 
            // TxtSqlAddress
            // 
            this.TxtSqlAddress.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.TxtSqlAddress, "TxtSqlAddress");
            this.TxtSqlAddress.Name = "TxtSqlAddress";
            this.TxtSqlAddress.TextChanged += new System.EventHandler(this.TxtSqlAddress_TextChanged);
            // 
            // TxtSqlPsw
            // 
            this.TxtSqlPsw.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.TxtSqlPsw, "TxtSqlPsw");
            this.TxtSqlPsw.Name = "TxtSqlPsw";
            this.TxtSqlPsw.TextChanged += new System.EventHandler(this.TxtSqlAddress_TextChanged);
            // 
            // TxtSqlUser
            // 
            this.TxtSqlUser.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.TxtSqlUser, "TxtSqlUser");
            this.TxtSqlUser.Name = "TxtSqlUser";
            this.TxtSqlUser.TextChanged += new System.EventHandler(this.TxtSqlAddress_TextChanged);
            // 
            // LblSqlUser
            // 
            resources.ApplyResources(this.LblSqlUser, "LblSqlUser");
            this.LblSqlUser.Name = "LblSqlUser";
            // 
            // LblSqlPsw
            // 
            resources.ApplyResources(this.LblSqlPsw, "LblSqlPsw");
            this.LblSqlPsw.Name = "LblSqlPsw";
            // 
            // LblSqlAddress
            // 
            resources.ApplyResources(this.LblSqlAddress, "LblSqlAddress");
            this.LblSqlAddress.Name = "LblSqlAddress";
            // 
            // RDatabase02
            // 
            resources.ApplyResources(this.RDatabase02, "RDatabase02");
            this.RDatabase02.Name = "RDatabase02";
            this.RDatabase02.UseVisualStyleBackColor = true;
            // 
            // RDatabase01
            // 
            resources.ApplyResources(this.RDatabase01, "RDatabase01");
            this.RDatabase01.Name = "RDatabase01";
            this.RDatabase01.UseVisualStyleBackColor = true;
            this.RDatabase01.CheckedChanged += new System.EventHandler(this.RdDatabase01_CheckedChanged);
            // 
            // Btnbakup
            // 
            resources.ApplyResources(this.Btnbakup, "Btnbakup");
            this.Btnbakup.BackColor = System.Drawing.Color.LimeGreen;
            this.Btnbakup.ForeColor = System.Drawing.Color.RoyalBlue;
            this.Btnbakup.Name = "Btnbakup";
            this.Btnbakup.Tag = "0";
            this.Btnbakup.UseVisualStyleBackColor = true;
            this.Btnbakup.Click += new System.EventHandler(this.Btnbakup_Click);
            // 
            // BtnRecover
            // 
            resources.ApplyResources(this.BtnRecover, "BtnRecover");
            this.BtnRecover.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnRecover.ForeColor = System.Drawing.Color.RoyalBlue;
            this.BtnRecover.Name = "BtnRecover";
            this.BtnRecover.Tag = "0";
            this.BtnRecover.UseVisualStyleBackColor = true;
            this.BtnRecover.Click += new System.EventHandler(this.BtnRecover_Click);
            // 
            // MainTab5_4
            // 
            this.MainTab5_4.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.MainTab5_4, "MainTab5_4");
            this.MainTab5_4.Controls.Add(this.lblTempCard2);
            this.MainTab5_4.Controls.Add(this.lblTempCard7);
            this.MainTab5_4.Controls.Add(this.TxtTempCard3);
            this.MainTab5_4.Controls.Add(this.lblTempCard5);
            this.MainTab5_4.Controls.Add(this.lblTempCard4);
            this.MainTab5_4.Controls.Add(this.BtnApply2);
            this.MainTab5_4.Controls.Add(this.TxtTempCard5);
            this.MainTab5_4.Controls.Add(this.TxtTempCard4);
            this.MainTab5_4.Controls.Add(this.TxtTempCard2);
            this.MainTab5_4.Controls.Add(this.TxtTempCard1);
            this.MainTab5_4.Controls.Add(this.TxtTempCard0);
            this.MainTab5_4.Controls.Add(this.lblTempCard6);
            this.MainTab5_4.Controls.Add(this.lblTempCard3);
            this.MainTab5_4.Controls.Add(this.lblTempCard1);
            this.MainTab5_4.Controls.Add(this.lblTempCard0);
            this.MainTab5_4.Controls.Add(this.CkTempCard);
            this.MainTab5_4.Name = "MainTab5_4";
            // 
            // lblTempCard2
            // 
            resources.ApplyResources(this.lblTempCard2, "lblTempCard2");
            this.lblTempCard2.Name = "lblTempCard2";
            // 
            // lblTempCard7
            // 
            resources.ApplyResources(this.lblTempCard7, "lblTempCard7");
            this.lblTempCard7.Name = "lblTempCard7";
            // 
            // TxtTempCard3
            // 
            resources.ApplyResources(this.TxtTempCard3, "TxtTempCard3");
            this.TxtTempCard3.Name = "TxtTempCard3";
            this.TxtTempCard3.Tag = "0,60";
            this.TxtTempCard3.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // lblTempCard5
            // 
            resources.ApplyResources(this.lblTempCard5, "lblTempCard5");
            this.lblTempCard5.Name = "lblTempCard5";
            // 
            // lblTempCard4
            // 
            resources.ApplyResources(this.lblTempCard4, "lblTempCard4");
            this.lblTempCard4.Name = "lblTempCard4";
            // 
            // BtnApply2
            // 
            resources.ApplyResources(this.BtnApply2, "BtnApply2");
            this.BtnApply2.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnApply2.Name = "BtnApply2";
            this.BtnApply2.Tag = "0";
            this.BtnApply2.UseVisualStyleBackColor = true;
            this.BtnApply2.Click += new System.EventHandler(this.btnApply2_Click);
            // 
            // TxtTempCard5
            // 
            resources.ApplyResources(this.TxtTempCard5, "TxtTempCard5");
            this.TxtTempCard5.Name = "TxtTempCard5";
            this.TxtTempCard5.Tag = "0,1000";
            this.TxtTempCard5.TextChanged += new System.EventHandler(this.CkTempCard_CheckedChanged);
            this.TxtTempCard5.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // TxtTempCard4
            // 
            resources.ApplyResources(this.TxtTempCard4, "TxtTempCard4");
            this.TxtTempCard4.Name = "TxtTempCard4";
            this.TxtTempCard4.Tag = "0,24";
            this.TxtTempCard4.TextChanged += new System.EventHandler(this.CkTempCard_CheckedChanged);
            this.TxtTempCard4.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // TxtTempCard2
            // 
            resources.ApplyResources(this.TxtTempCard2, "TxtTempCard2");
            this.TxtTempCard2.Name = "TxtTempCard2";
            this.TxtTempCard2.Tag = "0,1000";
            this.TxtTempCard2.TextChanged += new System.EventHandler(this.CkTempCard_CheckedChanged);
            this.TxtTempCard2.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // TxtTempCard1
            // 
            resources.ApplyResources(this.TxtTempCard1, "TxtTempCard1");
            this.TxtTempCard1.Name = "TxtTempCard1";
            this.TxtTempCard1.Tag = "0,1000";
            this.TxtTempCard1.TextChanged += new System.EventHandler(this.CkTempCard_CheckedChanged);
            this.TxtTempCard1.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // TxtTempCard0
            // 
            resources.ApplyResources(this.TxtTempCard0, "TxtTempCard0");
            this.TxtTempCard0.Name = "TxtTempCard0";
            this.TxtTempCard0.Tag = "0,1000";
            this.TxtTempCard0.TextChanged += new System.EventHandler(this.CkTempCard_CheckedChanged);
            this.TxtTempCard0.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // lblTempCard6
            // 
            resources.ApplyResources(this.lblTempCard6, "lblTempCard6");
            this.lblTempCard6.Name = "lblTempCard6";
            // 
            // lblTempCard3
            // 
            resources.ApplyResources(this.lblTempCard3, "lblTempCard3");
            this.lblTempCard3.Name = "lblTempCard3";
            // 
            // lblTempCard1
            // 
            resources.ApplyResources(this.lblTempCard1, "lblTempCard1");
            this.lblTempCard1.Name = "lblTempCard1";
            // 
            // lblTempCard0
            // 
            resources.ApplyResources(this.lblTempCard0, "lblTempCard0");
            this.lblTempCard0.Name = "lblTempCard0";
            // 
            // CkTempCard
            // 
            resources.ApplyResources(this.CkTempCard, "CkTempCard");
            this.CkTempCard.Name = "CkTempCard";
            this.CkTempCard.UseVisualStyleBackColor = true;
            this.CkTempCard.CheckedChanged += new System.EventHandler(this.CkTempCard_CheckedChanged);
            // 
            // MainTab5_5
            // 
            this.MainTab5_5.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.MainTab5_5, "MainTab5_5");
            this.MainTab5_5.Controls.Add(this.RLanguage1);
            this.MainTab5_5.Controls.Add(this.RLanguage2);
            this.MainTab5_5.Controls.Add(this.RLanguage0);
            this.MainTab5_5.Name = "MainTab5_5";
            // 
            // RLanguage1
            // 
            resources.ApplyResources(this.RLanguage1, "RLanguage1");
            this.RLanguage1.Name = "RLanguage1";
            this.RLanguage1.Tag = "1";
            this.RLanguage1.UseVisualStyleBackColor = true;
            this.RLanguage1.Click += new System.EventHandler(this.RdLag0_Click);
            // 
            // RLanguage2
            // 
            resources.ApplyResources(this.RLanguage2, "RLanguage2");
            this.RLanguage2.Name = "RLanguage2";
            this.RLanguage2.Tag = "2";
            this.RLanguage2.UseVisualStyleBackColor = true;
            this.RLanguage2.Click += new System.EventHandler(this.RdLag0_Click);
            // 
            // RLanguage0
            // 
            resources.ApplyResources(this.RLanguage0, "RLanguage0");
            this.RLanguage0.Checked = true;
            this.RLanguage0.Name = "RLanguage0";
            this.RLanguage0.TabStop = true;
            this.RLanguage0.Tag = "0";
            this.RLanguage0.UseVisualStyleBackColor = true;
            this.RLanguage0.Click += new System.EventHandler(this.RdLag0_Click);
            // 
            // BtnRight
            // 
            this.BtnRight.BackColor = System.Drawing.Color.Transparent;
            this.BtnRight.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.BtnRight, "BtnRight");
            this.BtnRight.Name = "BtnRight";
            this.BtnRight.UseVisualStyleBackColor = false;
            this.BtnRight.Click += new System.EventHandler(this.BtnRight_Click);
            // 
            // MainTab4
            // 
            resources.ApplyResources(this.MainTab4, "MainTab4");
            this.MainTab4.Controls.Add(this.MainTab4_0);
            this.MainTab4.Controls.Add(this.MainTab4_1);
            this.MainTab4.Name = "MainTab4";
            this.MainTab4.SelectedIndex = 0;
            this.MainTab4.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.MainTab4.SelectedIndexChanged += new System.EventHandler(this.MainTab4_SelectedIndexChanged);
            // 
            // MainTab4_0
            // 
            this.MainTab4_0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MainTab4_0, "MainTab4_0");
            this.MainTab4_0.Controls.Add(this.GpRecords0);
            this.MainTab4_0.Controls.Add(this.DGInOutList0);
            this.MainTab4_0.Name = "MainTab4_0";
            this.MainTab4_0.UseVisualStyleBackColor = true;
            // 
            // GpRecords0
            // 
            resources.ApplyResources(this.GpRecords0, "GpRecords0");
            this.GpRecords0.Controls.Add(this.TxtIOId0);
            this.GpRecords0.Controls.Add(this.CmbCardType0);
            this.GpRecords0.Controls.Add(this.CmbIORegionCode0);
            this.GpRecords0.Controls.Add(this.BtnSelGp);
            this.GpRecords0.Controls.Add(this.LblIODate0);
            this.GpRecords0.Controls.Add(this.CkIOCount0);
            this.GpRecords0.Controls.Add(this.BtnIOFind0);
            this.GpRecords0.Controls.Add(this.CmbIOCount0);
            this.GpRecords0.Controls.Add(this.DpIOET0);
            this.GpRecords0.Controls.Add(this.DpIOST0);
            this.GpRecords0.Controls.Add(this.lblCardType0);
            this.GpRecords0.Controls.Add(this.TxtIOBuilds0);
            this.GpRecords0.Controls.Add(this.LblRegionCode0);
            this.GpRecords0.Controls.Add(this.LblIOInfo0);
            this.GpRecords0.Controls.Add(this.LblIOBulid0);
            this.GpRecords0.Controls.Add(this.TxtIOInfo0);
            this.GpRecords0.Controls.Add(this.label11);
            this.GpRecords0.Controls.Add(this.lblIOId0);
            this.GpRecords0.Name = "GpRecords0";
            this.GpRecords0.TabStop = false;
            // 
            // TxtIOId0
            // 
            resources.ApplyResources(this.TxtIOId0, "TxtIOId0");
            this.TxtIOId0.Name = "TxtIOId0";
            // 
            // CmbCardType0
            // 
            this.CmbCardType0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCardType0.FormattingEnabled = true;
            this.CmbCardType0.Items.AddRange(new object[] {
            resources.GetString("CmbCardType0.Items"),
            resources.GetString("CmbCardType0.Items1"),
            resources.GetString("CmbCardType0.Items2"),
            resources.GetString("CmbCardType0.Items3"),
            resources.GetString("CmbCardType0.Items4"),
            resources.GetString("CmbCardType0.Items5")});
            resources.ApplyResources(this.CmbCardType0, "CmbCardType0");
            this.CmbCardType0.Name = "CmbCardType0";
            // 
            // CmbIORegionCode0
            // 
            this.CmbIORegionCode0.FormattingEnabled = true;
            resources.ApplyResources(this.CmbIORegionCode0, "CmbIORegionCode0");
            this.CmbIORegionCode0.Name = "CmbIORegionCode0";
            // 
            // BtnSelGp
            // 
            resources.ApplyResources(this.BtnSelGp, "BtnSelGp");
            this.BtnSelGp.Name = "BtnSelGp";
            this.BtnSelGp.Tag = "0";
            this.BtnSelGp.UseVisualStyleBackColor = true;
            this.BtnSelGp.Click += new System.EventHandler(this.BtnSelGp_Click);
            // 
            // LblIODate0
            // 
            resources.ApplyResources(this.LblIODate0, "LblIODate0");
            this.LblIODate0.Name = "LblIODate0";
            // 
            // CkIOCount0
            // 
            resources.ApplyResources(this.CkIOCount0, "CkIOCount0");
            this.CkIOCount0.Name = "CkIOCount0";
            this.CkIOCount0.UseVisualStyleBackColor = true;
            this.CkIOCount0.CheckedChanged += new System.EventHandler(this.CkInOut_CheckedChanged);
            // 
            // BtnIOFind0
            // 
            this.BtnIOFind0.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.BtnIOFind0, "BtnIOFind0");
            this.BtnIOFind0.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnIOFind0.Name = "BtnIOFind0";
            this.BtnIOFind0.Tag = "0";
            this.BtnIOFind0.UseVisualStyleBackColor = true;
            this.BtnIOFind0.Click += new System.EventHandler(this.btnFindInOut_Click);
            // 
            // CmbIOCount0
            // 
            this.CmbIOCount0.FormattingEnabled = true;
            this.CmbIOCount0.Items.AddRange(new object[] {
            resources.GetString("CmbIOCount0.Items"),
            resources.GetString("CmbIOCount0.Items1"),
            resources.GetString("CmbIOCount0.Items2"),
            resources.GetString("CmbIOCount0.Items3"),
            resources.GetString("CmbIOCount0.Items4"),
            resources.GetString("CmbIOCount0.Items5"),
            resources.GetString("CmbIOCount0.Items6"),
            resources.GetString("CmbIOCount0.Items7")});
            resources.ApplyResources(this.CmbIOCount0, "CmbIOCount0");
            this.CmbIOCount0.Name = "CmbIOCount0";
            // 
            // DpIOET0
            // 
            resources.ApplyResources(this.DpIOET0, "DpIOET0");
            this.DpIOET0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DpIOET0.Name = "DpIOET0";
            this.DpIOET0.ValueChanged += new System.EventHandler(this.DateInout1_ValueChanged);
            // 
            // DpIOST0
            // 
            resources.ApplyResources(this.DpIOST0, "DpIOST0");
            this.DpIOST0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DpIOST0.Name = "DpIOST0";
            this.DpIOST0.ValueChanged += new System.EventHandler(this.DateInout1_ValueChanged);
            // 
            // lblCardType0
            // 
            resources.ApplyResources(this.lblCardType0, "lblCardType0");
            this.lblCardType0.Name = "lblCardType0";
            // 
            // TxtIOBuilds0
            // 
            resources.ApplyResources(this.TxtIOBuilds0, "TxtIOBuilds0");
            this.TxtIOBuilds0.Name = "TxtIOBuilds0";
            // 
            // LblRegionCode0
            // 
            resources.ApplyResources(this.LblRegionCode0, "LblRegionCode0");
            this.LblRegionCode0.Name = "LblRegionCode0";
            // 
            // LblIOInfo0
            // 
            resources.ApplyResources(this.LblIOInfo0, "LblIOInfo0");
            this.LblIOInfo0.Name = "LblIOInfo0";
            // 
            // LblIOBulid0
            // 
            resources.ApplyResources(this.LblIOBulid0, "LblIOBulid0");
            this.LblIOBulid0.Name = "LblIOBulid0";
            // 
            // TxtIOInfo0
            // 
            resources.ApplyResources(this.TxtIOInfo0, "TxtIOInfo0");
            this.TxtIOInfo0.Name = "TxtIOInfo0";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblIOId0
            // 
            resources.ApplyResources(this.lblIOId0, "lblIOId0");
            this.lblIOId0.Name = "lblIOId0";
            // 
            // DGInOutList0
            // 
            this.DGInOutList0.AllowUserToAddRows = false;
            this.DGInOutList0.AllowUserToDeleteRows = false;
            this.DGInOutList0.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DGInOutList0, "DGInOutList0");
            this.DGInOutList0.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DGInOutList0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGInOutList0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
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
            this.DGInOutList0.ContextMenuStrip = this.RbIO;
            this.DGInOutList0.EnableHeadersVisualStyles = false;
            this.DGInOutList0.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DGInOutList0.Name = "DGInOutList0";
            this.DGInOutList0.ReadOnly = true;
            this.DGInOutList0.RowHeadersVisible = false;
            this.DGInOutList0.RowTemplate.Height = 20;
            this.DGInOutList0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGInOutList0.TabStop = false;
            this.DGInOutList0.Tag = "0";
            this.DGInOutList0.VirtualMode = true;
            this.DGInOutList0.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DGRecordsList_CellValueNeeded);
            this.DGInOutList0.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGInOutList0_ColumnHeaderMouseClick);
            // 
            // IO0_Col0
            // 
            resources.ApplyResources(this.IO0_Col0, "IO0_Col0");
            this.IO0_Col0.Name = "IO0_Col0";
            this.IO0_Col0.ReadOnly = true;
            // 
            // IO0_Col1
            // 
            resources.ApplyResources(this.IO0_Col1, "IO0_Col1");
            this.IO0_Col1.Name = "IO0_Col1";
            this.IO0_Col1.ReadOnly = true;
            // 
            // IO0_Col2
            // 
            resources.ApplyResources(this.IO0_Col2, "IO0_Col2");
            this.IO0_Col2.Name = "IO0_Col2";
            this.IO0_Col2.ReadOnly = true;
            this.IO0_Col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IO0_Col3
            // 
            resources.ApplyResources(this.IO0_Col3, "IO0_Col3");
            this.IO0_Col3.Name = "IO0_Col3";
            this.IO0_Col3.ReadOnly = true;
            // 
            // IO0_Col4
            // 
            resources.ApplyResources(this.IO0_Col4, "IO0_Col4");
            this.IO0_Col4.Name = "IO0_Col4";
            this.IO0_Col4.ReadOnly = true;
            // 
            // IO0_Col5
            // 
            resources.ApplyResources(this.IO0_Col5, "IO0_Col5");
            this.IO0_Col5.Name = "IO0_Col5";
            this.IO0_Col5.ReadOnly = true;
            // 
            // IO0_Col6
            // 
            resources.ApplyResources(this.IO0_Col6, "IO0_Col6");
            this.IO0_Col6.Name = "IO0_Col6";
            this.IO0_Col6.ReadOnly = true;
            // 
            // IO0_Col7
            // 
            resources.ApplyResources(this.IO0_Col7, "IO0_Col7");
            this.IO0_Col7.Name = "IO0_Col7";
            this.IO0_Col7.ReadOnly = true;
            // 
            // IO0_Col8
            // 
            resources.ApplyResources(this.IO0_Col8, "IO0_Col8");
            this.IO0_Col8.Name = "IO0_Col8";
            this.IO0_Col8.ReadOnly = true;
            // 
            // IO0_Col9
            // 
            resources.ApplyResources(this.IO0_Col9, "IO0_Col9");
            this.IO0_Col9.Name = "IO0_Col9";
            this.IO0_Col9.ReadOnly = true;
            // 
            // IO0_Col10
            // 
            resources.ApplyResources(this.IO0_Col10, "IO0_Col10");
            this.IO0_Col10.Name = "IO0_Col10";
            this.IO0_Col10.ReadOnly = true;
            // 
            // IO0_Col11
            // 
            resources.ApplyResources(this.IO0_Col11, "IO0_Col11");
            this.IO0_Col11.Name = "IO0_Col11";
            this.IO0_Col11.ReadOnly = true;
            // 
            // IO0_Col12
            // 
            resources.ApplyResources(this.IO0_Col12, "IO0_Col12");
            this.IO0_Col12.Name = "IO0_Col12";
            this.IO0_Col12.ReadOnly = true;
            // 
            // RbIO
            // 
            this.RbIO.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RbIO3,
            this.RbIO4,
            this.RbIO0,
            this.RbIO1,
            this.RbIO2});
            this.RbIO.Name = "RbIO";
            resources.ApplyResources(this.RbIO, "RbIO");
            this.RbIO.Opening += new System.ComponentModel.CancelEventHandler(this.RbIO_Opening);
            // 
            // RbIO3
            // 
            this.RbIO3.Image = global::Lift.Properties.Resources.Ref;
            this.RbIO3.Name = "RbIO3";
            resources.ApplyResources(this.RbIO3, "RbIO3");
            this.RbIO3.Tag = "3";
            this.RbIO3.Click += new System.EventHandler(this.RbIO2_Click);
            // 
            // RbIO4
            // 
            this.RbIO4.Image = global::Lift.Properties.Resources.IO;
            this.RbIO4.Name = "RbIO4";
            resources.ApplyResources(this.RbIO4, "RbIO4");
            this.RbIO4.Tag = "4";
            this.RbIO4.Click += new System.EventHandler(this.RbIO2_Click);
            // 
            // RbIO0
            // 
            this.RbIO0.Image = global::Lift.Properties.Resources.delete;
            this.RbIO0.Name = "RbIO0";
            resources.ApplyResources(this.RbIO0, "RbIO0");
            this.RbIO0.Tag = "0";
            this.RbIO0.Click += new System.EventHandler(this.RbIO2_Click);
            // 
            // RbIO1
            // 
            this.RbIO1.Image = global::Lift.Properties.Resources.Export;
            this.RbIO1.Name = "RbIO1";
            resources.ApplyResources(this.RbIO1, "RbIO1");
            this.RbIO1.Tag = "1";
            this.RbIO1.Click += new System.EventHandler(this.RbIO2_Click);
            // 
            // RbIO2
            // 
            this.RbIO2.Image = global::Lift.Properties.Resources.Down;
            this.RbIO2.Name = "RbIO2";
            resources.ApplyResources(this.RbIO2, "RbIO2");
            this.RbIO2.Tag = "2";
            this.RbIO2.Click += new System.EventHandler(this.RbIO2_Click);
            // 
            // MainTab4_1
            // 
            resources.ApplyResources(this.MainTab4_1, "MainTab4_1");
            this.MainTab4_1.Controls.Add(this.GpRecords1);
            this.MainTab4_1.Controls.Add(this.DGInOutList1);
            this.MainTab4_1.Name = "MainTab4_1";
            this.MainTab4_1.UseVisualStyleBackColor = true;
            // 
            // GpRecords1
            // 
            resources.ApplyResources(this.GpRecords1, "GpRecords1");
            this.GpRecords1.Controls.Add(this.TxtIOId1);
            this.GpRecords1.Controls.Add(this.LblIOId1);
            this.GpRecords1.Controls.Add(this.CmbCardType1);
            this.GpRecords1.Controls.Add(this.lblCardType1);
            this.GpRecords1.Controls.Add(this.BtnSelGp1);
            this.GpRecords1.Controls.Add(this.LblIODate1);
            this.GpRecords1.Controls.Add(this.CkIOCount1);
            this.GpRecords1.Controls.Add(this.BtnIOFind1);
            this.GpRecords1.Controls.Add(this.CmbIOCount1);
            this.GpRecords1.Controls.Add(this.DpIOET1);
            this.GpRecords1.Controls.Add(this.DpIOST1);
            this.GpRecords1.Controls.Add(this.TxtIOBuilds1);
            this.GpRecords1.Controls.Add(this.LblIOInfo1);
            this.GpRecords1.Controls.Add(this.LblIOBulid1);
            this.GpRecords1.Controls.Add(this.TxtIOInfo1);
            this.GpRecords1.Controls.Add(this.label9);
            this.GpRecords1.Name = "GpRecords1";
            this.GpRecords1.TabStop = false;
            // 
            // TxtIOId1
            // 
            resources.ApplyResources(this.TxtIOId1, "TxtIOId1");
            this.TxtIOId1.Name = "TxtIOId1";
            // 
            // LblIOId1
            // 
            resources.ApplyResources(this.LblIOId1, "LblIOId1");
            this.LblIOId1.Name = "LblIOId1";
            // 
            // CmbCardType1
            // 
            this.CmbCardType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCardType1.FormattingEnabled = true;
            this.CmbCardType1.Items.AddRange(new object[] {
            resources.GetString("CmbCardType1.Items"),
            resources.GetString("CmbCardType1.Items1"),
            resources.GetString("CmbCardType1.Items2"),
            resources.GetString("CmbCardType1.Items3"),
            resources.GetString("CmbCardType1.Items4"),
            resources.GetString("CmbCardType1.Items5")});
            resources.ApplyResources(this.CmbCardType1, "CmbCardType1");
            this.CmbCardType1.Name = "CmbCardType1";
            // 
            // lblCardType1
            // 
            resources.ApplyResources(this.lblCardType1, "lblCardType1");
            this.lblCardType1.Name = "lblCardType1";
            // 
            // BtnSelGp1
            // 
            resources.ApplyResources(this.BtnSelGp1, "BtnSelGp1");
            this.BtnSelGp1.Name = "BtnSelGp1";
            this.BtnSelGp1.UseVisualStyleBackColor = true;
            this.BtnSelGp1.Click += new System.EventHandler(this.BtnSelGp_Click);
            // 
            // LblIODate1
            // 
            resources.ApplyResources(this.LblIODate1, "LblIODate1");
            this.LblIODate1.Name = "LblIODate1";
            // 
            // CkIOCount1
            // 
            resources.ApplyResources(this.CkIOCount1, "CkIOCount1");
            this.CkIOCount1.Name = "CkIOCount1";
            this.CkIOCount1.UseVisualStyleBackColor = true;
            this.CkIOCount1.CheckedChanged += new System.EventHandler(this.CkInOut_CheckedChanged);
            // 
            // BtnIOFind1
            // 
            this.BtnIOFind1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.BtnIOFind1, "BtnIOFind1");
            this.BtnIOFind1.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnIOFind1.Name = "BtnIOFind1";
            this.BtnIOFind1.Tag = "0";
            this.BtnIOFind1.UseVisualStyleBackColor = true;
            this.BtnIOFind1.Click += new System.EventHandler(this.btnFindInOut_Click);
            // 
            // CmbIOCount1
            // 
            this.CmbIOCount1.FormattingEnabled = true;
            this.CmbIOCount1.Items.AddRange(new object[] {
            resources.GetString("CmbIOCount1.Items"),
            resources.GetString("CmbIOCount1.Items1"),
            resources.GetString("CmbIOCount1.Items2"),
            resources.GetString("CmbIOCount1.Items3"),
            resources.GetString("CmbIOCount1.Items4"),
            resources.GetString("CmbIOCount1.Items5"),
            resources.GetString("CmbIOCount1.Items6"),
            resources.GetString("CmbIOCount1.Items7")});
            resources.ApplyResources(this.CmbIOCount1, "CmbIOCount1");
            this.CmbIOCount1.Name = "CmbIOCount1";
            // 
            // DpIOET1
            // 
            resources.ApplyResources(this.DpIOET1, "DpIOET1");
            this.DpIOET1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DpIOET1.Name = "DpIOET1";
            // 
            // DpIOST1
            // 
            resources.ApplyResources(this.DpIOST1, "DpIOST1");
            this.DpIOST1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DpIOST1.Name = "DpIOST1";
            // 
            // TxtIOBuilds1
            // 
            resources.ApplyResources(this.TxtIOBuilds1, "TxtIOBuilds1");
            this.TxtIOBuilds1.Name = "TxtIOBuilds1";
            // 
            // LblIOInfo1
            // 
            resources.ApplyResources(this.LblIOInfo1, "LblIOInfo1");
            this.LblIOInfo1.Name = "LblIOInfo1";
            // 
            // LblIOBulid1
            // 
            resources.ApplyResources(this.LblIOBulid1, "LblIOBulid1");
            this.LblIOBulid1.Name = "LblIOBulid1";
            // 
            // TxtIOInfo1
            // 
            resources.ApplyResources(this.TxtIOInfo1, "TxtIOInfo1");
            this.TxtIOInfo1.Name = "TxtIOInfo1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // DGInOutList1
            // 
            this.DGInOutList1.AllowUserToAddRows = false;
            this.DGInOutList1.AllowUserToDeleteRows = false;
            this.DGInOutList1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DGInOutList1, "DGInOutList1");
            this.DGInOutList1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DGInOutList1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGInOutList1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.DGInOutList1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IO1_Col0,
            this.IO1_Col1,
            this.IO1_Col2,
            this.IO1_Col3,
            this.IO1_Col4,
            this.IO1_Col5,
            this.IO1_Col6,
            this.IO1_Col7,
            this.IO1_Col8,
            this.IO1_Col9,
            this.IO1_Col10,
            this.IO1_Col11,
            this.IO1_Col12});
            this.DGInOutList1.ContextMenuStrip = this.RbIO;
            this.DGInOutList1.EnableHeadersVisualStyles = false;
            this.DGInOutList1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DGInOutList1.Name = "DGInOutList1";
            this.DGInOutList1.ReadOnly = true;
            this.DGInOutList1.RowHeadersVisible = false;
            this.DGInOutList1.RowTemplate.Height = 20;
            this.DGInOutList1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGInOutList1.TabStop = false;
            this.DGInOutList1.Tag = "1";
            this.DGInOutList1.VirtualMode = true;
            this.DGInOutList1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DGRecordsList_CellValueNeeded);
            this.DGInOutList1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGInOutList0_ColumnHeaderMouseClick);
            // 
            // IO1_Col0
            // 
            resources.ApplyResources(this.IO1_Col0, "IO1_Col0");
            this.IO1_Col0.Name = "IO1_Col0";
            this.IO1_Col0.ReadOnly = true;
            // 
            // IO1_Col1
            // 
            resources.ApplyResources(this.IO1_Col1, "IO1_Col1");
            this.IO1_Col1.Name = "IO1_Col1";
            this.IO1_Col1.ReadOnly = true;
            // 
            // IO1_Col2
            // 
            resources.ApplyResources(this.IO1_Col2, "IO1_Col2");
            this.IO1_Col2.Name = "IO1_Col2";
            this.IO1_Col2.ReadOnly = true;
            this.IO1_Col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IO1_Col3
            // 
            resources.ApplyResources(this.IO1_Col3, "IO1_Col3");
            this.IO1_Col3.Name = "IO1_Col3";
            this.IO1_Col3.ReadOnly = true;
            // 
            // IO1_Col4
            // 
            resources.ApplyResources(this.IO1_Col4, "IO1_Col4");
            this.IO1_Col4.Name = "IO1_Col4";
            this.IO1_Col4.ReadOnly = true;
            // 
            // IO1_Col5
            // 
            resources.ApplyResources(this.IO1_Col5, "IO1_Col5");
            this.IO1_Col5.Name = "IO1_Col5";
            this.IO1_Col5.ReadOnly = true;
            // 
            // IO1_Col6
            // 
            resources.ApplyResources(this.IO1_Col6, "IO1_Col6");
            this.IO1_Col6.Name = "IO1_Col6";
            this.IO1_Col6.ReadOnly = true;
            // 
            // IO1_Col7
            // 
            resources.ApplyResources(this.IO1_Col7, "IO1_Col7");
            this.IO1_Col7.Name = "IO1_Col7";
            this.IO1_Col7.ReadOnly = true;
            // 
            // IO1_Col8
            // 
            resources.ApplyResources(this.IO1_Col8, "IO1_Col8");
            this.IO1_Col8.Name = "IO1_Col8";
            this.IO1_Col8.ReadOnly = true;
            // 
            // IO1_Col9
            // 
            this.IO1_Col9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.IO1_Col9, "IO1_Col9");
            this.IO1_Col9.Name = "IO1_Col9";
            this.IO1_Col9.ReadOnly = true;
            // 
            // IO1_Col10
            // 
            resources.ApplyResources(this.IO1_Col10, "IO1_Col10");
            this.IO1_Col10.Name = "IO1_Col10";
            this.IO1_Col10.ReadOnly = true;
            // 
            // IO1_Col11
            // 
            resources.ApplyResources(this.IO1_Col11, "IO1_Col11");
            this.IO1_Col11.Name = "IO1_Col11";
            this.IO1_Col11.ReadOnly = true;
            // 
            // IO1_Col12
            // 
            resources.ApplyResources(this.IO1_Col12, "IO1_Col12");
            this.IO1_Col12.Name = "IO1_Col12";
            this.IO1_Col12.ReadOnly = true;
            // 
            // MainTab3
            // 
            resources.ApplyResources(this.MainTab3, "MainTab3");
            this.MainTab3.Controls.Add(this.MainTab3_0);
            this.MainTab3.Controls.Add(this.MainTab3_1);
            this.MainTab3.Controls.Add(this.MainTab3_2);
            this.MainTab3.Controls.Add(this.MainTab3_3);
            this.MainTab3.Name = "MainTab3";
            this.MainTab3.SelectedIndex = 0;
            this.MainTab3.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.MainTab3.Tag = "2";
            this.MainTab3.SelectedIndexChanged += new System.EventHandler(this.MainTab3_SelectedIndexChanged);
            this.MainTab3.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.MainTab3_Selecting);
            // 
            // MainTab3_0
            // 
            this.MainTab3_0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MainTab3_0, "MainTab3_0");
            this.MainTab3_0.Controls.Add(this.TreeDepart);
            this.MainTab3_0.Name = "MainTab3_0";
            this.MainTab3_0.UseVisualStyleBackColor = true;
            // 
            // TreeDepart
            // 
            resources.ApplyResources(this.TreeDepart, "TreeDepart");
            this.TreeDepart.ContextMenuStrip = this.RbMnuBuilds;
            this.TreeDepart.Name = "TreeDepart";
            this.TreeDepart.Tag = "4";
            // 
            // RbMnuBuilds
            // 
            this.RbMnuBuilds.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RbMnuBuilds0,
            this.RbMnuBuilds1,
            this.RbMnuBuilds2,
            this.RbMnuBuilds3,
            this.RbMnuBuilds4,
            this.RbMnuBuilds5});
            this.RbMnuBuilds.Name = "RbMnuBuilds";
            resources.ApplyResources(this.RbMnuBuilds, "RbMnuBuilds");
            this.RbMnuBuilds.Opening += new System.ComponentModel.CancelEventHandler(this.RbMnuBuilds_Opening);
            // 
            // RbMnuBuilds0
            // 
            this.RbMnuBuilds0.Image = global::Lift.Properties.Resources.Add;
            this.RbMnuBuilds0.Name = "RbMnuBuilds0";
            resources.ApplyResources(this.RbMnuBuilds0, "RbMnuBuilds0");
            this.RbMnuBuilds0.Tag = "0";
            this.RbMnuBuilds0.Click += new System.EventHandler(this.RbMnuBuilds_Click);
            // 
            // RbMnuBuilds1
            // 
            this.RbMnuBuilds1.Name = "RbMnuBuilds1";
            resources.ApplyResources(this.RbMnuBuilds1, "RbMnuBuilds1");
            this.RbMnuBuilds1.Tag = "1";
            this.RbMnuBuilds1.Click += new System.EventHandler(this.RbMnuBuilds_Click);
            // 
            // RbMnuBuilds2
            // 
            this.RbMnuBuilds2.Image = global::Lift.Properties.Resources.Edit;
            this.RbMnuBuilds2.Name = "RbMnuBuilds2";
            resources.ApplyResources(this.RbMnuBuilds2, "RbMnuBuilds2");
            this.RbMnuBuilds2.Tag = "2";
            this.RbMnuBuilds2.Click += new System.EventHandler(this.RbMnuBuilds_Click);
            // 
            // RbMnuBuilds3
            // 
            this.RbMnuBuilds3.Image = global::Lift.Properties.Resources.delete;
            this.RbMnuBuilds3.Name = "RbMnuBuilds3";
            resources.ApplyResources(this.RbMnuBuilds3, "RbMnuBuilds3");
            this.RbMnuBuilds3.Tag = "3";
            this.RbMnuBuilds3.Click += new System.EventHandler(this.RbMnuBuilds_Click);
            // 
            // RbMnuBuilds4
            // 
            this.RbMnuBuilds4.Image = global::Lift.Properties.Resources.Down;
            this.RbMnuBuilds4.Name = "RbMnuBuilds4";
            resources.ApplyResources(this.RbMnuBuilds4, "RbMnuBuilds4");
            this.RbMnuBuilds4.Tag = "4";
            this.RbMnuBuilds4.Click += new System.EventHandler(this.RbMnuBuilds_Click);
            // 
            // RbMnuBuilds5
            // 
            this.RbMnuBuilds5.Image = global::Lift.Properties.Resources.Export;
            this.RbMnuBuilds5.Name = "RbMnuBuilds5";
            resources.ApplyResources(this.RbMnuBuilds5, "RbMnuBuilds5");
            this.RbMnuBuilds5.Tag = "5";
            this.RbMnuBuilds5.Click += new System.EventHandler(this.RbMnuBuilds_Click);
            // 
            // MainTab3_1
            // 
            resources.ApplyResources(this.MainTab3_1, "MainTab3_1");
            this.MainTab3_1.Controls.Add(this.BtnAccess);
            this.MainTab3_1.Controls.Add(this.GpFindUser0);
            this.MainTab3_1.Controls.Add(this.CmbUserCardid0);
            this.MainTab3_1.Controls.Add(this.BtnAddUserInfo);
            this.MainTab3_1.Controls.Add(this.GridUserInfo0);
            this.MainTab3_1.Name = "MainTab3_1";
            this.MainTab3_1.UseVisualStyleBackColor = true;
            // 
            // BtnAccess
            // 
            resources.ApplyResources(this.BtnAccess, "BtnAccess");
            this.BtnAccess.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnAccess.Image = global::Lift.Properties.Resources.psw;
            this.BtnAccess.Name = "BtnAccess";
            this.BtnAccess.Tag = "0";
            this.BtnAccess.UseVisualStyleBackColor = true;
            this.BtnAccess.Click += new System.EventHandler(this.BtnAccess_Click);
            // 
            // GpFindUser0
            // 
            resources.ApplyResources(this.GpFindUser0, "GpFindUser0");
            this.GpFindUser0.Controls.Add(this.CmbRemianDys);
            this.GpFindUser0.Controls.Add(this.btnUserSearch0);
            this.GpFindUser0.Controls.Add(this.LblUserInfoCount0);
            this.GpFindUser0.Controls.Add(this.BtnPopTree0);
            this.GpFindUser0.Controls.Add(this.TxtCompany0);
            this.GpFindUser0.Controls.Add(this.LblRemainDays);
            this.GpFindUser0.Controls.Add(this.lblCompany0);
            this.GpFindUser0.Controls.Add(this.txtUserInfo0);
            this.GpFindUser0.Controls.Add(this.lblUserInfo0);
            this.GpFindUser0.Name = "GpFindUser0";
            this.GpFindUser0.TabStop = false;
            // 
            // CmbRemianDys
            // 
            this.CmbRemianDys.FormattingEnabled = true;
            this.CmbRemianDys.Items.AddRange(new object[] {
            resources.GetString("CmbRemianDys.Items"),
            resources.GetString("CmbRemianDys.Items1"),
            resources.GetString("CmbRemianDys.Items2"),
            resources.GetString("CmbRemianDys.Items3"),
            resources.GetString("CmbRemianDys.Items4"),
            resources.GetString("CmbRemianDys.Items5")});
            resources.ApplyResources(this.CmbRemianDys, "CmbRemianDys");
            this.CmbRemianDys.Name = "CmbRemianDys";
            // 
            // btnUserSearch0
            // 
            resources.ApplyResources(this.btnUserSearch0, "btnUserSearch0");
            this.btnUserSearch0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnUserSearch0.ForeColor = System.Drawing.Color.White;
            this.btnUserSearch0.Image = global::Lift.Properties.Resources.Zoom;
            this.btnUserSearch0.Name = "btnUserSearch0";
            this.btnUserSearch0.Tag = "0";
            this.btnUserSearch0.UseVisualStyleBackColor = false;
            this.btnUserSearch0.Click += new System.EventHandler(this.btnUserSearch0_Click);
            // 
            // LblUserInfoCount0
            // 
            resources.ApplyResources(this.LblUserInfoCount0, "LblUserInfoCount0");
            this.LblUserInfoCount0.BackColor = System.Drawing.Color.Gainsboro;
            this.LblUserInfoCount0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblUserInfoCount0.ForeColor = System.Drawing.Color.Blue;
            this.LblUserInfoCount0.Name = "LblUserInfoCount0";
            // 
            // BtnPopTree0
            // 
            resources.ApplyResources(this.BtnPopTree0, "BtnPopTree0");
            this.BtnPopTree0.Name = "BtnPopTree0";
            this.BtnPopTree0.UseVisualStyleBackColor = true;
            this.BtnPopTree0.Click += new System.EventHandler(this.BtnPopTree_Click);
            // 
            // TxtCompany0
            // 
            resources.ApplyResources(this.TxtCompany0, "TxtCompany0");
            this.TxtCompany0.Name = "TxtCompany0";
            // 
            // LblRemainDays
            // 
            resources.ApplyResources(this.LblRemainDays, "LblRemainDays");
            this.LblRemainDays.Name = "LblRemainDays";
            // 
            // lblCompany0
            // 
            resources.ApplyResources(this.lblCompany0, "lblCompany0");
            this.lblCompany0.Name = "lblCompany0";
            // 
            // txtUserInfo0
            // 
            resources.ApplyResources(this.txtUserInfo0, "txtUserInfo0");
            this.txtUserInfo0.Name = "txtUserInfo0";
            this.txtUserInfo0.TextChanged += new System.EventHandler(this.txtUserInfo0_TextChanged);
            // 
            // lblUserInfo0
            // 
            resources.ApplyResources(this.lblUserInfo0, "lblUserInfo0");
            this.lblUserInfo0.Name = "lblUserInfo0";
            // 
            // CmbUserCardid0
            // 
            this.CmbUserCardid0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbUserCardid0.FormattingEnabled = true;
            resources.ApplyResources(this.CmbUserCardid0, "CmbUserCardid0");
            this.CmbUserCardid0.Name = "CmbUserCardid0";
            this.CmbUserCardid0.SelectedIndexChanged += new System.EventHandler(this.CmbCardid_SelectedIndexChanged);
            // 
            // BtnAddUserInfo
            // 
            resources.ApplyResources(this.BtnAddUserInfo, "BtnAddUserInfo");
            this.BtnAddUserInfo.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnAddUserInfo.Name = "BtnAddUserInfo";
            this.BtnAddUserInfo.Tag = "0";
            this.BtnAddUserInfo.UseVisualStyleBackColor = true;
            this.BtnAddUserInfo.Click += new System.EventHandler(this.BtnAddUserInfo_Click);
            // 
            // GridUserInfo0
            // 
            this.GridUserInfo0.AllowUserToAddRows = false;
            this.GridUserInfo0.AllowUserToDeleteRows = false;
            this.GridUserInfo0.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridUserInfo0, "GridUserInfo0");
            this.GridUserInfo0.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridUserInfo0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridUserInfo0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.GridUserInfo0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColUserID,
            this.ColUserInfo0,
            this.ColUserInfo1,
            this.ColUserInfo2,
            this.ColUserInfo3,
            this.ColUserInfo4,
            this.ColUserInfo5,
            this.ColUserInfo6,
            this.ColUserInfo7,
            this.ColUserInfo8});
            this.GridUserInfo0.ContextMenuStrip = this.RbMnuUserInfo;
            this.GridUserInfo0.EnableHeadersVisualStyles = false;
            this.GridUserInfo0.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridUserInfo0.Name = "GridUserInfo0";
            this.GridUserInfo0.RowHeadersVisible = false;
            this.GridUserInfo0.RowTemplate.Height = 20;
            this.GridUserInfo0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridUserInfo0.TabStop = false;
            this.GridUserInfo0.Tag = "0";
            this.GridUserInfo0.VirtualMode = true;
            this.GridUserInfo0.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridUserInfo0_CellContentClick);
            this.GridUserInfo0.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridUserInfo_CellDoubleClick);
            this.GridUserInfo0.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.GridUserInfo_CellValueNeeded);
            this.GridUserInfo0.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridUserInfo0_ColumnHeaderMouseClick);
            this.GridUserInfo0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridUserInfo_MouseUp);
            // 
            // ColUserID
            // 
            resources.ApplyResources(this.ColUserID, "ColUserID");
            this.ColUserID.Name = "ColUserID";
            this.ColUserID.ReadOnly = true;
            // 
            // ColUserInfo0
            // 
            resources.ApplyResources(this.ColUserInfo0, "ColUserInfo0");
            this.ColUserInfo0.Name = "ColUserInfo0";
            this.ColUserInfo0.ReadOnly = true;
            // 
            // ColUserInfo1
            // 
            resources.ApplyResources(this.ColUserInfo1, "ColUserInfo1");
            this.ColUserInfo1.Name = "ColUserInfo1";
            this.ColUserInfo1.ReadOnly = true;
            // 
            // ColUserInfo2
            // 
            resources.ApplyResources(this.ColUserInfo2, "ColUserInfo2");
            this.ColUserInfo2.Name = "ColUserInfo2";
            this.ColUserInfo2.ReadOnly = true;
            // 
            // ColUserInfo3
            // 
            resources.ApplyResources(this.ColUserInfo3, "ColUserInfo3");
            this.ColUserInfo3.Name = "ColUserInfo3";
            this.ColUserInfo3.ReadOnly = true;
            // 
            // ColUserInfo4
            // 
            resources.ApplyResources(this.ColUserInfo4, "ColUserInfo4");
            this.ColUserInfo4.Name = "ColUserInfo4";
            this.ColUserInfo4.ReadOnly = true;
            // 
            // ColUserInfo5
            // 
            resources.ApplyResources(this.ColUserInfo5, "ColUserInfo5");
            this.ColUserInfo5.Name = "ColUserInfo5";
            this.ColUserInfo5.ReadOnly = true;
            // 
            // ColUserInfo6
            // 
            this.ColUserInfo6.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.ColUserInfo6, "ColUserInfo6");
            this.ColUserInfo6.Name = "ColUserInfo6";
            this.ColUserInfo6.ReadOnly = true;
            this.ColUserInfo6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColUserInfo7
            // 
            resources.ApplyResources(this.ColUserInfo7, "ColUserInfo7");
            this.ColUserInfo7.Name = "ColUserInfo7";
            this.ColUserInfo7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColUserInfo8
            // 
            this.ColUserInfo8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColUserInfo8, "ColUserInfo8");
            this.ColUserInfo8.Name = "ColUserInfo8";
            // 
            // RbMnuUserInfo
            // 
            this.RbMnuUserInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RbMnuUserInfo1,
            this.RbMnuUserInfo2,
            this.RbMnuUserInfo7,
            this.RbMnuUserInfo3,
            this.RbMnuUserInfo4,
            this.RbMnuUserInfo5,
            this.RbMnuUserInfo6});
            this.RbMnuUserInfo.Name = "RbMnuUserInfo";
            resources.ApplyResources(this.RbMnuUserInfo, "RbMnuUserInfo");
            this.RbMnuUserInfo.Opening += new System.ComponentModel.CancelEventHandler(this.RbMnuUserInfo_Opening);
            // 
            // RbMnuUserInfo1
            // 
            this.RbMnuUserInfo1.Image = global::Lift.Properties.Resources.Edit;
            this.RbMnuUserInfo1.Name = "RbMnuUserInfo1";
            resources.ApplyResources(this.RbMnuUserInfo1, "RbMnuUserInfo1");
            this.RbMnuUserInfo1.Tag = "1";
            this.RbMnuUserInfo1.Click += new System.EventHandler(this.RbMnuUserInfo_Click);
            // 
            // RbMnuUserInfo2
            // 
            this.RbMnuUserInfo2.Image = global::Lift.Properties.Resources.delete;
            this.RbMnuUserInfo2.Name = "RbMnuUserInfo2";
            resources.ApplyResources(this.RbMnuUserInfo2, "RbMnuUserInfo2");
            this.RbMnuUserInfo2.Tag = "2";
            this.RbMnuUserInfo2.Click += new System.EventHandler(this.RbMnuUserInfo_Click);
            // 
            // RbMnuUserInfo7
            // 
            this.RbMnuUserInfo7.Name = "RbMnuUserInfo7";
            resources.ApplyResources(this.RbMnuUserInfo7, "RbMnuUserInfo7");
            this.RbMnuUserInfo7.Tag = "7";
            this.RbMnuUserInfo7.Click += new System.EventHandler(this.RbMnuUserInfo_Click);
            // 
            // RbMnuUserInfo3
            // 
            this.RbMnuUserInfo3.Image = global::Lift.Properties.Resources.Blackuser;
            this.RbMnuUserInfo3.Name = "RbMnuUserInfo3";
            resources.ApplyResources(this.RbMnuUserInfo3, "RbMnuUserInfo3");
            this.RbMnuUserInfo3.Tag = "3";
            this.RbMnuUserInfo3.Click += new System.EventHandler(this.RbMnuUserInfo_Click);
            // 
            // RbMnuUserInfo4
            // 
            this.RbMnuUserInfo4.Image = global::Lift.Properties.Resources.user;
            this.RbMnuUserInfo4.Name = "RbMnuUserInfo4";
            resources.ApplyResources(this.RbMnuUserInfo4, "RbMnuUserInfo4");
            this.RbMnuUserInfo4.Tag = "4";
            this.RbMnuUserInfo4.Click += new System.EventHandler(this.RbMnuUserInfo_Click);
            // 
            // RbMnuUserInfo5
            // 
            this.RbMnuUserInfo5.Image = global::Lift.Properties.Resources.Down;
            this.RbMnuUserInfo5.Name = "RbMnuUserInfo5";
            resources.ApplyResources(this.RbMnuUserInfo5, "RbMnuUserInfo5");
            this.RbMnuUserInfo5.Tag = "5";
            this.RbMnuUserInfo5.Click += new System.EventHandler(this.RbMnuUserInfo_Click);
            // 
            // RbMnuUserInfo6
            // 
            this.RbMnuUserInfo6.Image = global::Lift.Properties.Resources.Export;
            this.RbMnuUserInfo6.Name = "RbMnuUserInfo6";
            resources.ApplyResources(this.RbMnuUserInfo6, "RbMnuUserInfo6");
            this.RbMnuUserInfo6.Tag = "6";
            this.RbMnuUserInfo6.Click += new System.EventHandler(this.RbMnuUserInfo_Click);
            // 
            // MainTab3_2
            // 
            resources.ApplyResources(this.MainTab3_2, "MainTab3_2");
            this.MainTab3_2.Controls.Add(this.GpFindUser1);
            this.MainTab3_2.Controls.Add(this.GridUserInfo1);
            this.MainTab3_2.Controls.Add(this.btnRestore);
            this.MainTab3_2.Name = "MainTab3_2";
            this.MainTab3_2.UseVisualStyleBackColor = true;
            // 
            // GpFindUser1
            // 
            resources.ApplyResources(this.GpFindUser1, "GpFindUser1");
            this.GpFindUser1.Controls.Add(this.btnUserSearch1);
            this.GpFindUser1.Controls.Add(this.LblUserInfoCount1);
            this.GpFindUser1.Controls.Add(this.BtnPopTree1);
            this.GpFindUser1.Controls.Add(this.TxtCompany1);
            this.GpFindUser1.Controls.Add(this.lblCompany1);
            this.GpFindUser1.Controls.Add(this.txtUserInfo1);
            this.GpFindUser1.Controls.Add(this.lblUserInfo1);
            this.GpFindUser1.Name = "GpFindUser1";
            this.GpFindUser1.TabStop = false;
            // 
            // btnUserSearch1
            // 
            resources.ApplyResources(this.btnUserSearch1, "btnUserSearch1");
            this.btnUserSearch1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnUserSearch1.ForeColor = System.Drawing.Color.White;
            this.btnUserSearch1.Image = global::Lift.Properties.Resources.Zoom;
            this.btnUserSearch1.Name = "btnUserSearch1";
            this.btnUserSearch1.Tag = "0";
            this.btnUserSearch1.UseVisualStyleBackColor = false;
            this.btnUserSearch1.Click += new System.EventHandler(this.btnUserSearch0_Click);
            // 
            // LblUserInfoCount1
            // 
            resources.ApplyResources(this.LblUserInfoCount1, "LblUserInfoCount1");
            this.LblUserInfoCount1.BackColor = System.Drawing.Color.Gainsboro;
            this.LblUserInfoCount1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblUserInfoCount1.ForeColor = System.Drawing.Color.Blue;
            this.LblUserInfoCount1.Name = "LblUserInfoCount1";
            // 
            // BtnPopTree1
            // 
            resources.ApplyResources(this.BtnPopTree1, "BtnPopTree1");
            this.BtnPopTree1.Name = "BtnPopTree1";
            this.BtnPopTree1.UseVisualStyleBackColor = true;
            this.BtnPopTree1.Click += new System.EventHandler(this.BtnPopTree_Click);
            // 
            // TxtCompany1
            // 
            resources.ApplyResources(this.TxtCompany1, "TxtCompany1");
            this.TxtCompany1.Name = "TxtCompany1";
            // 
            // lblCompany1
            // 
            resources.ApplyResources(this.lblCompany1, "lblCompany1");
            this.lblCompany1.Name = "lblCompany1";
            // 
            // txtUserInfo1
            // 
            resources.ApplyResources(this.txtUserInfo1, "txtUserInfo1");
            this.txtUserInfo1.Name = "txtUserInfo1";
            this.txtUserInfo1.TextChanged += new System.EventHandler(this.txtUserInfo0_TextChanged);
            // 
            // lblUserInfo1
            // 
            resources.ApplyResources(this.lblUserInfo1, "lblUserInfo1");
            this.lblUserInfo1.Name = "lblUserInfo1";
            // 
            // GridUserInfo1
            // 
            this.GridUserInfo1.AllowUserToAddRows = false;
            this.GridUserInfo1.AllowUserToDeleteRows = false;
            this.GridUserInfo1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridUserInfo1, "GridUserInfo1");
            this.GridUserInfo1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridUserInfo1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridUserInfo1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.GridUserInfo1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.CoDoorBlack0,
            this.CoDoorBlack1,
            this.CoDoorBlack2,
            this.CoDoorBlack3,
            this.CoDoorBlack4,
            this.CoDoorBlack5,
            this.CoDoorBlack6,
            this.CoDoorBlack7,
            this.CoDoorBlack8});
            this.GridUserInfo1.ContextMenuStrip = this.RbMnuUserInfo;
            this.GridUserInfo1.EnableHeadersVisualStyles = false;
            this.GridUserInfo1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridUserInfo1.Name = "GridUserInfo1";
            this.GridUserInfo1.RowHeadersVisible = false;
            this.GridUserInfo1.RowTemplate.Height = 20;
            this.GridUserInfo1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridUserInfo1.TabStop = false;
            this.GridUserInfo1.Tag = "1";
            this.GridUserInfo1.VirtualMode = true;
            this.GridUserInfo1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridUserInfo_CellDoubleClick);
            this.GridUserInfo1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.GridUserInfo_CellValueNeeded);
            this.GridUserInfo1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridUserInfo0_ColumnHeaderMouseClick);
            this.GridUserInfo1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridUserInfo_MouseUp);
            // 
            // dataGridViewTextBoxColumn7
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // CoDoorBlack0
            // 
            resources.ApplyResources(this.CoDoorBlack0, "CoDoorBlack0");
            this.CoDoorBlack0.Name = "CoDoorBlack0";
            this.CoDoorBlack0.ReadOnly = true;
            // 
            // CoDoorBlack1
            // 
            resources.ApplyResources(this.CoDoorBlack1, "CoDoorBlack1");
            this.CoDoorBlack1.Name = "CoDoorBlack1";
            this.CoDoorBlack1.ReadOnly = true;
            // 
            // CoDoorBlack2
            // 
            resources.ApplyResources(this.CoDoorBlack2, "CoDoorBlack2");
            this.CoDoorBlack2.Name = "CoDoorBlack2";
            this.CoDoorBlack2.ReadOnly = true;
            // 
            // CoDoorBlack3
            // 
            resources.ApplyResources(this.CoDoorBlack3, "CoDoorBlack3");
            this.CoDoorBlack3.Name = "CoDoorBlack3";
            this.CoDoorBlack3.ReadOnly = true;
            // 
            // CoDoorBlack4
            // 
            resources.ApplyResources(this.CoDoorBlack4, "CoDoorBlack4");
            this.CoDoorBlack4.Name = "CoDoorBlack4";
            this.CoDoorBlack4.ReadOnly = true;
            // 
            // CoDoorBlack5
            // 
            resources.ApplyResources(this.CoDoorBlack5, "CoDoorBlack5");
            this.CoDoorBlack5.Name = "CoDoorBlack5";
            this.CoDoorBlack5.ReadOnly = true;
            // 
            // CoDoorBlack6
            // 
            this.CoDoorBlack6.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.CoDoorBlack6, "CoDoorBlack6");
            this.CoDoorBlack6.Name = "CoDoorBlack6";
            this.CoDoorBlack6.ReadOnly = true;
            this.CoDoorBlack6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CoDoorBlack7
            // 
            resources.ApplyResources(this.CoDoorBlack7, "CoDoorBlack7");
            this.CoDoorBlack7.Name = "CoDoorBlack7";
            this.CoDoorBlack7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CoDoorBlack7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoDoorBlack8
            // 
            this.CoDoorBlack8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.CoDoorBlack8, "CoDoorBlack8");
            this.CoDoorBlack8.Name = "CoDoorBlack8";
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.BackColor = System.Drawing.Color.LimeGreen;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Tag = "0";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // MainTab3_3
            // 
            resources.ApplyResources(this.MainTab3_3, "MainTab3_3");
            this.MainTab3_3.Controls.Add(this.GpFindUser2);
            this.MainTab3_3.Controls.Add(this.GridUserInfo2);
            this.MainTab3_3.Name = "MainTab3_3";
            this.MainTab3_3.UseVisualStyleBackColor = true;
            // 
            // GpFindUser2
            // 
            resources.ApplyResources(this.GpFindUser2, "GpFindUser2");
            this.GpFindUser2.Controls.Add(this.btnUserSearch2);
            this.GpFindUser2.Controls.Add(this.LblUserInfoCount2);
            this.GpFindUser2.Controls.Add(this.BtnPopTree2);
            this.GpFindUser2.Controls.Add(this.TxtCompany2);
            this.GpFindUser2.Controls.Add(this.lblCompany2);
            this.GpFindUser2.Controls.Add(this.txtUserInfo2);
            this.GpFindUser2.Controls.Add(this.lblUserInfo2);
            this.GpFindUser2.Name = "GpFindUser2";
            this.GpFindUser2.TabStop = false;
            // 
            // btnUserSearch2
            // 
            resources.ApplyResources(this.btnUserSearch2, "btnUserSearch2");
            this.btnUserSearch2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnUserSearch2.ForeColor = System.Drawing.Color.White;
            this.btnUserSearch2.Image = global::Lift.Properties.Resources.Zoom;
            this.btnUserSearch2.Name = "btnUserSearch2";
            this.btnUserSearch2.Tag = "0";
            this.btnUserSearch2.UseVisualStyleBackColor = false;
            this.btnUserSearch2.Click += new System.EventHandler(this.btnUserSearch0_Click);
            // 
            // LblUserInfoCount2
            // 
            resources.ApplyResources(this.LblUserInfoCount2, "LblUserInfoCount2");
            this.LblUserInfoCount2.BackColor = System.Drawing.Color.Gainsboro;
            this.LblUserInfoCount2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblUserInfoCount2.ForeColor = System.Drawing.Color.Blue;
            this.LblUserInfoCount2.Name = "LblUserInfoCount2";
            // 
            // BtnPopTree2
            // 
            resources.ApplyResources(this.BtnPopTree2, "BtnPopTree2");
            this.BtnPopTree2.Name = "BtnPopTree2";
            this.BtnPopTree2.UseVisualStyleBackColor = true;
            this.BtnPopTree2.Click += new System.EventHandler(this.BtnPopTree_Click);
            // 
            // TxtCompany2
            // 
            resources.ApplyResources(this.TxtCompany2, "TxtCompany2");
            this.TxtCompany2.Name = "TxtCompany2";
            // 
            // lblCompany2
            // 
            resources.ApplyResources(this.lblCompany2, "lblCompany2");
            this.lblCompany2.Name = "lblCompany2";
            // 
            // txtUserInfo2
            // 
            resources.ApplyResources(this.txtUserInfo2, "txtUserInfo2");
            this.txtUserInfo2.Name = "txtUserInfo2";
            this.txtUserInfo2.TextChanged += new System.EventHandler(this.txtUserInfo0_TextChanged);
            // 
            // lblUserInfo2
            // 
            resources.ApplyResources(this.lblUserInfo2, "lblUserInfo2");
            this.lblUserInfo2.Name = "lblUserInfo2";
            // 
            // GridUserInfo2
            // 
            this.GridUserInfo2.AllowUserToAddRows = false;
            this.GridUserInfo2.AllowUserToDeleteRows = false;
            this.GridUserInfo2.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridUserInfo2, "GridUserInfo2");
            this.GridUserInfo2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridUserInfo2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridUserInfo2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.GridUserInfo2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn15,
            this.ColLiftBlack0,
            this.ColLiftBlack1,
            this.ColLiftBlack2,
            this.ColLiftBlack3,
            this.ColLiftBlack4,
            this.ColLiftBlack5,
            this.ColLiftBlack6,
            this.ColLiftBlack7,
            this.ColLiftBlack8});
            this.GridUserInfo2.ContextMenuStrip = this.RbMnuUserInfo;
            this.GridUserInfo2.EnableHeadersVisualStyles = false;
            this.GridUserInfo2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridUserInfo2.Name = "GridUserInfo2";
            this.GridUserInfo2.RowHeadersVisible = false;
            this.GridUserInfo2.RowTemplate.Height = 20;
            this.GridUserInfo2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridUserInfo2.TabStop = false;
            this.GridUserInfo2.Tag = "2";
            this.GridUserInfo2.VirtualMode = true;
            this.GridUserInfo2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridUserInfo_CellDoubleClick);
            this.GridUserInfo2.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.GridUserInfo_CellValueNeeded);
            this.GridUserInfo2.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridUserInfo0_ColumnHeaderMouseClick);
            this.GridUserInfo2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridUserInfo_MouseUp);
            // 
            // dataGridViewTextBoxColumn15
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn15, "dataGridViewTextBoxColumn15");
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // ColLiftBlack0
            // 
            resources.ApplyResources(this.ColLiftBlack0, "ColLiftBlack0");
            this.ColLiftBlack0.Name = "ColLiftBlack0";
            this.ColLiftBlack0.ReadOnly = true;
            // 
            // ColLiftBlack1
            // 
            resources.ApplyResources(this.ColLiftBlack1, "ColLiftBlack1");
            this.ColLiftBlack1.Name = "ColLiftBlack1";
            this.ColLiftBlack1.ReadOnly = true;
            // 
            // ColLiftBlack2
            // 
            resources.ApplyResources(this.ColLiftBlack2, "ColLiftBlack2");
            this.ColLiftBlack2.Name = "ColLiftBlack2";
            this.ColLiftBlack2.ReadOnly = true;
            // 
            // ColLiftBlack3
            // 
            resources.ApplyResources(this.ColLiftBlack3, "ColLiftBlack3");
            this.ColLiftBlack3.Name = "ColLiftBlack3";
            this.ColLiftBlack3.ReadOnly = true;
            // 
            // ColLiftBlack4
            // 
            resources.ApplyResources(this.ColLiftBlack4, "ColLiftBlack4");
            this.ColLiftBlack4.Name = "ColLiftBlack4";
            this.ColLiftBlack4.ReadOnly = true;
            // 
            // ColLiftBlack5
            // 
            resources.ApplyResources(this.ColLiftBlack5, "ColLiftBlack5");
            this.ColLiftBlack5.Name = "ColLiftBlack5";
            this.ColLiftBlack5.ReadOnly = true;
            // 
            // ColLiftBlack6
            // 
            this.ColLiftBlack6.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.ColLiftBlack6, "ColLiftBlack6");
            this.ColLiftBlack6.Name = "ColLiftBlack6";
            this.ColLiftBlack6.ReadOnly = true;
            this.ColLiftBlack6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColLiftBlack7
            // 
            resources.ApplyResources(this.ColLiftBlack7, "ColLiftBlack7");
            this.ColLiftBlack7.Name = "ColLiftBlack7";
            this.ColLiftBlack7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColLiftBlack8
            // 
            this.ColLiftBlack8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColLiftBlack8, "ColLiftBlack8");
            this.ColLiftBlack8.Name = "ColLiftBlack8";
            // 
            // MainTab1
            // 
            resources.ApplyResources(this.MainTab1, "MainTab1");
            this.MainTab1.Controls.Add(this.MainTab1_0);
            this.MainTab1.Controls.Add(this.MainTab1_1);
            this.MainTab1.Name = "MainTab1";
            this.MainTab1.SelectedIndex = 0;
            this.MainTab1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.MainTab1.SelectedIndexChanged += new System.EventHandler(this.MainTab1_SelectedIndexChanged);
            // 
            // MainTab1_0
            // 
            this.MainTab1_0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MainTab1_0, "MainTab1_0");
            this.MainTab1_0.Controls.Add(this.GpDev);
            this.MainTab1_0.Name = "MainTab1_0";
            this.MainTab1_0.UseVisualStyleBackColor = true;
            // 
            // GpDev
            // 
            this.GpDev.Controls.Add(this.BtnAddDev);
            this.GpDev.Controls.Add(this.GridDevices);
            this.GpDev.Controls.Add(this.BtnCheckOpen);
            this.GpDev.Controls.Add(this.BtnCnnDev);
            resources.ApplyResources(this.GpDev, "GpDev");
            this.GpDev.Name = "GpDev";
            this.GpDev.TabStop = false;
            // 
            // BtnAddDev
            // 
            resources.ApplyResources(this.BtnAddDev, "BtnAddDev");
            this.BtnAddDev.BackColor = System.Drawing.Color.White;
            this.BtnAddDev.Name = "BtnAddDev";
            this.BtnAddDev.Tag = "1";
            this.BtnAddDev.UseVisualStyleBackColor = false;
            this.BtnAddDev.Click += new System.EventHandler(this.BtnAddDevice_Click);
            // 
            // GridDevices
            // 
            this.GridDevices.AllowUserToAddRows = false;
            this.GridDevices.AllowUserToDeleteRows = false;
            this.GridDevices.AllowUserToResizeRows = false;
            resources.ApplyResources(this.GridDevices, "GridDevices");
            this.GridDevices.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.GridDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DevCol_0,
            this.DevCol_1,
            this.DevCol_2,
            this.DevCol_3,
            this.DevCol_4,
            this.DevCol_5,
            this.DevCol_6,
            this.DevCol_7,
            this.DevCol_8,
            this.DevCol_9,
            this.DevCol_10});
            this.GridDevices.ContextMenuStrip = this.RbDevices;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridDevices.DefaultCellStyle = dataGridViewCellStyle17;
            this.GridDevices.EnableHeadersVisualStyles = false;
            this.GridDevices.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.GridDevices.Name = "GridDevices";
            this.GridDevices.ReadOnly = true;
            this.GridDevices.RowHeadersVisible = false;
            this.GridDevices.RowTemplate.Height = 20;
            this.GridDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridDevices.TabStop = false;
            this.GridDevices.VirtualMode = true;
            this.GridDevices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDevices_CellContentClick);
            this.GridDevices.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDevices_CellContentDoubleClick);
            this.GridDevices.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.GridDevices_CellValueNeeded);
            this.GridDevices.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridDevices_ColumnHeaderMouseClick);
            // 
            // DevCol_0
            // 
            resources.ApplyResources(this.DevCol_0, "DevCol_0");
            this.DevCol_0.Name = "DevCol_0";
            this.DevCol_0.ReadOnly = true;
            // 
            // DevCol_1
            // 
            resources.ApplyResources(this.DevCol_1, "DevCol_1");
            this.DevCol_1.Name = "DevCol_1";
            this.DevCol_1.ReadOnly = true;
            // 
            // DevCol_2
            // 
            resources.ApplyResources(this.DevCol_2, "DevCol_2");
            this.DevCol_2.Name = "DevCol_2";
            this.DevCol_2.ReadOnly = true;
            this.DevCol_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // DevCol_3
            // 
            this.DevCol_3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DevCol_3.FillWeight = 200F;
            resources.ApplyResources(this.DevCol_3, "DevCol_3");
            this.DevCol_3.Name = "DevCol_3";
            this.DevCol_3.ReadOnly = true;
            // 
            // DevCol_4
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Red;
            this.DevCol_4.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.DevCol_4, "DevCol_4");
            this.DevCol_4.Name = "DevCol_4";
            this.DevCol_4.ReadOnly = true;
            this.DevCol_4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DevCol_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // DevCol_5
            // 
            resources.ApplyResources(this.DevCol_5, "DevCol_5");
            this.DevCol_5.Name = "DevCol_5";
            this.DevCol_5.ReadOnly = true;
            this.DevCol_5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DevCol_6
            // 
            resources.ApplyResources(this.DevCol_6, "DevCol_6");
            this.DevCol_6.Name = "DevCol_6";
            this.DevCol_6.ReadOnly = true;
            this.DevCol_6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DevCol_7
            // 
            resources.ApplyResources(this.DevCol_7, "DevCol_7");
            this.DevCol_7.Name = "DevCol_7";
            this.DevCol_7.ReadOnly = true;
            // 
            // DevCol_8
            // 
            resources.ApplyResources(this.DevCol_8, "DevCol_8");
            this.DevCol_8.Name = "DevCol_8";
            this.DevCol_8.ReadOnly = true;
            // 
            // DevCol_9
            // 
            resources.ApplyResources(this.DevCol_9, "DevCol_9");
            this.DevCol_9.Name = "DevCol_9";
            this.DevCol_9.ReadOnly = true;
            // 
            // DevCol_10
            // 
            resources.ApplyResources(this.DevCol_10, "DevCol_10");
            this.DevCol_10.Name = "DevCol_10";
            this.DevCol_10.ReadOnly = true;
            // 
            // BtnCheckOpen
            // 
            resources.ApplyResources(this.BtnCheckOpen, "BtnCheckOpen");
            this.BtnCheckOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnCheckOpen.ForeColor = System.Drawing.Color.White;
            this.BtnCheckOpen.Image = global::Lift.Properties.Resources.Door1;
            this.BtnCheckOpen.Name = "BtnCheckOpen";
            this.BtnCheckOpen.Tag = "1";
            this.BtnCheckOpen.UseVisualStyleBackColor = false;
            this.BtnCheckOpen.Click += new System.EventHandler(this.CheckOpen_Click);
            // 
            // BtnCnnDev
            // 
            resources.ApplyResources(this.BtnCnnDev, "BtnCnnDev");
            this.BtnCnnDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnCnnDev.ForeColor = System.Drawing.Color.White;
            this.BtnCnnDev.Image = global::Lift.Properties.Resources.net1;
            this.BtnCnnDev.Name = "BtnCnnDev";
            this.BtnCnnDev.Tag = "0";
            this.BtnCnnDev.UseVisualStyleBackColor = false;
            this.BtnCnnDev.Click += new System.EventHandler(this.BtnCnnDevices_Click);
            // 
            // MainTab1_1
            // 
            resources.ApplyResources(this.MainTab1_1, "MainTab1_1");
            this.MainTab1_1.Name = "MainTab1_1";
            this.MainTab1_1.UseVisualStyleBackColor = true;
            // 
            // BtnChangeUser
            // 
            this.BtnChangeUser.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.BtnChangeUser, "BtnChangeUser");
            this.BtnChangeUser.Image = global::Lift.Properties.Resources.Users;
            this.BtnChangeUser.Name = "BtnChangeUser";
            this.BtnChangeUser.UseVisualStyleBackColor = false;
            this.BtnChangeUser.Click += new System.EventHandler(this.BtnChangeUser_Click);
            // 
            // BtnCom
            // 
            this.BtnCom.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.BtnCom, "BtnCom");
            this.BtnCom.Name = "BtnCom";
            this.BtnCom.UseVisualStyleBackColor = false;
            this.BtnCom.Click += new System.EventHandler(this.BtnCom_Click);
            // 
            // MainTab2_0
            // 
            this.MainTab2_0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MainTab2_0, "MainTab2_0");
            this.MainTab2_0.Controls.Add(this.GpAimDevice);
            this.MainTab2_0.Controls.Add(this.GroupTime);
            this.MainTab2_0.Controls.Add(this.BtnOPLog);
            this.MainTab2_0.Controls.Add(this.BtnAlarmRecords);
            this.MainTab2_0.Controls.Add(this.BtnHF);
            this.MainTab2_0.Controls.Add(this.BtnEmgency);
            this.MainTab2_0.Controls.Add(this.GpNet0);
            this.MainTab2_0.Controls.Add(this.GpNet1);
            this.MainTab2_0.Name = "MainTab2_0";
            this.MainTab2_0.UseVisualStyleBackColor = true;
            // 
            // GpAimDevice
            // 
            resources.ApplyResources(this.GpAimDevice, "GpAimDevice");
            this.GpAimDevice.Controls.Add(this.DgDoorDev1);
            this.GpAimDevice.Controls.Add(this.CmbNetRegioncodes);
            this.GpAimDevice.Controls.Add(this.LblDsp);
            this.GpAimDevice.Controls.Add(this.lblAimRegionCode);
            this.GpAimDevice.Name = "GpAimDevice";
            this.GpAimDevice.TabStop = false;
            // 
            // DgDoorDev1
            // 
            this.DgDoorDev1.AllowUserToAddRows = false;
            this.DgDoorDev1.AllowUserToDeleteRows = false;
            this.DgDoorDev1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DgDoorDev1, "DgDoorDev1");
            this.DgDoorDev1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DgDoorDev1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgDoorDev1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.DgDoorDev1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NetDevCol_0,
            this.NetDevCol_1,
            this.NetDevCol_2,
            this.NetDevCol_3,
            this.NetDevCol_4,
            this.NetDevCol_5,
            this.NetDevCol_6,
            this.NetDevCol_7,
            this.NetDevCol_8,
            this.NetDevCol_9,
            this.NetDevCol_10});
            this.DgDoorDev1.EnableHeadersVisualStyles = false;
            this.DgDoorDev1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DgDoorDev1.MultiSelect = false;
            this.DgDoorDev1.Name = "DgDoorDev1";
            this.DgDoorDev1.ReadOnly = true;
            this.DgDoorDev1.RowHeadersVisible = false;
            this.DgDoorDev1.RowTemplate.Height = 20;
            this.DgDoorDev1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgDoorDev1.TabStop = false;
            this.DgDoorDev1.VirtualMode = true;
            this.DgDoorDev1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgDoorDev1_CellClick);
            this.DgDoorDev1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgDoorDev1_CellContentClick);
            this.DgDoorDev1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DgDoorDev1_CellValueNeeded);
            this.DgDoorDev1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgDoorDev1_ColumnHeaderMouseClick);
            this.DgDoorDev1.SelectionChanged += new System.EventHandler(this.DgDoorDev1_SelectionChanged);
            // 
            // NetDevCol_0
            // 
            resources.ApplyResources(this.NetDevCol_0, "NetDevCol_0");
            this.NetDevCol_0.Name = "NetDevCol_0";
            this.NetDevCol_0.ReadOnly = true;
            // 
            // NetDevCol_1
            // 
            resources.ApplyResources(this.NetDevCol_1, "NetDevCol_1");
            this.NetDevCol_1.Name = "NetDevCol_1";
            this.NetDevCol_1.ReadOnly = true;
            // 
            // NetDevCol_2
            // 
            resources.ApplyResources(this.NetDevCol_2, "NetDevCol_2");
            this.NetDevCol_2.Name = "NetDevCol_2";
            this.NetDevCol_2.ReadOnly = true;
            this.NetDevCol_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // NetDevCol_3
            // 
            this.NetDevCol_3.FillWeight = 200F;
            resources.ApplyResources(this.NetDevCol_3, "NetDevCol_3");
            this.NetDevCol_3.Name = "NetDevCol_3";
            this.NetDevCol_3.ReadOnly = true;
            // 
            // NetDevCol_4
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Red;
            this.NetDevCol_4.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.NetDevCol_4, "NetDevCol_4");
            this.NetDevCol_4.Name = "NetDevCol_4";
            this.NetDevCol_4.ReadOnly = true;
            this.NetDevCol_4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NetDevCol_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // NetDevCol_5
            // 
            resources.ApplyResources(this.NetDevCol_5, "NetDevCol_5");
            this.NetDevCol_5.Name = "NetDevCol_5";
            this.NetDevCol_5.ReadOnly = true;
            // 
            // NetDevCol_6
            // 
            resources.ApplyResources(this.NetDevCol_6, "NetDevCol_6");
            this.NetDevCol_6.Name = "NetDevCol_6";
            this.NetDevCol_6.ReadOnly = true;
            // 
            // NetDevCol_7
            // 
            resources.ApplyResources(this.NetDevCol_7, "NetDevCol_7");
            this.NetDevCol_7.Name = "NetDevCol_7";
            this.NetDevCol_7.ReadOnly = true;
            // 
            // NetDevCol_8
            // 
            resources.ApplyResources(this.NetDevCol_8, "NetDevCol_8");
            this.NetDevCol_8.Name = "NetDevCol_8";
            this.NetDevCol_8.ReadOnly = true;
            // 
            // NetDevCol_9
            // 
            resources.ApplyResources(this.NetDevCol_9, "NetDevCol_9");
            this.NetDevCol_9.Name = "NetDevCol_9";
            this.NetDevCol_9.ReadOnly = true;
            // 
            // NetDevCol_10
            // 
            resources.ApplyResources(this.NetDevCol_10, "NetDevCol_10");
            this.NetDevCol_10.Name = "NetDevCol_10";
            this.NetDevCol_10.ReadOnly = true;
            // 
            // CmbNetRegioncodes
            // 
            this.CmbNetRegioncodes.FormattingEnabled = true;
            resources.ApplyResources(this.CmbNetRegioncodes, "CmbNetRegioncodes");
            this.CmbNetRegioncodes.Name = "CmbNetRegioncodes";
            this.CmbNetRegioncodes.SelectedIndexChanged += new System.EventHandler(this.CmbNetRegioncodes_SelectedIndexChanged);
            this.CmbNetRegioncodes.TextChanged += new System.EventHandler(this.CmbNetRegioncodes_TextChanged);
            // 
            // LblDsp
            // 
            this.LblDsp.AllowDrop = true;
            this.LblDsp.BackColor = System.Drawing.Color.Gainsboro;
            this.LblDsp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.LblDsp, "LblDsp");
            this.LblDsp.Name = "LblDsp";
            // 
            // lblAimRegionCode
            // 
            this.lblAimRegionCode.AllowDrop = true;
            resources.ApplyResources(this.lblAimRegionCode, "lblAimRegionCode");
            this.lblAimRegionCode.Name = "lblAimRegionCode";
            // 
            // GroupTime
            // 
            resources.ApplyResources(this.GroupTime, "GroupTime");
            this.GroupTime.Controls.Add(this.CkSpan3);
            this.GroupTime.Controls.Add(this.CkSpan2);
            this.GroupTime.Controls.Add(this.CkSpan1);
            this.GroupTime.Controls.Add(this.CkSpan0);
            this.GroupTime.Controls.Add(this.label1);
            this.GroupTime.Controls.Add(this.DtNet7);
            this.GroupTime.Controls.Add(this.DtNet6);
            this.GroupTime.Controls.Add(this.DtNet5);
            this.GroupTime.Controls.Add(this.DtNet4);
            this.GroupTime.Controls.Add(this.label6);
            this.GroupTime.Controls.Add(this.BtnNet6);
            this.GroupTime.Controls.Add(this.BtnNet5);
            this.GroupTime.Controls.Add(this.CmbHd);
            this.GroupTime.Controls.Add(this.label2);
            this.GroupTime.Controls.Add(this.DtNet3);
            this.GroupTime.Controls.Add(this.DtNet2);
            this.GroupTime.Controls.Add(this.LblHld);
            this.GroupTime.Controls.Add(this.DtNet1);
            this.GroupTime.Controls.Add(this.DtNet0);
            this.GroupTime.Controls.Add(this.label16);
            this.GroupTime.Name = "GroupTime";
            this.GroupTime.TabStop = false;
            // 
            // CkSpan3
            // 
            resources.ApplyResources(this.CkSpan3, "CkSpan3");
            this.CkSpan3.Name = "CkSpan3";
            this.CkSpan3.UseVisualStyleBackColor = true;
            this.CkSpan3.CheckedChanged += new System.EventHandler(this.CkSpan0_CheckedChanged);
            // 
            // CkSpan2
            // 
            resources.ApplyResources(this.CkSpan2, "CkSpan2");
            this.CkSpan2.Name = "CkSpan2";
            this.CkSpan2.UseVisualStyleBackColor = true;
            this.CkSpan2.CheckedChanged += new System.EventHandler(this.CkSpan0_CheckedChanged);
            // 
            // CkSpan1
            // 
            resources.ApplyResources(this.CkSpan1, "CkSpan1");
            this.CkSpan1.Name = "CkSpan1";
            this.CkSpan1.UseVisualStyleBackColor = true;
            this.CkSpan1.CheckedChanged += new System.EventHandler(this.CkSpan0_CheckedChanged);
            // 
            // CkSpan0
            // 
            resources.ApplyResources(this.CkSpan0, "CkSpan0");
            this.CkSpan0.Name = "CkSpan0";
            this.CkSpan0.UseVisualStyleBackColor = true;
            this.CkSpan0.CheckedChanged += new System.EventHandler(this.CkSpan0_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // DtNet7
            // 
            resources.ApplyResources(this.DtNet7, "DtNet7");
            this.DtNet7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtNet7.Name = "DtNet7";
            this.DtNet7.ShowUpDown = true;
            this.DtNet7.ValueChanged += new System.EventHandler(this.DtNet1_ValueChanged);
            // 
            // DtNet6
            // 
            resources.ApplyResources(this.DtNet6, "DtNet6");
            this.DtNet6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtNet6.Name = "DtNet6";
            this.DtNet6.ShowUpDown = true;
            // 
            // DtNet5
            // 
            resources.ApplyResources(this.DtNet5, "DtNet5");
            this.DtNet5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtNet5.Name = "DtNet5";
            this.DtNet5.ShowUpDown = true;
            this.DtNet5.ValueChanged += new System.EventHandler(this.DtNet1_ValueChanged);
            // 
            // DtNet4
            // 
            resources.ApplyResources(this.DtNet4, "DtNet4");
            this.DtNet4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtNet4.Name = "DtNet4";
            this.DtNet4.ShowUpDown = true;
            this.DtNet4.ValueChanged += new System.EventHandler(this.DtNet1_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // BtnNet6
            // 
            resources.ApplyResources(this.BtnNet6, "BtnNet6");
            this.BtnNet6.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnNet6.Image = global::Lift.Properties.Resources.Down;
            this.BtnNet6.Name = "BtnNet6";
            this.BtnNet6.Tag = "6";
            this.BtnNet6.UseVisualStyleBackColor = true;
            this.BtnNet6.Click += new System.EventHandler(this.BtnNet0_Click);
            // 
            // BtnNet5
            // 
            resources.ApplyResources(this.BtnNet5, "BtnNet5");
            this.BtnNet5.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnNet5.Image = global::Lift.Properties.Resources.Downloads;
            this.BtnNet5.Name = "BtnNet5";
            this.BtnNet5.Tag = "5";
            this.BtnNet5.UseVisualStyleBackColor = true;
            this.BtnNet5.Click += new System.EventHandler(this.BtnNet0_Click);
            // 
            // CmbHd
            // 
            this.CmbHd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbHd.FormattingEnabled = true;
            this.CmbHd.Items.AddRange(new object[] {
            resources.GetString("CmbHd.Items"),
            resources.GetString("CmbHd.Items1"),
            resources.GetString("CmbHd.Items2")});
            resources.ApplyResources(this.CmbHd, "CmbHd");
            this.CmbHd.Name = "CmbHd";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // DtNet3
            // 
            resources.ApplyResources(this.DtNet3, "DtNet3");
            this.DtNet3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtNet3.Name = "DtNet3";
            this.DtNet3.ShowUpDown = true;
            this.DtNet3.ValueChanged += new System.EventHandler(this.DtNet1_ValueChanged);
            // 
            // DtNet2
            // 
            resources.ApplyResources(this.DtNet2, "DtNet2");
            this.DtNet2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtNet2.Name = "DtNet2";
            this.DtNet2.ShowUpDown = true;
            this.DtNet2.Value = new System.DateTime(2017, 7, 3, 0, 0, 0, 0);
            this.DtNet2.ValueChanged += new System.EventHandler(this.DtNet1_ValueChanged);
            // 
            // LblHld
            // 
            resources.ApplyResources(this.LblHld, "LblHld");
            this.LblHld.Name = "LblHld";
            // 
            // DtNet1
            // 
            resources.ApplyResources(this.DtNet1, "DtNet1");
            this.DtNet1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtNet1.Name = "DtNet1";
            this.DtNet1.ShowUpDown = true;
            this.DtNet1.ValueChanged += new System.EventHandler(this.DtNet1_ValueChanged);
            // 
            // DtNet0
            // 
            resources.ApplyResources(this.DtNet0, "DtNet0");
            this.DtNet0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtNet0.Name = "DtNet0";
            this.DtNet0.ShowUpDown = true;
            this.DtNet0.ValueChanged += new System.EventHandler(this.DtNet1_ValueChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // BtnOPLog
            // 
            resources.ApplyResources(this.BtnOPLog, "BtnOPLog");
            this.BtnOPLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnOPLog.FlatAppearance.BorderSize = 0;
            this.BtnOPLog.ForeColor = System.Drawing.Color.White;
            this.BtnOPLog.Name = "BtnOPLog";
            this.BtnOPLog.UseVisualStyleBackColor = false;
            this.BtnOPLog.Click += new System.EventHandler(this.BtnOPLog_Click);
            // 
            // BtnAlarmRecords
            // 
            resources.ApplyResources(this.BtnAlarmRecords, "BtnAlarmRecords");
            this.BtnAlarmRecords.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BtnAlarmRecords.FlatAppearance.BorderSize = 0;
            this.BtnAlarmRecords.ForeColor = System.Drawing.Color.Red;
            this.BtnAlarmRecords.Name = "BtnAlarmRecords";
            this.BtnAlarmRecords.UseVisualStyleBackColor = false;
            this.BtnAlarmRecords.Click += new System.EventHandler(this.BtnAlarmRecords_Click);
            // 
            // BtnHF
            // 
            resources.ApplyResources(this.BtnHF, "BtnHF");
            this.BtnHF.BackColor = System.Drawing.Color.SeaGreen;
            this.BtnHF.ForeColor = System.Drawing.Color.White;
            this.BtnHF.Name = "BtnHF";
            this.BtnHF.UseVisualStyleBackColor = false;
            this.BtnHF.Click += new System.EventHandler(this.BtnHF_Click);
            // 
            // BtnEmgency
            // 
            resources.ApplyResources(this.BtnEmgency, "BtnEmgency");
            this.BtnEmgency.BackColor = System.Drawing.Color.Red;
            this.BtnEmgency.ForeColor = System.Drawing.Color.White;
            this.BtnEmgency.Name = "BtnEmgency";
            this.BtnEmgency.UseVisualStyleBackColor = false;
            this.BtnEmgency.Click += new System.EventHandler(this.BtnEmgency_Click);
            // 
            // GpNet0
            // 
            resources.ApplyResources(this.GpNet0, "GpNet0");
            this.GpNet0.BackColor = System.Drawing.Color.Transparent;
            this.GpNet0.Controls.Add(this.CmbFFZ);
            this.GpNet0.Controls.Add(this.LblDate1);
            this.GpNet0.Controls.Add(this.CkAll);
            this.GpNet0.Controls.Add(this.TxtDeviceRegion);
            this.GpNet0.Controls.Add(this.BtnFFZ);
            this.GpNet0.Controls.Add(this.BtnWrite);
            this.GpNet0.Controls.Add(this.BtnRead);
            this.GpNet0.Controls.Add(this.BtnRst);
            this.GpNet0.Controls.Add(this.CmbDeviceSection);
            this.GpNet0.Controls.Add(this.TxtDeviceDelay);
            this.GpNet0.Controls.Add(this.LblNote0);
            this.GpNet0.Controls.Add(this.LblDelay1);
            this.GpNet0.Controls.Add(this.LblFFZ);
            this.GpNet0.Controls.Add(this.LblRegion1);
            this.GpNet0.Controls.Add(this.LblSection1);
            this.GpNet0.Name = "GpNet0";
            this.GpNet0.TabStop = false;
            // 
            // CmbFFZ
            // 
            this.CmbFFZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CmbFFZ, "CmbFFZ");
            this.CmbFFZ.FormattingEnabled = true;
            this.CmbFFZ.Items.AddRange(new object[] {
            resources.GetString("CmbFFZ.Items"),
            resources.GetString("CmbFFZ.Items1"),
            resources.GetString("CmbFFZ.Items2"),
            resources.GetString("CmbFFZ.Items3"),
            resources.GetString("CmbFFZ.Items4")});
            this.CmbFFZ.Name = "CmbFFZ";
            this.CmbFFZ.SelectedIndexChanged += new System.EventHandler(this.CmbFFZ_SelectedIndexChanged);
            // 
            // LblDate1
            // 
            this.LblDate1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.LblDate1, "LblDate1");
            this.LblDate1.Name = "LblDate1";
            // 
            // CkAll
            // 
            resources.ApplyResources(this.CkAll, "CkAll");
            this.CkAll.Name = "CkAll";
            this.CkAll.UseVisualStyleBackColor = true;
            // 
            // TxtDeviceRegion
            // 
            resources.ApplyResources(this.TxtDeviceRegion, "TxtDeviceRegion");
            this.TxtDeviceRegion.ForeColor = System.Drawing.Color.Blue;
            this.TxtDeviceRegion.Name = "TxtDeviceRegion";
            this.TxtDeviceRegion.Tag = "0,65535";
            this.TxtDeviceRegion.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // BtnFFZ
            // 
            resources.ApplyResources(this.BtnFFZ, "BtnFFZ");
            this.BtnFFZ.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnFFZ.Name = "BtnFFZ";
            this.BtnFFZ.Tag = "1";
            this.BtnFFZ.UseVisualStyleBackColor = true;
            this.BtnFFZ.Click += new System.EventHandler(this.BtnWriteDev_Click);
            // 
            // BtnWrite
            // 
            resources.ApplyResources(this.BtnWrite, "BtnWrite");
            this.BtnWrite.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnWrite.Name = "BtnWrite";
            this.BtnWrite.Tag = "0";
            this.BtnWrite.UseVisualStyleBackColor = true;
            this.BtnWrite.Click += new System.EventHandler(this.BtnWriteDev_Click);
            // 
            // BtnRead
            // 
            resources.ApplyResources(this.BtnRead, "BtnRead");
            this.BtnRead.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnRead.Name = "BtnRead";
            this.BtnRead.Tag = "0";
            this.BtnRead.UseVisualStyleBackColor = true;
            this.BtnRead.Click += new System.EventHandler(this.BtnReadDev_Click);
            // 
            // BtnRst
            // 
            this.BtnRst.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.BtnRst, "BtnRst");
            this.BtnRst.BackColor = System.Drawing.Color.White;
            this.BtnRst.Name = "BtnRst";
            this.BtnRst.Tag = "0";
            this.BtnRst.UseVisualStyleBackColor = false;
            this.BtnRst.Click += new System.EventHandler(this.BtnResetDev_Click);
            // 
            // CmbDeviceSection
            // 
            this.CmbDeviceSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CmbDeviceSection, "CmbDeviceSection");
            this.CmbDeviceSection.FormattingEnabled = true;
            this.CmbDeviceSection.Items.AddRange(new object[] {
            resources.GetString("CmbDeviceSection.Items"),
            resources.GetString("CmbDeviceSection.Items1"),
            resources.GetString("CmbDeviceSection.Items2"),
            resources.GetString("CmbDeviceSection.Items3"),
            resources.GetString("CmbDeviceSection.Items4"),
            resources.GetString("CmbDeviceSection.Items5"),
            resources.GetString("CmbDeviceSection.Items6"),
            resources.GetString("CmbDeviceSection.Items7"),
            resources.GetString("CmbDeviceSection.Items8"),
            resources.GetString("CmbDeviceSection.Items9"),
            resources.GetString("CmbDeviceSection.Items10"),
            resources.GetString("CmbDeviceSection.Items11"),
            resources.GetString("CmbDeviceSection.Items12"),
            resources.GetString("CmbDeviceSection.Items13"),
            resources.GetString("CmbDeviceSection.Items14"),
            resources.GetString("CmbDeviceSection.Items15")});
            this.CmbDeviceSection.Name = "CmbDeviceSection";
            // 
            // TxtDeviceDelay
            // 
            resources.ApplyResources(this.TxtDeviceDelay, "TxtDeviceDelay");
            this.TxtDeviceDelay.Name = "TxtDeviceDelay";
            this.TxtDeviceDelay.Tag = "0,251";
            this.TxtDeviceDelay.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // LblNote0
            // 
            this.LblNote0.AllowDrop = true;
            this.LblNote0.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.LblNote0, "LblNote0");
            this.LblNote0.Name = "LblNote0";
            // 
            // LblDelay1
            // 
            this.LblDelay1.AllowDrop = true;
            resources.ApplyResources(this.LblDelay1, "LblDelay1");
            this.LblDelay1.Name = "LblDelay1";
            // 
            // LblFFZ
            // 
            resources.ApplyResources(this.LblFFZ, "LblFFZ");
            this.LblFFZ.Name = "LblFFZ";
            // 
            // LblRegion1
            // 
            resources.ApplyResources(this.LblRegion1, "LblRegion1");
            this.LblRegion1.Name = "LblRegion1";
            // 
            // LblSection1
            // 
            resources.ApplyResources(this.LblSection1, "LblSection1");
            this.LblSection1.Name = "LblSection1";
            // 
            // GpNet1
            // 
            resources.ApplyResources(this.GpNet1, "GpNet1");
            this.GpNet1.Controls.Add(this.CkAlarm);
            this.GpNet1.Controls.Add(this.LblSpan);
            this.GpNet1.Controls.Add(this.SpNet1);
            this.GpNet1.Controls.Add(this.SpNet0);
            this.GpNet1.Controls.Add(this.label5);
            this.GpNet1.Controls.Add(this.TxtOpenTime);
            this.GpNet1.Controls.Add(this.LblOpenTime);
            this.GpNet1.Controls.Add(this.BtnNet4);
            this.GpNet1.Controls.Add(this.BtnNet0);
            this.GpNet1.Controls.Add(this.BtnNet3);
            this.GpNet1.Controls.Add(this.txtNet);
            this.GpNet1.Controls.Add(this.BtnNet2);
            this.GpNet1.Controls.Add(this.LblNote1);
            this.GpNet1.Controls.Add(this.BtnNet1);
            this.GpNet1.Controls.Add(this.LblNewAddress);
            this.GpNet1.Name = "GpNet1";
            this.GpNet1.TabStop = false;
            // 
            // CkAlarm
            // 
            resources.ApplyResources(this.CkAlarm, "CkAlarm");
            this.CkAlarm.Name = "CkAlarm";
            this.CkAlarm.UseVisualStyleBackColor = true;
            this.CkAlarm.CheckedChanged += new System.EventHandler(this.CkAlarm_CheckedChanged);
            // 
            // LblSpan
            // 
            resources.ApplyResources(this.LblSpan, "LblSpan");
            this.LblSpan.Name = "LblSpan";
            // 
            // SpNet1
            // 
            resources.ApplyResources(this.SpNet1, "SpNet1");
            this.SpNet1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.SpNet1.Name = "SpNet1";
            this.SpNet1.ShowUpDown = true;
            this.SpNet1.Value = new System.DateTime(2012, 7, 26, 0, 1, 0, 0);
            this.SpNet1.ValueChanged += new System.EventHandler(this.SpNet1_ValueChanged);
            // 
            // SpNet0
            // 
            resources.ApplyResources(this.SpNet0, "SpNet0");
            this.SpNet0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.SpNet0.Name = "SpNet0";
            this.SpNet0.ShowUpDown = true;
            this.SpNet0.Value = new System.DateTime(2012, 7, 26, 0, 0, 0, 0);
            this.SpNet0.ValueChanged += new System.EventHandler(this.SpNet1_ValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // TxtOpenTime
            // 
            resources.ApplyResources(this.TxtOpenTime, "TxtOpenTime");
            this.TxtOpenTime.Name = "TxtOpenTime";
            this.TxtOpenTime.Tag = "1,255";
            this.TxtOpenTime.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // LblOpenTime
            // 
            resources.ApplyResources(this.LblOpenTime, "LblOpenTime");
            this.LblOpenTime.Name = "LblOpenTime";
            // 
            // BtnNet4
            // 
            resources.ApplyResources(this.BtnNet4, "BtnNet4");
            this.BtnNet4.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnNet4.Name = "BtnNet4";
            this.BtnNet4.Tag = "4";
            this.BtnNet4.UseVisualStyleBackColor = true;
            this.BtnNet4.Click += new System.EventHandler(this.BtnNet0_Click);
            // 
            // BtnNet0
            // 
            resources.ApplyResources(this.BtnNet0, "BtnNet0");
            this.BtnNet0.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnNet0.Name = "BtnNet0";
            this.BtnNet0.Tag = "0";
            this.BtnNet0.UseVisualStyleBackColor = true;
            this.BtnNet0.Click += new System.EventHandler(this.BtnNet0_Click);
            // 
            // BtnNet3
            // 
            resources.ApplyResources(this.BtnNet3, "BtnNet3");
            this.BtnNet3.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnNet3.Name = "BtnNet3";
            this.BtnNet3.Tag = "3";
            this.BtnNet3.UseVisualStyleBackColor = true;
            this.BtnNet3.Click += new System.EventHandler(this.BtnNet0_Click);
            // 
            // txtNet
            // 
            resources.ApplyResources(this.txtNet, "txtNet");
            this.txtNet.Name = "txtNet";
            this.txtNet.Tag = "0,255";
            this.txtNet.Validating += new System.ComponentModel.CancelEventHandler(this.TxtValue_Validating);
            // 
            // BtnNet2
            // 
            resources.ApplyResources(this.BtnNet2, "BtnNet2");
            this.BtnNet2.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnNet2.Name = "BtnNet2";
            this.BtnNet2.Tag = "2";
            this.BtnNet2.UseVisualStyleBackColor = true;
            this.BtnNet2.Click += new System.EventHandler(this.BtnNet0_Click);
            // 
            // LblNote1
            // 
            this.LblNote1.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.LblNote1, "LblNote1");
            this.LblNote1.Name = "LblNote1";
            // 
            // BtnNet1
            // 
            resources.ApplyResources(this.BtnNet1, "BtnNet1");
            this.BtnNet1.BackColor = System.Drawing.Color.LimeGreen;
            this.BtnNet1.Name = "BtnNet1";
            this.BtnNet1.Tag = "1";
            this.BtnNet1.UseVisualStyleBackColor = true;
            this.BtnNet1.Click += new System.EventHandler(this.BtnNet0_Click);
            // 
            // LblNewAddress
            // 
            resources.ApplyResources(this.LblNewAddress, "LblNewAddress");
            this.LblNewAddress.Name = "LblNewAddress";
            // 
            // MainTab2
            // 
            resources.ApplyResources(this.MainTab2, "MainTab2");
            this.MainTab2.Controls.Add(this.MainTab2_0);
            this.MainTab2.Name = "MainTab2";
            this.MainTab2.SelectedIndex = 0;
            this.MainTab2.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            // 
            // TxtCmpName
            // 
            resources.ApplyResources(this.TxtCmpName, "TxtCmpName");
            this.TxtCmpName.BackColor = System.Drawing.SystemColors.HotTrack;
            this.TxtCmpName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtCmpName.ForeColor = System.Drawing.Color.White;
            this.TxtCmpName.Name = "TxtCmpName";
            this.TxtCmpName.Validated += new System.EventHandler(this.TxtCmpName_Validated);
            // 
            // BtnAbout
            // 
            this.BtnAbout.BackColor = System.Drawing.Color.Transparent;
            this.BtnAbout.Image = global::Lift.Properties.Resources.help;
            resources.ApplyResources(this.BtnAbout, "BtnAbout");
            this.BtnAbout.Name = "BtnAbout";
            this.BtnAbout.UseVisualStyleBackColor = false;
            this.BtnAbout.Click += new System.EventHandler(this.BtnAbout_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.BtnRight);
            this.Controls.Add(this.TxtCmpName);
            this.Controls.Add(this.BtnCom);
            this.Controls.Add(this.BtnAbout);
            this.Controls.Add(this.BtnChangeUser);
            this.Controls.Add(this.LblAdmin);
            this.Controls.Add(this.BtnMnu5);
            this.Controls.Add(this.BtnMnu2);
            this.Controls.Add(this.BtnMnu1);
            this.Controls.Add(this.BtnMnu0);
            this.Controls.Add(this.BtnMnu3);
            this.Controls.Add(this.BtnMnu4);
            this.KeyPreview = true;
            this.Name = "FrmMain";
            this.TitlePoint = new System.Drawing.Point(6, -20);
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyUp);
            this.Controls.SetChildIndex(this.BtnMnu4, 0);
            this.Controls.SetChildIndex(this.BtnMnu3, 0);
            this.Controls.SetChildIndex(this.BtnMnu0, 0);
            this.Controls.SetChildIndex(this.BtnMnu1, 0);
            this.Controls.SetChildIndex(this.BtnMnu2, 0);
            this.Controls.SetChildIndex(this.BtnMnu5, 0);
            this.Controls.SetChildIndex(this.LblAdmin, 0);
            this.Controls.SetChildIndex(this.BtnChangeUser, 0);
            this.Controls.SetChildIndex(this.BtnAbout, 0);
            this.Controls.SetChildIndex(this.BtnCom, 0);
            this.Controls.SetChildIndex(this.TxtCmpName, 0);
            this.Controls.SetChildIndex(this.contentPanel, 0);
            this.Controls.SetChildIndex(this.BtnRight, 0);
            this.contentPanel.ResumeLayout(false);
            MainTab5_2.ResumeLayout(false);
            MainTab5_2.PerformLayout();
            this.GpHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCheck)).EndInit();
            this.RbSysCheck.ResumeLayout(false);
            this.RbDevices.ResumeLayout(false);
            this.MainTab0.ResumeLayout(false);
            this.MainTab0_0.ResumeLayout(false);
            this.GPRegUser.ResumeLayout(false);
            this.GPRegUser.PerformLayout();
            this.GPRegDoor0.ResumeLayout(false);
            this.GPRegDoor0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGRegUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceList1)).EndInit();
            this.MainTab0_1.ResumeLayout(false);
            this.GPReglift0.ResumeLayout(false);
            this.GPReglift0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceList2)).EndInit();
            this.Mnu_Language.ResumeLayout(false);
            this.MainTab5.ResumeLayout(false);
            this.MainTab5_0.ResumeLayout(false);
            this.GPOption0.ResumeLayout(false);
            this.GPOption0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridSysUser)).EndInit();
            this.MainTab5_1.ResumeLayout(false);
            this.GpPort0.ResumeLayout(false);
            this.GpPort0.PerformLayout();
            this.GpPort1.ResumeLayout(false);
            this.GpPort1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGUDPFind)).EndInit();
            this.MainTab5_3.ResumeLayout(false);
            this.MainTab5_3.PerformLayout();
            this.MainTab5_4.ResumeLayout(false);
            this.MainTab5_4.PerformLayout();
            this.MainTab5_5.ResumeLayout(false);
            this.MainTab5_5.PerformLayout();
            this.MainTab4.ResumeLayout(false);
            this.MainTab4_0.ResumeLayout(false);
            this.GpRecords0.ResumeLayout(false);
            this.GpRecords0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGInOutList0)).EndInit();
            this.RbIO.ResumeLayout(false);
            this.MainTab4_1.ResumeLayout(false);
            this.GpRecords1.ResumeLayout(false);
            this.GpRecords1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGInOutList1)).EndInit();
            this.MainTab3.ResumeLayout(false);
            this.MainTab3_0.ResumeLayout(false);
            this.RbMnuBuilds.ResumeLayout(false);
            this.MainTab3_1.ResumeLayout(false);
            this.GpFindUser0.ResumeLayout(false);
            this.GpFindUser0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridUserInfo0)).EndInit();
            this.RbMnuUserInfo.ResumeLayout(false);
            this.MainTab3_2.ResumeLayout(false);
            this.GpFindUser1.ResumeLayout(false);
            this.GpFindUser1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridUserInfo1)).EndInit();
            this.MainTab3_3.ResumeLayout(false);
            this.GpFindUser2.ResumeLayout(false);
            this.GpFindUser2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridUserInfo2)).EndInit();
            this.MainTab1.ResumeLayout(false);
            this.MainTab1_0.ResumeLayout(false);
            this.GpDev.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridDevices)).EndInit();
            this.MainTab2_0.ResumeLayout(false);
            this.GpAimDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgDoorDev1)).EndInit();
            this.GroupTime.ResumeLayout(false);
            this.GroupTime.PerformLayout();
            this.GpNet0.ResumeLayout(false);
            this.GpNet0.PerformLayout();
            this.GpNet1.ResumeLayout(false);
            this.GpNet1.PerformLayout();
            this.MainTab2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
