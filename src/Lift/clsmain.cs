/*
 * Holds the shared static state and helpers of a Windows Forms program: a 400-slot message table,
 * the settings record saved in Key.dat, and the current user and SQL flags. IniSysInfo fills the
 * message table with built-in Chinese text and then lets the language file chosen by MySet.Lang
 * overwrite any slot. SetGUILag and SetContextMenuStrip use the same file to relabel forms,
 * controls and menu items by their Name. INI reads and writes here go through IniFind, which scans
 * the file line by line. ReadDAT and WriteDAT move MySet to and from disk as a raw marshalled byte
 * image, so the file layout is the Appset field layout.
 */
namespace Lift
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Every member is static, so the fields below are one shared copy for every form for the life
    /// of the process.
    /// </summary>
    public class clsmain
    {
        public static ArrayList ErrTxt = new ArrayList();
        /// <summary>
        /// Replaced wholesale by ReadDAT and written out by WriteDAT. Its Lang field indexes
        /// LagFile, and the language helpers reset Lang to 0 in memory whenever it is above 2.
        /// </summary>
        public static Appset MySet = new Appset();
        public static string CurUserName = "";
        public static int CurUserRoot = 0;
        public static bool SQLConnected = false;
        /// <summary>
        /// Message table indexed by fixed numbers. All 400 slots are offered to the language file
        /// by GetSysInfo, keys 0 through 399, even though only some get a built-in default.
        /// </summary>
        public static string[] SysInfo = new string[400];
        public const string DefaultUser = "<DEFAULT_USER>";
        public const string DefaultPsw = "<DEFAULT_PASSWORD>";
        /// <summary>
        /// Language file names indexed by MySet.Lang and looked up in the Language folder under the
        /// startup directory. Because there are three entries, Lang values above 2 are reset to 0
        /// before indexing.
        /// </summary>
        private static string[] LagFile = new string[] {"SimCHS.ini",//0
            "BigCHS.ini",//1
            "English.ini"};//2
        public static bool AbortLoop = false;	//全局变量退出循环
        public static bool MsgShowing = false;	//是否正在显示MsgBox对话框,这只在主窗口设置
        public static bool ChangeUser = false;	//如果是在更改密码状态，则为真，否则为假

        // Methods
        public static void IniSysInfo()
        {
            // Defaults are written before the language file is read, so a key missing from that
            // file still has text. Some indexes, for example 194 and 206 to 209, are never
            // assigned here and stay null unless the language file supplies them.
            SysInfo[0] = "错误提示!";
            SysInfo[1] = "密码错误,请输正确的密码!";
            SysInfo[2] = "用户名错误,请输正确的用户名!";
            SysInfo[3] = "正在连接SQL服务器,请稍后";
            SysInfo[4] = "操作提示";
            SysInfo[5] = "权限不足,只有高级管理员权限才可以添加管理员！";
            SysInfo[6] = "用户名不能为空,请填写!";
            SysInfo[7] = "密码输入错误,两次输入的密码不一致!";
            SysInfo[8] = "请选择权限级别!";
            SysInfo[9] = "操作成功!";
            SysInfo[10] = "操作失败，请重试!";
            SysInfo[11] = "权限不足,非高级管理员权限不能修改别人的用户信息!";
            SysInfo[12] = "权限不足,只有高级管理员权限才可以删除!";
            SysInfo[13] = "不能删除当前登录管理员!";
            SysInfo[14] = "确定要删除选定管理员吗?";
            SysInfo[15] = "输入错误!开门延时有效值范围是0~251!";
            SysInfo[16] = "输入错误!区域码有效值范围是0~65535!";
            SysInfo[17] = "协议发送成功,请按确定后请在30S内刷卡!";
            SysInfo[18] = "等待刷卡超时!";
            SysInfo[19] = "校验成功,收到卡号:";
            SysInfo[20] = "协议发送超时,没有收到返回值0xAA!";
            SysInfo[21] = "无法检测到设备,检查串口与发卡器连接线!";
            SysInfo[22] = "成功连接到发卡器!";
            SysInfo[23] = "数据库备份成功!";
            SysInfo[24] = "数据库还原成功，请重启软件!";
            SysInfo[25] = "设备号(1~280)";
            SysInfo[26] = "设备号(1~255)";
            SysInfo[27] = "输入错误!设备号有效范围是1";
            SysInfo[28] = "检测完成,在线设备数为:";
            SysInfo[29] = "正在连接列表中的所有设备,请稍后";
            SysInfo[30] = "检测完成,门开设备数位:";
            SysInfo[31] = ",其中不能连接的设备数为:";
            SysInfo[32] = "禁止通行";
            SysInfo[33] = "允许通行";
            SysInfo[34] = "门禁常开";
            SysInfo[35] = "门禁常关";
            SysInfo[36] = "读取设备成功,但时间格式错误：";
            SysInfo[37] = "读取设备成功!";
            SysInfo[38] = "读取设备失败,请重试!";
            SysInfo[39] = "正在把设定值写入所有设备,请稍后";
            SysInfo[40] = "设备:";
            SysInfo[41] = "写入失败！是否继续？";
            SysInfo[42] = "共有联网设备:";
            SysInfo[43] = ",写入失败的设备数为:";
            SysInfo[44] = "系统查询并加载数据,请稍后";
            SysInfo[45] = "此卡在黑名单中,用户:";
            SysInfo[46] = "添加新用户";
            SysInfo[47] = "添加黑名单";
            SysInfo[48] = "男";
            SysInfo[49] = "女";
            SysInfo[50] = "开始";
            SysInfo[51] = "停止";
            SysInfo[52] = "输入错误,次数有效范围是(0~65535)！";
            SysInfo[53] = "请从右下列表中选择设备,设备不能为空!";
            SysInfo[54] = "协议下传成功,请刷卡.....";
            SysInfo[55] = "发卡协议下传失败，请重试!";
            SysInfo[56] = "协议已发送到设备,等待设备返回.....";
            SysInfo[57] = "一人一卡发卡失败,此用户已拥有卡且不为当前卡:";
            SysInfo[58] = "操作成功,卡号:";
            SysInfo[59] = "发卡失败,此卡已发给另外的用户:";
            SysInfo[60] = ",卡号:";
            SysInfo[61] = "请先停止发卡!";
            SysInfo[62] = "选择设备";
            SysInfo[63] = "选择楼层";
            SysInfo[64] = "系统初始化错误:";
            SysInfo[65] = "系统正在初始化,请稍后";
            SysInfo[66] = "确定要删除选定的设备吗?";
            SysInfo[67] = "正在删除数据,请稍后";
            SysInfo[68] = "确定要删除选定的用户吗?删除后对应的卡号信息也将被删除!";
            SysInfo[69] = "确定要删除选定的进出记录吗?";
            SysInfo[70] = "确定要删除选定的校验记录吗?";
            SysInfo[71] = "数据表格式不正确,列数不能小于2！";
            SysInfo[72] = "数据表格式不正确,列数不能小于26!";
            SysInfo[73] = "数据表格式不正确,列数不等于1!";
            SysInfo[74] = "数据表格式不正确,列数不能小于5!";
            SysInfo[75] = "导入完成,共有数据:";
            SysInfo[76] = ",跳过重复及无效数据:";
            SysInfo[77] = "列表导出成功!";
            SysInfo[78] = "设备号";
            SysInfo[79] = "请输入要读取的设备号:";
            SysInfo[80] = "输入错误!设备号有效范围是1~280!";
            SysInfo[81] = "读取进出记录完毕,成功读取的设备数为:";
            SysInfo[82] = "进出记录条数为:";
            SysInfo[83] = "操作完成!";
            SysInfo[84] = "数据库中无此卡号对应的用户信息,卡号:";
            SysInfo[85] = "此卡已发行,卡号为:";
            SysInfo[86] = ";姓名为:";
            SysInfo[87] = "此卡已被还原或未发行,卡号为:";
            SysInfo[88] = "正在取消黑名单,当前卡号:";
            SysInfo[89] = "正在设置黑名单,当前卡号:";
            SysInfo[90] = ",请稍后......";
            SysInfo[91] = "号设备设置失败！是否继续？";
            SysInfo[92] = "正在分析数据并导入,请稍后";
            SysInfo[93] = "设备号";
            SysInfo[94] = "安装地址";
            SysInfo[95] = "设备号重复,设备:";
            SysInfo[96] = "正在读取进出记录,请稍后";
            SysInfo[97] = "列表没有数据!";
            SysInfo[98] = "保存为Excel文件";
            SysInfo[99] = "管理员用户名重复,用户:";
            SysInfo[100] = "该文件已经存在是否覆盖?";
            SysInfo[101] = "导入数据格式不符，导入失败!";
            SysInfo[102] = "该文件正在使用,中不能替换!";
            SysInfo[103] = "正在导出当前数据表,请稍后";
            SysInfo[104] = "数据文件选择";
            SysInfo[105] = "没有找到数据,或格式不对!";
            SysInfo[106] = "剩余黑名单";
            SysInfo[107] = "卡片超限,每次所要还原的黑名单总数不能超过15个!";
            SysInfo[108] = "卡片超限,每次所要设置的黑名单总数不能超过15个!";
            SysInfo[109] = "卡片超限,每次所要还原的黑名单总数不能超过15个!";
            SysInfo[110] = "电梯选择";
            SysInfo[111] = "电梯";
            SysInfo[112] = "楼层选择";
            SysInfo[113] = "操作失败,旧密码输入错误!";
            SysInfo[114] = "确定要修改管理员信息吗?";
            SysInfo[115] = "确认添加";
            SysInfo[116] = "确认修改";
            SysInfo[117] = "管理卡";
            SysInfo[118] = "所有设备";
            SysInfo[119] = "用户卡";
            SysInfo[120] = "临时卡";
            SysInfo[121] = "用户卡(单层)";
            SysInfo[122] = "用户卡(多层)";
            SysInfo[123] = "所有楼层";
            SysInfo[124] = "警告,";
            SysInfo[125] = "号门禁有报警输入,请检查！";
            SysInfo[126] = "打开主串口失败,请检查串口是否设置正确!";
            SysInfo[127] = "打开门禁联网串口失败,请检查串口是否设置正确!";
            SysInfo[128] = "姓名";
            SysInfo[129] = "卡号";
            SysInfo[130] = "进出时间";
            SysInfo[131] = "星期";
            SysInfo[132] = "设备号";
            SysInfo[133] = "设备安装地址";
            SysInfo[134] = "用户所属机构";
            SysInfo[135] = "住址";
            SysInfo[136] = "\x007f机构";
            SysInfo[137] = "\x007f性别:0男,1女";
            SysInfo[138] = "职务";
            SysInfo[139] = "电话";
            SysInfo[140] = "备注";
            SysInfo[141] = "门禁发卡日期";
            SysInfo[142] = "门禁有效期";
            SysInfo[143] = "门禁有效次数";
            SysInfo[144] = "门禁设备";
            SysInfo[145] = "卡片类型:0管理卡,1用户卡,2临时卡";
            SysInfo[146] = "\x007f门禁进出开始时间";
            SysInfo[147] = "门禁进出结束时间";
            SysInfo[148] = "电梯发卡日期";
            SysInfo[149] = "电梯有效期";
            SysInfo[150] = "\x007f电梯进出次数";
            SysInfo[151] = "电梯设备";
            SysInfo[152] = "卡片类型:0管理卡,1单层卡,2多层卡,3临时卡";
            SysInfo[153] = "电梯进出开始时间";
            SysInfo[154] = "电梯进出结束时间";
            SysInfo[155] = "\x007f电梯楼层选择";
            SysInfo[156] = "\x007f,已使用";
            SysInfo[157] = "\x007f天";
            SysInfo[158] = "\x007f小时";
            SysInfo[159] = "分钟";
            SysInfo[160] = "应缴费:￥";
            SysInfo[161] = "临时卡收费提示";
            SysInfo[162] = "确认添加";
            SysInfo[163] = "确认修改";
            SysInfo[164] = "修改";
            SysInfo[165] = "删除选定";
            SysInfo[166] = "导入数据";
            SysInfo[167] = "导出数据";
            SysInfo[168] = "读取进出记录";
            SysInfo[169] = "添加同级";
            SysInfo[170] = " ......添加子级";
            SysInfo[171] = "添加到黑名单";
            SysInfo[172] = "取消黑名单";
            SysInfo[173] = "输入无效,请输入一个不小于0的整数!";
            SysInfo[174] = "输入无效,请输入一个整数!";
            SysInfo[175] = "输入无效,请输入一个数字!";
            SysInfo[176] = "请输入名称";
            SysInfo[177] = "部门/楼号:";
            SysInfo[178] = "班组/单元:";
            SysInfo[179] = "添加失败,输入的名称'";
            SysInfo[180] = "'已存在!";
            SysInfo[181] = "修改\"";
            SysInfo[182] = "请输入新名称:";
            SysInfo[183] = "连接SQL服务器失败!";
            SysInfo[184] = "共有用户数:";
            SysInfo[185] = " 卡片数:";
            SysInfo[186] = "正在移除选定卡片,请稍后";
            SysInfo[187] = "确定要从当前列表移除选定的卡片吗?";
            SysInfo[188] = "电梯号重复，请勿重复选择电梯号!";
            SysInfo[189] = "正在刷新数据表,请稍后";
            SysInfo[190] = "删除选定卡片";
            SysInfo[191] = "删除选定用户";
            SysInfo[192] = "状态";
            SysInfo[193] = "此卡在当前组中无权限,卡号:";
            SysInfo[195] = "打开银联通讯串口失败,请检查串口是否设置正确!";
            SysInfo[196] = "等待数据超时，没检测到银联卡!";
            SysInfo[197] = "正在下传银联卡,请稍候.....,当前卡号:";
            SysInfo[198] = "注意：选定用户已绑定了银行卡,要重新绑定吗?";
            SysInfo[199] = "录入失败,此银联卡已绑定给别的用户,用户名=";
            SysInfo[200] = "提示：请确认所刷银联卡与选定用户对应,确认录入吗?";
            SysInfo[201] = "下传失败,是否继续? 失败设备号=";
            SysInfo[202] = "卡片超限,每次设置的银联卡总数不能超过15个!";
            SysInfo[203] = "正在设置银联卡,请稍候.....!";
            SysInfo[204] = "协议发送成功,请按确定后请在10S内刷卡!";
            SysInfo[205] = "没有选择用户,请先从列表里选择有卡用户!";

            SysInfo[210] = "全选";
            SysInfo[211] = "全不选";
            SysInfo[212] = "录入银联卡";

            SysInfo[220] = "软件版本：AC-U.12.NET";
            SysInfo[221] = "产品名称：F12门禁梯控管理系统";
            SysInfo[222] = "版权所有：示例智能设备有限公司";
            SysInfo[223] = "网站信息：www.vendor.example";
            SysInfo[224] = "语    言：简体中文";
            SysInfo[225] = "完成日期：2017-7-10";
            SysInfo[226] = "权限认证";
            SysInfo[227] = "请输入密码:";

            SysInfo[231] = "RS485->:";
            SysInfo[232] = "RS485<-:";
            SysInfo[233] = "TCP/IP->:";
            SysInfo[234] = "TCP/IP<-:";

            SysInfo[235] = "载入数据失败,Info=";
            SysInfo[236] = "执行SQL语句出错,SQl语句=";
            SysInfo[237] = "正在备份数据库,请稍后......";
            SysInfo[238] = "正在还原数据库,请稍后......";
            SysInfo[239] = "门关";
            SysInfo[240] = "门开";
            SysInfo[241] = "离线";
            SysInfo[242] = "在线";
            SysInfo[243] = "选定数据已被删除!";
            SysInfo[245] = "区域码已存在!";
            SysInfo[246] = "添加成功!";
            SysInfo[247] = "添加失败:错误=";
            SysInfo[248] = "修改成功";
            SysInfo[249] = "修改失败:错误=";
            SysInfo[250] = "所有区域";
            SysInfo[251] = "未知";
            SysInfo[252] = "下列设备取消黑名单失败,设备号:\r\n";
            SysInfo[253] = "下列设备设置黑名单失败,设备号:\r\n";
            SysInfo[254] = "确定要删除选定的日志记录吗?";
            SysInfo[255] = "正在删除日志记录,请稍后......";
            SysInfo[256] = "总数:";
            SysInfo[257] = "相同区域的设备号重复,继续吗?设备:";
            SysInfo[258] = "下列设备写入失败:";
            SysInfo[259] = "区域码";
            SysInfo[260] = "扇区";
            SysInfo[261] = "输入值不在有效范围内:";
            SysInfo[262] = "开门延时";
            SysInfo[263] = "没有找到对应设备,请先正确选择有效的设备!";  
                      
            SysInfo[270] = "";
            SysInfo[271] = "允许通过";
            SysInfo[272] = "卡片到期";
            SysInfo[273] = "没有权限";
            SysInfo[274] = "禁止权限";
            SysInfo[275] = "卡片到期";
            SysInfo[276] = "按钮开门";
            SysInfo[277] = "门磁报警";
            
            SysInfo[278] = "请选择正确的区域码!";
            SysInfo[279] = "没找到此卡相关信息,无效卡号:";
            SysInfo[280] = "添加设备";
            SysInfo[281] = "修改设备信息";
            SysInfo[282] = "请输入正确的IP地址!";
            SysInfo[283] = "正在检测列表设备门状态,请稍后......";
            SysInfo[284] = "正在搜索设备,请稍后......";

            SysInfo[285] = "检测到已有相同姓名及电话到用户!";
            SysInfo[286] = "门禁区域码";
            SysInfo[287] = "电梯区域码";
            SysInfo[289] = "请输入正确的网关地址!";
            SysInfo[290] = "请输入正确的子网掩码!";
            SysInfo[291] = "没找到满足条件的数据";
            // Weekday names start with Sunday, matching DayOfWeek numbering, so 292 plus a
            // DayOfWeek value selects the matching name.
            SysInfo[292] = "星期天";
            SysInfo[293] = "星期一";
            SysInfo[294] = "星期二";
            SysInfo[295] = "星期三";
            SysInfo[296] = "星期四";
            SysInfo[297] = "星期五";
            SysInfo[298] = "星期六";
            SysInfo[299] = "正在执行";
            SysInfo[300] = "执行完成,失败设备数:";
            SysInfo[301] = "原卡片设备中没有TCP门禁设备!";
            SysInfo[302] = "恢复出厂设置成功!";
            SysInfo[303] = "确定要恢复出厂设置吗?";
            SysInfo[304] = "检测所有TCP设备开门状态";
            SysInfo[305] = "停止检测TCP设备开门状态";
            SysInfo[306] = "失败,是否继续?设备号:";
            SysInfo[307] = ";失败原因:存储已满";
            SysInfo[308] = ";失败原因:超时";
            SysInfo[309] = "参数修改成功，设备5秒后重启！";
            SysInfo[310] = "警告!用户有黑名单卡,用户信息不能被删除!";
            SysInfo[311] = "错误!所选设备必须属于同一区域!";
            SysInfo[312] = "错误!软件试用期已过,但没有检测到加密锁!";
            SysInfo[313] = "注意!软件试天数还有:";
            SysInfo[314] = "天,为了不影响使用,请订购正式版!";
            SysInfo[315] = "警告!检测到系统时间被修改,请改回系统时间!";


            // Must stay after the defaults: it overwrites them with non-empty values from the
            // selected language file, and leaves them all untouched when that file is missing.
            clsmain.GetSysInfo(); //从语言文件中读取信息;
        }

        /// <summary>
        /// Sets one key by rewriting the whole file: existing lines are read, or an empty list is
        /// used when the file does not exist, and every line is written back. If the key exists in
        /// the section, its line is replaced and takes the passed Key's spelling. If only the
        /// section exists, a new line is inserted. Otherwise a new section and key are appended at
        /// the end. Any I/O error is swallowed, so a failed write is silent.
        /// </summary>
        public static void IniWriteValue(string Section, string Key, string Value, string path)
        {
            try
            {
                System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
                // sec is the header line and at the key line, each -1 when absent. end starts just
                // after the header and is moved by the two loops below only when the key must be
                // inserted into an existing section.
                int sec = IniFind(lines, Section, null), at = IniFind(lines, Section, Key), end = sec + 1;
                while (sec >= 0 && at < 0 && end < lines.Count && !lines[end].Trim().StartsWith("[")) end++;
                while (sec >= 0 && at < 0 && end > sec + 1 && lines[end - 1].Trim() == "") end--;
                // Example: for the lines [A], x=1, a blank line, [B] and a new key k in A, end
                // walks from 1 to 3 where [B] stands, then backs off the blank line to 2. So k=v
                // lands right after x=1, and the blank line before [B] is kept.
                if (at >= 0) lines[at] = Key + "=" + Value;
                else if (sec >= 0) lines.Insert(end, Key + "=" + Value);
                else lines.AddRange(new string[] { "[" + Section + "]", Key + "=" + Value });
                // WriteAllLines uses UTF-8 by default, the same encoding ReadAllLines assumes in
                // IniReadValue.
                File.WriteAllLines(path, lines.ToArray());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the text after the first '=' of the matching key line, trimmed, with one pair of
        /// matching outer quotes removed. An empty result and any exception, including a missing
        /// file or a failed number parse, yield Default. DataType 1 and 2 round-trip the text
        /// through int or float parsing. Any other DataType returns the text unchanged.
        /// </summary>
        public static string IniReadValue(string Section, string Key, string FilePath, string Default, int DataType)
        {
            try
            {
                string[] lines = File.ReadAllLines(FilePath); //kernel32 的 GetPrivateProfileString 在 Linux 上没有, 两边都用这里的读法(UTF-8)
                int at = IniFind(lines, Section, Key);
                // Only the first '=' splits the line, so a value may itself contain '='. A missing
                // key gives an empty value, which the check below turns into Default.
                string v = at < 0 ? "" : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
                // Example: "abc" becomes abc and 'x' becomes x. A lone quote or a mismatched pair
                // such as "abc' is kept as is, because the length must exceed 1 and the last
                // character must equal the first.
                string retVal = v.Length > 1 && (v[0] == '"' || v[0] == '\'') && v[v.Length - 1] == v[0] ? v.Substring(1, v.Length - 2) : v;
                if (retVal == "")
                {
                    return Default;
                }
                switch (DataType)
                {
                    case 0:
                        return retVal;

                    case 1:
                        // Example: 007 comes back as 7. Text that is not an integer, or that
                        // overflows int, throws, and the catch returns Default.
                        return int.Parse(retVal).ToString();

                    case 2:
                        // float parsing and formatting both follow the current culture, so the
                        // decimal separator in the file must match that culture.
                        return float.Parse(retVal).ToString();
                }
                return retVal;
            }
            catch
            {
                return Default;
            }
        }

        /// <summary>
        /// 找 [Section] 行(Key 为 null)或此节中第一行 Key=..., 节名和键名不分大小写, 只看第一个同名节; 没有返回 -1
        /// </summary>
        private static int IniFind(System.Collections.Generic.IList<string> lines, string Section, string Key)
        {
            // inSec is true only while scanning lines under the wanted header; key lines before
            // any header are never matched.
            bool inSec = false;
            for (int i = 0; i < lines.Count; i++)
            {
                // Lines are trimmed first, so indentation around headers and key names is ignored.
                // A key line matches only when its '=' sits after the first character and the
                // trimmed name before it equals Key, ignoring case.
                string s = lines[i].Trim();
                if (s.StartsWith("["))
                {
                    // The first header after the wanted section ends the search, so a duplicate
                    // section further down is never read. Example: for [A], x=1, [B], y=2, asking
                    // for key y in A returns -1 at [B].
                    if (inSec) return -1;
                    // A header counts only if ']' comes after the opening '['. The name between
                    // them is trimmed and compared without case, so [ Main ] matches main.
                    inSec = s.IndexOf(']') > 0 && string.Compare(s.Substring(1, s.IndexOf(']') - 1).Trim(), Section, true) == 0;
                    if (inSec && Key == null) return i;
                }
                else if (inSec && Key != null && s.IndexOf('=') > 0 && string.Compare(s.Substring(0, s.IndexOf('=')).Trim(), Key, true) == 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Checks text from an input field and shows the matching SysInfo message before returning
        /// false. bType 0 wants a non-negative int, 1 any int, and 2 any float. Any other bType
        /// returns true without checking.
        /// </summary>
        public static bool IsNumeric(string sInput, byte bType) 
        {
            switch (bType)
            {
                case 0:
                    try
                    {
                        // int.Parse throws on null, empty, non-digit or out-of-range text. That
                        // lands in the catch and shows the same message as a negative number.
                        int num = int.Parse(sInput);
                        if (num < 0)
                        {
                            MessageBox.Show(clsmain.SysInfo[173]);
                            return false;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(clsmain.SysInfo[173]);
                        return false;
                    }
                    return true;

                case 1:
                    try
                    {
                        int.Parse(sInput);
                    }
                    catch
                    {
                        MessageBox.Show(clsmain.SysInfo[174]);
                        return false;
                    }
                    return true;

                case 2:
                    try
                    {
                        float.Parse(sInput);
                    }
                    catch
                    {
                        MessageBox.Show(clsmain.SysInfo[175]);
                        return false;
                    }
                    return true;
            }
            return true;
        }

        /// <summary>
        /// Converts full-width characters to half-width. The ideographic space U+3000 (12288)
        /// becomes an ordinary space, and U+FF01 through U+FF5E (65281 to 65374) shift down by
        /// 65248 to U+0021 through U+007E. Example: the full-width digit one, 65297, becomes 49,
        /// which is '1'. All other characters pass through unchanged.
        /// </summary>
        public static string ToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                // Both bounds are exclusive, so 65280 and 65375 themselves are left alone.
                if ((c[i] > 65280) && (c[i] < 65375))
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
 
        }
        public static void closeMe()
        {
            // Environment.Exit ends the process with exit code 0, whatever forms or threads are
            // still open.
            Environment.Exit(0);
            Application.ExitThread();
        }

        /// <summary>
        /// Turns long date text for DateTime.Parse into a parseable form: 年 and 月 become '/', 日
        /// becomes a space, and AM/PM markers and weekday names are removed. On any failure it
        /// returns the current time taken at entry instead of throwing. This includes null input,
        /// whose Replace call throws inside the try.
        /// </summary>
        public static DateTime CDate(string InputStr)
        {
            DateTime t = DateTime.Now;
            try
            {
                InputStr = InputStr.Replace("年", "/");
                InputStr = InputStr.Replace("月", "/");
                InputStr = InputStr.Replace("日", " ");
                // The colon forms are removed before the bare markers. If 上午 were removed first, a
                // stray ':' would be left in front of the time.
                InputStr = InputStr.Replace("上午:", "");
                InputStr = InputStr.Replace("下午:", "");
                InputStr = InputStr.Replace("AM:", "");
                InputStr = InputStr.Replace("PM:", "");
                InputStr = InputStr.Replace("上午", "");
                InputStr = InputStr.Replace("下午", "");
                InputStr = InputStr.Replace("AM", "");
                InputStr = InputStr.Replace("PM", "");
                InputStr = InputStr.Replace("星期一", "");
                InputStr = InputStr.Replace("星期二", "");
                InputStr = InputStr.Replace("星期三", "");
                InputStr = InputStr.Replace("星期四", "");
                InputStr = InputStr.Replace("星期五", "");
                InputStr = InputStr.Replace("星期六", "");
                InputStr = InputStr.Replace("星期日", "");
                InputStr = InputStr.Replace("Monday", "");
                InputStr = InputStr.Replace("Tuesday", "");
                InputStr = InputStr.Replace("Wednesday", "");
                InputStr = InputStr.Replace("Thursday", "");
                InputStr = InputStr.Replace("Friday", "");
                InputStr = InputStr.Replace("Saturday", "");
                InputStr = InputStr.Replace("Sunday", "");
                // DateTime.Parse follows the current culture, so the '/'-separated text is read in
                // that culture's day and month order.
                t = DateTime.Parse(InputStr);
            }
            catch(System.Exception)
            {
                return t;
            }
            return t;
        }

        /// <summary>
        /// 从语言文件中读取语言串
        /// </summary>
        private static void GetSysInfo()
        {
            string lagpath = "";
            // Resetting an out-of-range Lang changes MySet only in memory; it reaches Key.dat only
            // if WriteDAT runs later.
            if (MySet.Lang > 2)
                MySet.Lang = 0;
            lagpath = Path.Combine(Application.StartupPath, "Language", LagFile[MySet.Lang]);
            // Without the language file every slot keeps its built-in default.
            if (!File.Exists(lagpath))
                return;
            string temp;
            // Keys are index numbers as text under SYSINFO, so slot 5 reads key 5. Each
            // IniReadValue call re-reads the whole file, so this loop reads it once per slot.
            // Empty or missing values keep the current text.
            for (int i = 0; i < SysInfo.Length; i++)
            {
                temp = clsmain.IniReadValue("SYSINFO", i.ToString(), lagpath, "", 0);
                if (temp != "")
                    SysInfo[i] = temp;

            }
        }

        /// <summary>
        /// 从语系文件中读取语系串并写入到控件中
        /// </summary>
        /// <param name="form"></param>
        public static void SetGUILag(System.Windows.Forms.Form form)
        {
            string lagpath = "";
            string Info = "";
            if (MySet.Lang > 2)
                MySet.Lang = 0;
            lagpath = Path.Combine(Application.StartupPath, "Language", LagFile[MySet.Lang]);
            if (!File.Exists(lagpath))
                return;
            // The form's Name is used both as the section and as the title's key. Every control on
            // the form is then looked up in that same section by its own Name.
            Info = IniReadValue(form.Name, form.Name, lagpath, "", 0);
            if (Info != "") form.Text = Info;
            GetControl(form.Controls, lagpath, form.Name);
        }
        /// <summary>
        /// Relabels a context menu that is not reached through a form's Controls, using each item's
        /// Name as the key in section FrmName. Only the top-level Items are visited, so entries in
        /// submenus keep their designer text.
        /// </summary>
        public static void SetContextMenuStrip(ContextMenuStrip CM, string FrmName)
        {
            if (MySet.Lang > 2)
                MySet.Lang = 0;
            string lagpath = Path.Combine(Application.StartupPath, "Language", LagFile[MySet.Lang]);
            if (!File.Exists(lagpath))
                return;
            string Info="";
            foreach(ToolStripItem item in CM.Items)
            {
                Info = IniReadValue(FrmName, item.Name, lagpath, "", 0);
                if (Info != "") item.Text = Info;
            }
        }
        
        /// <summary>
        /// Walks a control collection depth-first and relabels each control by Name from section
        /// FrmName. The type tests compare exact runtime types. So a subclass of DataGridView,
        /// TreeView or ComboBox falls through to the last branch, where only its Text is set.
        /// </summary>
        private static void GetControl(System.Windows.Forms.Control.ControlCollection PCtr, string IniPath, string FrmName)
        {
            string info = "";
            foreach (System.Windows.Forms.Control ctr in PCtr)
            {
                if (ctr.GetType() == typeof(DataGridView))
                {
                    DataGridView dtg = (DataGridView)ctr;
                    // Grid columns use the column Name as key and change only the header text.
                    for (int j = 0; j < dtg.ColumnCount; j++)
                    {
                        info = IniReadValue(FrmName, dtg.Columns[j].Name, IniPath, "", 0);
                        if (info != "") dtg.Columns[j].HeaderText = info;
                    }
                }
                else if (ctr.GetType() == typeof(TreeView))
                {
                    TreeView tvw = (TreeView)ctr;
                    // Only the first three levels of tree nodes are relabelled; deeper nodes keep
                    // their text.
                    foreach (TreeNode t in tvw.Nodes)
                    {
                        info = IniReadValue(FrmName, t.Name, IniPath, "", 0);
                        if(info!="")t.Text = info;
                        if (t.Nodes.Count > 0)
                        {
                            foreach (TreeNode t1 in t.Nodes)
                            {
                                info = IniReadValue(FrmName, t1.Name, IniPath, "", 0);
                                if (info != "") t1.Text = info;
                                if (t1.Nodes.Count > 0)
                                {
                                    foreach (TreeNode t2 in t1.Nodes)
                                    {
                                        info = IniReadValue(FrmName, t2.Name, IniPath, "", 0);
                                        if (info != "") t2.Text = info;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (ctr.GetType() == typeof(ComboBox))
                {
                    ComboBox cob = (ComboBox)ctr;
                    for (int j = 0; j < cob.Items.Count; j++)
                    {
                        // Combo items are keyed by the combo's Name plus the item position, so a
                        // combo named Box uses Box0, Box1 and so on. Reordering the items changes
                        // which text each one receives.
                        info = IniReadValue(FrmName, cob.Name + j.ToString(), IniPath, "", 0);
                        if (info != "")
                            cob.Items[j] = info;
                    }
                }
                else if(ctr.GetType()==typeof(ContextMenuStrip))
                {
                    ContextMenuStrip cm = (ContextMenuStrip)ctr;
                    foreach(ToolStripItem it in cm.Items)
                    {
                        info = IniReadValue(FrmName, it.Name, IniPath, "", 0);
                        if (info != "") it.Text = info;
                    }
                }
                else
                {
                    info = IniReadValue(FrmName, ctr.Name, IniPath, "", 0);
                    // Translated tab captions are padded with five spaces on each side.
                    // Untranslated tabs keep their designer text without padding.
                    if (ctr.GetType() == typeof(TabPage))
                        {
                            if (info != "") ctr.Text = "     " + info + "     ";
                        }
                    else
                        {
                            if (info != "") ctr.Text = info;
                        }
                }
                // Recursion follows every branch, so children of panels, tab pages and other
                // containers are relabelled too.
                if (ctr.HasChildren)
                {
                    GetControl(ctr.Controls, IniPath, FrmName);
                }
        }
        }

        /// <summary>
        /// 将数据写入数据文件
        /// </summary>
        public static void WriteDAT()
        {
            FileStream fStream;
            string statrPath;
            // Writes the raw image of MySet to Key.dat in the startup folder and replaces any
            // existing file. Nothing here catches exceptions, so a failure to open or write
            // propagates to the caller.
            statrPath = Path.Combine(Application.StartupPath, "Key.dat");
            fStream = new FileStream(statrPath, FileMode.Create, FileAccess.Write);
            byte[] rawdatas = rawSerialize(MySet);
            fStream.Write(rawdatas, 0, rawdatas.Length);
            fStream.Close();

        }
        /// <summary>
        /// 读取数据文件，并写入内存
        /// </summary>
        /// <returns></returns>
        public static int ReadDAT()
        {
            string statrPath;
            FileStream fStream;
            statrPath = Path.Combine(Application.StartupPath, "Key.dat");
            // Return codes: 2 when Key.dat is absent, 1 when reading or conversion throws, 0 after
            // MySet has been replaced.
            if (!File.Exists(statrPath))
                return 2;   //文件不存在
            fStream = new FileStream(statrPath, FileMode.Open, FileAccess.ReadWrite);
            try
            {
                // The buffer is exactly one marshalled Appset; any bytes beyond that size in a
                // longer file are ignored.
                byte[] rawdatas = new byte[Marshal.SizeOf(MySet)];
                fStream.Read(rawdatas, 0, rawdatas.Length);
                fStream.Close();
                MySet = (Appset)rawDeserialize(rawdatas);
                return 0;
            }
            catch (System.Exception)
            {
                fStream.Close();
                return 1;
            }

        }



        //功能：序列化结构体
        private static byte[] rawSerialize(object anything)
        {
            // Copies the struct's marshalled form into unmanaged memory and then into a managed
            // byte array. The size and layout come from the MarshalAs attributes, not from the
            // managed field sizes.
            int rawsize = Marshal.SizeOf(anything);
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            // false tells StructureToPtr that the new buffer holds no earlier structure whose
            // contents need freeing.
            Marshal.StructureToPtr(anything, buffer, false);
            byte[] rawdatas = new byte[rawsize];
            Marshal.Copy(buffer, rawdatas, 0, rawsize);
            Marshal.FreeHGlobal(buffer);
            return rawdatas;
        }
        //功能： 反序列化结构体
        private static Appset rawDeserialize(byte[] rawdatas)
        {
            Type type = typeof(Appset);
            int rawsize = Marshal.SizeOf(type);
            // A byte array shorter than one Appset image yields a default Appset instead of
            // reading past the end of the array.
            if (rawsize > rawdatas.Length)
                return new Appset();
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            Marshal.Copy(rawdatas, 0, buffer, rawsize);
            object retobj = Marshal.PtrToStructure(buffer, type);
            Marshal.FreeHGlobal(buffer);
            return (Appset)retobj;
        }

        /// <summary>
        /// Accepts text only when it splits on '.' into exactly four parts that each parse as a
        /// byte. An empty part, a non-digit, or a value such as 256 that overflows byte.Parse
        /// throws and returns false through the catch, and so does null input.
        /// </summary>
        public static bool CheckIP(string Input)
        {
            string[] strarray = null;
            try
            {
                strarray = Input.Split(new char[] { '.' });
                if (strarray.Length != 4) return false;
                for (int i = 0; i < 4; i++)
                {
                    if (byte.Parse(strarray[i]) > 0xff)
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
       
        // Nested Types
        public struct Appset
        {
            /// <summary>
            /// Field order and SizeConst values define the Key.dat byte layout. Adding, removing,
            /// reordering or resizing any field shifts every later field, so an existing file would
            /// then be read into the wrong fields. ByValTStr strings are fixed buffers of SizeConst
            /// characters, so longer text is cut when saved. ByValArray fields must hold exactly
            /// SizeConst elements when saved, or StructureToPtr throws.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string AdminPSW;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string IPAdress;
            /// <summary>
            /// UnmanagedType.Bool marshals each flag as a 4-byte value, so these fields take four
            /// bytes each in the file.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool UseSQL;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string SQLAdress;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string SQLUser;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string SQLPasswords;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 300)]
            public string BakPath;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] PortNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public int[] ComSpeed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public int[] ParityType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public bool[] ComPortEnable;
            /// <summary>
            /// Indexes LagFile; values above 2 are reset to 0 by the language helpers.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public byte Lang;
            [MarshalAs(UnmanagedType.Bool)]
            public bool LogEnable;
            [MarshalAs(UnmanagedType.Bool)]
            public bool TempCharge;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public float[] TempPrice;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string SysCheckDate1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string SysCheckDate2;
            [MarshalAs(UnmanagedType.I4)]
            public int RegeionCode1;
            [MarshalAs(UnmanagedType.I4)]
            public int RegeionCode2;
            [MarshalAs(UnmanagedType.U1)]
            public byte Section1;
            [MarshalAs(UnmanagedType.U1)]
            public byte Section2;
            [MarshalAs(UnmanagedType.I4)]
            public int Delay1;
            [MarshalAs(UnmanagedType.I4)]
            public int Delay2;
            [MarshalAs(UnmanagedType.I4)]
            public int LiftSetup;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public bool[] SpanEanbe;
            /// <summary>
            /// Convert these values with DateTime.FromOADate when reading and ToOADate when
            /// storing.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public double[] SpanStart;  //OLE 日期; Mono 不能封送 DateTime 数组
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public double[] SpanEnd;    //OLE 日期
            public int HolidaySel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public bool[] bReverse;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public float[] fReverse;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public int[] iReverse;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string LastLoginUser;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string GbIPAdress;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string GbPort;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string CmpName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string sReverse4;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string sReverse5;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string sReverse6;
        }

    }
}
