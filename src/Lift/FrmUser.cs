/*
 * Modal editor for one person and their cards. It writes the person's fields into a ClsUser and
 * keeps card edits in memory until OK. Cards is what the grid shows, NewCards is the subset added
 * in this session, and DelCards holds saved cards removed in this session. On OK the person is
 * saved first, then the removed cards are deleted, then each card is added or updated. RefreshRow
 * patches the parent's display row, and the Notify event tells the parent to refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 职工资料: 添加或修改人员及其卡片(门禁 *1 字段, 电梯 *2 字段, 楼层, 黑名单)
    /// </summary>
    public class FrmUser : MySkins.MyForm
    {
        //通知父窗体刷新
        public delegate void NotifyEventHandler(DataTable ShowTB, int Index);
        /// <summary>
        /// Raised after a successful save or delete, with the same table and view index the form
        /// was opened with.
        /// </summary>
        public event NotifyEventHandler Notify;

        private ClsUser User;
        private bool IsNew;     //打开时决定添加或修改: 添加被拒绝后 AddNew 已给了 ID
        private DataTable ShowTB;
        /// <summary>
        /// Which list the parent shows: 0 staff, 1 door blacklist, 2 lift blacklist (see Shown).
        /// </summary>
        private byte Index;
        /// <summary>
        /// Row i of GridCard always shows Cards[i]; the grid's selection, modify and delete
        /// handlers rely on this.
        /// </summary>
        private List<ClsCard> Cards = new List<ClsCard>();
        /// <summary>
        /// Cards added in this session; they go to the database with AddNew on OK.
        /// </summary>
        private List<ClsCard> NewCards = new List<ClsCard>();
        /// <summary>
        /// Saved cards removed in this session; they are deleted from the database on OK.
        /// </summary>
        private List<ClsCard> DelCards = new List<ClsCard>();

        private TextBox TxtName, TxtCompany, TxtJob, TxtAddress, TxtTel, TxtRemark, TxtCardID;
        private TextBox TxtDev1, TxtRegion1, TxtTimes1, TxtDev2, TxtRegion2, TxtTimes2, TxtFloors;
        private ComboBox CmbSex, CmbBlack, CmbType1, CmbType2;
        private DateTimePicker DtStart1, DtEnd1, DtS1, DtE1, DtStart2, DtEnd2, DtS2, DtE2;
        private DataGridView GridCard;
        private Button BtnOk;

        /// <summary>
        /// The position in this array is the card's Blacklist value.
        /// </summary>
        private static readonly string[] BlackNames = { "正常", "门禁黑名单", "电梯黑名单", "门禁及电梯黑名单",
            "门禁黑名单(职工卡)", "电梯黑名单(职工卡)", "门禁及电梯黑名单(职工卡)" };

        /// <summary>
        /// A null table is replaced here, and through ref the caller receives the new one. Cards
        /// with a null or empty ID are skipped.
        /// </summary>
        public FrmUser(ClsUser user, ref DataTable table, byte index)
        {
            if (table == null)
                table = new DataTable();
            User = user;
            IsNew = user.ID == "";
            ShowTB = table;
            Index = index;
            if (user.Card != null)
                foreach (ClsCard C in user.Card)
                    if (C != null && C.CardID != "")
                        Cards.Add(C);
            InitializeComponent();
            clsmain.SetGUILag(this);
            RefreshCards();
            ShowCard(Cards.Count > 0 ? Cards[0] : new ClsCard());
        }

        /// <summary>
        /// Removes '\x7f' characters from both ends and keeps the text before the first ':'. For
        /// example, "Name:" becomes "Name".
        /// </summary>
        private static string S(int i)
        {
            return clsmain.SysInfo[i].Trim('\x7f').Split(':')[0];
        }

        //在父控件上放置 标签+控件
        private T Put<T>(Control Parent, T C, string Name, string Lbl, int x, int y, int LblW, int W) where T : Control
        {
            Parent.Controls.Add(new Label { Name = "Lbl" + Name, Text = Lbl, Location = new Point(x, y + 3), Size = new Size(LblW, 18) });
            C.Name = Name;
            C.Location = new Point(x + LblW, y);
            C.Width = W;
            Parent.Controls.Add(C);
            return C;
        }

        private ComboBox Cmb(params string[] Items)
        {
            ComboBox C = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            C.Items.AddRange(Items);
            return C;
        }

        private DateTimePicker Dt(bool TimeOnly)
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = TimeOnly ? "HH:mm:ss" : "yyyy-MM-dd HH:mm:ss", ShowUpDown = TimeOnly };
        }

        /// <summary>
        /// Validating with e.Cancel set keeps focus in the box until ClsConvert.CheckValue accepts
        /// the text.
        /// </summary>
        private TextBox Num()
        {
            TextBox T = new TextBox { Tag = "0,65535" };
            T.Validating += delegate (object s, System.ComponentModel.CancelEventArgs e) { e.Cancel = !ClsConvert.CheckValue(this, (TextBox)s, "0"); };
            return T;
        }

        /// <summary>
        /// All controls are built in code, and their labels come from SysInfo. The delete-person
        /// button appears only when editing an existing person as a user whose CurUserRoot is 0.
        /// Selecting a grid row shows that card in the editors below.
        /// </summary>
        private void InitializeComponent()
        {
            Name = "FrmUser";
            Text = User.ID == "" ? clsmain.SysInfo[46] : clsmain.SysInfo[164] + ":" + User.UserName;
            ClientSize = new Size(720, 660);
            StartPosition = FormStartPosition.CenterParent;
            SizeAble = false;
            Ctrbox = false;
            ShowInTaskbar = false;

            GroupBox GpUser = new GroupBox { Name = "GpUser", Location = new Point(6, 4), Size = new Size(704, 108) };
            TxtName = Put(GpUser, new TextBox { Text = User.UserName }, "TxtName", S(128), 10, 20, 40, 120);
            CmbSex = Put(GpUser, Cmb(clsmain.SysInfo[48], clsmain.SysInfo[49]), "CmbSex", S(137), 180, 20, 40, 60);
            CmbSex.SelectedIndex = User.Sex == 1 ? 1 : 0;
            TxtJob = Put(GpUser, new TextBox { Text = User.Job }, "TxtJob", S(138), 290, 20, 40, 150);
            TxtTel = Put(GpUser, new TextBox { Text = User.Tel }, "TxtTel", S(139), 490, 20, 40, 160);
            TxtCompany = Put(GpUser, new TextBox { Text = User.Company }, "TxtCompany", S(136), 10, 48, 40, 250);
            Button BtnSelBuild = new Button { Name = "BtnSelBuild", Text = "...", Location = new Point(302, 47), Size = new Size(30, 22) };
            BtnSelBuild.Click += delegate { string B = FrmBuilds.ShowMe(this); if (B != "") TxtCompany.Text = B; };
            GpUser.Controls.Add(BtnSelBuild);
            TxtAddress = Put(GpUser, new TextBox { Text = User.Address }, "TxtAddress", S(135), 340, 48, 40, 310);
            TxtRemark = Put(GpUser, new TextBox { Text = User.Remark }, "TxtRemark", S(140), 10, 76, 40, 640);

            GroupBox GpCard = new GroupBox { Name = "GpCard", Text = S(129), Location = new Point(6, 116), Size = new Size(704, 456) };
            GridCard = new DataGridView
            {
                Name = "GridCard", Location = new Point(8, 18), Size = new Size(688, 110), ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.FromArgb(230, 230, 230)
            };
            string[] Heads = { S(129), S(144), S(142), S(151), S(149), S(155), "黑名单" };
            for (int i = 0; i < Heads.Length; i++)
                GridCard.Columns.Add("ColCard" + i, Heads[i]);
            GridCard.SelectionChanged += delegate { if (GridCard.CurrentRow != null && GridCard.CurrentRow.Index < Cards.Count) ShowCard(Cards[GridCard.CurrentRow.Index]); };
            GpCard.Controls.Add(GridCard);
            TxtCardID = Put(GpCard, new TextBox(), "TxtCardID", S(129), 8, 134, 40, 150);
            CmbBlack = Put(GpCard, Cmb(BlackNames), "CmbBlack", "黑名单", 356, 134, 60, 200);

            GroupBox GpDoor = new GroupBox { Name = "GpDoor", Text = "门禁", Location = new Point(8, 162), Size = new Size(340, 250) };
            CmbType1 = Put(GpDoor, Cmb(clsmain.SysInfo[117], clsmain.SysInfo[119], clsmain.SysInfo[120]), "CmbType1", S(145), 8, 20, 120, 200);
            TxtDev1 = Put(GpDoor, new TextBox(), "TxtDev1", S(144), 8, 45, 120, 200);
            TxtRegion1 = Put(GpDoor, Num(), "TxtRegion1", S(286), 8, 70, 120, 200);
            DtStart1 = Put(GpDoor, Dt(false), "DtStart1", S(141), 8, 95, 120, 200);
            DtEnd1 = Put(GpDoor, Dt(false), "DtEnd1", S(142), 8, 120, 120, 200);
            DtS1 = Put(GpDoor, Dt(true), "DtS1", S(146), 8, 145, 120, 200);
            DtE1 = Put(GpDoor, Dt(true), "DtE1", S(147), 8, 170, 120, 200);
            TxtTimes1 = Put(GpDoor, Num(), "TxtTimes1", S(143), 8, 195, 120, 200);
            GpCard.Controls.Add(GpDoor);

            GroupBox GpLift = new GroupBox { Name = "GpLift", Text = "电梯", Location = new Point(356, 162), Size = new Size(340, 250) };
            CmbType2 = Put(GpLift, Cmb(clsmain.SysInfo[117], clsmain.SysInfo[121], clsmain.SysInfo[122], clsmain.SysInfo[120]), "CmbType2", S(152), 8, 20, 120, 200);
            TxtDev2 = Put(GpLift, new TextBox(), "TxtDev2", S(151), 8, 45, 120, 200);
            TxtRegion2 = Put(GpLift, Num(), "TxtRegion2", S(287), 8, 70, 120, 200);
            DtStart2 = Put(GpLift, Dt(false), "DtStart2", S(148), 8, 95, 120, 200);
            DtEnd2 = Put(GpLift, Dt(false), "DtEnd2", S(149), 8, 120, 120, 200);
            DtS2 = Put(GpLift, Dt(true), "DtS2", S(153), 8, 145, 120, 200);
            DtE2 = Put(GpLift, Dt(true), "DtE2", S(154), 8, 170, 120, 200);
            TxtTimes2 = Put(GpLift, Num(), "TxtTimes2", S(150), 8, 195, 120, 200);
            TxtFloors = Put(GpLift, new TextBox(), "TxtFloors", S(155), 8, 220, 120, 200);
            GpCard.Controls.Add(GpLift);

            Button BtnAddCard = new Button { Name = "BtnAddCard", Text = "添加卡片", Location = new Point(8, 420), Size = new Size(100, 26) };
            Button BtnModCard = new Button { Name = "BtnModCard", Text = clsmain.SysInfo[164], Location = new Point(114, 420), Size = new Size(100, 26) };
            Button BtnDelCard = new Button { Name = "BtnDelCard", Text = clsmain.SysInfo[190], Location = new Point(220, 420), Size = new Size(110, 26) };
            BtnAddCard.Click += BtnAddCard_Click;
            BtnModCard.Click += BtnModCard_Click;
            BtnDelCard.Click += BtnDelCard_Click;
            GpCard.Controls.AddRange(new Control[] { BtnAddCard, BtnModCard, BtnDelCard });

            BtnOk = new Button { Name = "BtnOk", Text = clsmain.SysInfo[User.ID == "" ? 115 : 116], Location = new Point(500, 578), Size = new Size(100, 28) };
            Button BtnCancel = new Button { Name = "BtnCancel", Text = "取消", Location = new Point(606, 578), Size = new Size(100, 28), DialogResult = DialogResult.Cancel };
            Button BtnDelUser = new Button { Name = "BtnDelUser", Text = clsmain.SysInfo[191], Location = new Point(6, 578), Size = new Size(110, 28) };
            BtnDelUser.Visible = User.ID != "" && clsmain.CurUserRoot == 0;
            BtnOk.Click += BtnOk_Click;
            BtnDelUser.Click += BtnDelUser_Click;
            CancelButton = BtnCancel;
            contentPanel.Controls.AddRange(new Control[] { GpUser, GpCard, BtnOk, BtnCancel, BtnDelUser });
        }

        //卡片列表
        private void RefreshCards()
        {
            // Rows are added in Cards order. A Blacklist value outside the name table is shown as
            // a number.
            GridCard.Rows.Clear();
            foreach (ClsCard C in Cards)
                GridCard.Rows.Add(C.CardID, C.Devices1, C.EndDate1, C.Devices2, C.EndDate2, C.Floors,
                    C.Blacklist >= 0 && C.Blacklist < BlackNames.Length ? BlackNames[C.Blacklist] : C.Blacklist.ToString());
        }

        /// <summary>
        /// Setting DateTimePicker.Value below its minimum throws, so earlier dates, such as those
        /// of a blank new card, are shown as the minimum.
        /// </summary>
        private static DateTime Day(DateTime T)
        {
            return T < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : T;
        }

        private void ShowCard(ClsCard C)
        {
            TxtCardID.Text = C.CardID;
            // A card already in the list has a fixed ID. A blank card from new ClsCard() is
            // editable, so a new ID can be typed.
            TxtCardID.ReadOnly = Cards.Contains(C);     //已有卡的卡号不能修改
            CmbBlack.SelectedIndex = C.Blacklist >= 0 && C.Blacklist < BlackNames.Length ? C.Blacklist : 0;
            // Stored types outside the combo's range fall back to the first entry.
            CmbType1.SelectedIndex = C.CardType1 >= 0 && C.CardType1 < CmbType1.Items.Count ? C.CardType1 : 0;
            TxtDev1.Text = C.Devices1;
            TxtRegion1.Text = C.RegionCode1.ToString();
            DtStart1.Value = Day(C.StartDate1);
            DtEnd1.Value = Day(C.EndDate1);
            // The pickers need a full date, so today's date is added to the stored time of day.
            DtS1.Value = DateTime.Today + C.InOutSTime1;
            DtE1.Value = DateTime.Today + C.InOutETime1;
            TxtTimes1.Text = C.Times1.ToString();
            CmbType2.SelectedIndex = C.CardType2 >= 0 && C.CardType2 < CmbType2.Items.Count ? C.CardType2 : 0;
            TxtDev2.Text = C.Devices2;
            TxtRegion2.Text = C.RegionCode2.ToString();
            DtStart2.Value = Day(C.StartDate2);
            DtEnd2.Value = Day(C.EndDate2);
            DtS2.Value = DateTime.Today + C.InOutSTime2;
            DtE2.Value = DateTime.Today + C.InOutETime2;
            TxtTimes2.Text = C.Times2.ToString();
            TxtFloors.Text = C.Floors;
        }

        /// <summary>
        /// Copies every editor into the card except CardID and UserID. Region or count text that is
        /// not a number becomes 0.
        /// </summary>
        private void ReadCard(ClsCard C)
        {
            int i;
            C.Blacklist = CmbBlack.SelectedIndex;
            C.CardType1 = CmbType1.SelectedIndex;
            C.Devices1 = TxtDev1.Text.Trim();
            C.RegionCode1 = int.TryParse(TxtRegion1.Text, out i) ? i : 0;
            C.StartDate1 = DtStart1.Value;
            C.EndDate1 = DtEnd1.Value;
            C.InOutSTime1 = DtS1.Value.TimeOfDay;
            C.InOutETime1 = DtE1.Value.TimeOfDay;
            C.Times1 = int.TryParse(TxtTimes1.Text, out i) ? i : 0;
            C.CardType2 = CmbType2.SelectedIndex;
            C.Devices2 = TxtDev2.Text.Trim();
            C.RegionCode2 = int.TryParse(TxtRegion2.Text, out i) ? i : 0;
            C.StartDate2 = DtStart2.Value;
            C.EndDate2 = DtEnd2.Value;
            C.InOutSTime2 = DtS2.Value.TimeOfDay;
            C.InOutETime2 = DtE2.Value.TimeOfDay;
            C.Times2 = int.TryParse(TxtTimes2.Text, out i) ? i : 0;
            C.Floors = TxtFloors.Text.Trim();
        }

        private void BtnAddCard_Click(object sender, EventArgs e)
        {
            string ID = TxtCardID.Text.Trim();
            // Pressing Add with an empty or already-listed ID clears and unlocks the ID box. This
            // lets the user type a new card number while a saved card is shown.
            if (ID == "" || Cards.Exists(c => c.CardID == ID))
            {
                TxtCardID.ReadOnly = false;
                TxtCardID.Text = "";
                TxtCardID.Focus();
                return;
            }
            // A card must name devices for at least one of door or lift.
            if (TxtDev1.Text.Trim() == "" && TxtDev2.Text.Trim() == "")
            {
                MessageBox.Show(this, clsmain.SysInfo[53], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ClsCard C = new ClsCard();
            C.CardID = ID;
            ReadCard(C);
            Cards.Add(C);
            NewCards.Add(C);
            RefreshCards();
            // Selecting the new last row raises SelectionChanged, which shows the card with its ID
            // now read-only.
            GridCard.CurrentCell = GridCard.Rows[Cards.Count - 1].Cells[0];
        }

        private void BtnModCard_Click(object sender, EventArgs e)
        {
            if (GridCard.CurrentRow == null || GridCard.CurrentRow.Index >= Cards.Count)
                return;
            int i = GridCard.CurrentRow.Index;
            // Changes only the in-memory card. A saved card is written with UpdateMe on OK, and a
            // new one with AddNew.
            ReadCard(Cards[i]);
            RefreshCards();
            GridCard.CurrentCell = GridCard.Rows[i].Cells[0];
        }

        private void BtnDelCard_Click(object sender, EventArgs e)
        {
            if (GridCard.CurrentRow == null || GridCard.CurrentRow.Index >= Cards.Count)
                return;
            ClsCard C = Cards[GridCard.CurrentRow.Index];
            Cards.Remove(C);
            // A card added in this session is simply dropped. A card already saved is queued for
            // DeleteMe on OK.
            if (!NewCards.Remove(C))
                DelCards.Add(C);
            RefreshCards();
            if (Cards.Count == 0)
                ShowCard(new ClsCard());
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            User.UserName = TxtName.Text.Trim();
            User.Sex = CmbSex.SelectedIndex;
            User.Company = TxtCompany.Text.Trim();
            User.Job = TxtJob.Text.Trim();
            User.Address = TxtAddress.Text.Trim();
            User.Tel = TxtTel.Text.Trim();
            User.Remark = TxtRemark.Text.Trim();
            // If the person cannot be added or modified, the form stays open and no card changes
            // are written.
            if (IsNew ? !ClsUserTB.AddNewObj(this, User, ref ShowTB) : !ClsUserTB.ModifyObj(this, User, ref ShowTB))
                return;
            //卡片存入数据库
            string Err = "";
            DataTable T = new DataTable();
            foreach (ClsCard C in DelCards)
                Err += C.DeleteMe(this, ref T);
            // Iterates over a copy because cards that fail to be added are removed from Cards
            // inside the loop.
            foreach (ClsCard C in Cards.ToArray())
            {
                C.UserID = User.ID;
                // Cards added in this session are inserted and the others are updated, each under
                // this person's ID.
                string E1 = NewCards.Contains(C) ? C.AddNew(this, ref T) : C.UpdateMe(this, ref T);
                if (E1 == "")
                    continue;
                Err += E1 + "\r\n";
                // A new card that failed to save is dropped, so the parent's row does not show it.
                if (NewCards.Contains(C))
                    Cards.Remove(C);
            }
            // Errors appear in a red notice and the form still closes. A newly added person gets a
            // green success notice.
            if (Err != "")
                FrmNotice.ShowMe(this, Err, Color.Red, 0.01f);
            else if (IsNew)
                FrmNotice.ShowMe(this, clsmain.SysInfo[246], Color.Green, 0.02f);
            RefreshRow();
            if (Notify != null)
                Notify(ShowTB, Index);
            DialogResult = DialogResult.OK;
        }

        //卡片是否显示在当前表中:0 职工(非黑名单),1 门禁黑名单,2 电梯黑名单
        private bool Shown(ClsCard C)
        {
            // Index 1 shows Blacklist 1, 3, 4 and 6; index 2 shows 2, 3, 5 and 6. Index 0 shows
            // every other value: 0, 4, 5, 6 and negatives. For example, a card with value 3
            // appears in both blacklists but not in the staff view, while 4 appears in staff and
            // the door blacklist.
            switch (Index)
            {
                case 1:
                    return C.Blacklist == 1 || C.Blacklist == 3 || C.Blacklist == 4 || C.Blacklist == 6;
                case 2:
                    return C.Blacklist == 2 || C.Blacklist == 3 || C.Blacklist == 5 || C.Blacklist == 6;
                default:
                    return C.Blacklist < 1 || C.Blacklist > 3;
            }
        }

        //更新表中此人员一行的卡片字段(多张卡以,分开)
        private void RefreshRow()
        {
            // Only tables that have both an ID and a CardID column are patched.
            if (!ShowTB.Columns.Contains("ID") || !ShowTB.Columns.Contains("CardID"))
                return;
            DataRow[] Rows = ShowTB.Select("ID='" + User.ID + "'");
            if (Rows.Length == 0)
                return;
            List<ClsCard> L = Cards.FindAll(Shown);
            // In a blacklist view, a person with no matching card left is removed from the table.
            if (Index > 0 && L.Count == 0)
                Rows[0].Delete();
            else
                foreach (DataColumn Col in ShowTB.Columns)
                {
                    // Each column named like a ClsCard property, except EndDate and UserID, gets
                    // that property from every shown card joined by commas. For example, cards "A"
                    // and "B" give "A,B".
                    PropertyInfo P = Col.ColumnName == "EndDate" || Col.ColumnName == "UserID" ? null : typeof(ClsCard).GetProperty(Col.ColumnName);
                    if (P != null)
                        Rows[0][Col] = string.Join(",", L.ConvertAll(c => Convert.ToString(P.GetValue(c, null))));
                }
            // Commits the edits and removes any row deleted above, so the table has no pending
            // changes.
            ShowTB.AcceptChanges();
        }

        private void BtnDelUser_Click(object sender, EventArgs e)
        {
            // A person who has any card with a Blacklist value above 0 cannot be deleted here.
            if (Cards.Exists(c => c.Blacklist > 0))
            {
                MessageBox.Show(this, clsmain.SysInfo[310], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show(this, clsmain.SysInfo[68], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // The user's DeleteMe also updates the shown table through ref. On error the form
            // stays open.
            string Err = User.DeleteMe(this, ref ShowTB);
            if (Err != "")
            {
                FrmNotice.ShowMe(this, Err, Color.Red, 0.01f);
                return;
            }
            FrmNotice.ShowMe(this, clsmain.SysInfo[243], Color.Green, 0.015f);
            if (Notify != null)
                Notify(ShowTB, Index);
            DialogResult = DialogResult.OK;
        }
    }
}
