/*
 * Keeps the program's in-memory device registry and its live links to the lift controllers and
 * linkage units. Alltable mirrors the Devices database table loaded by LoadAllData, and
 * CreateTCPdevice then builds a TCP_Client for each TCP row into TCPDevices, keyed by PKid. Add,
 * modify and delete calls keep that dictionary and the table in step with the database. UDP search
 * replies collect in UDPSHTB, which Reset and UDPModify read back by row index. Batch commands
 * first set every client's result to success, then send over TCP, the serial port or UDP, and poll
 * each client's STC_RESULT until it leaves the waiting state or times out, pumping the UI message
 * loop while they wait.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using MySkins.Controls;
using MySkins.DataGridView;

namespace Lift
{
    /// <summary>
    /// 设备管理
    /// </summary>
    public class ClsDeviceTB
    {
        /// <summary>
        /// UDP通信
        /// </summary>
        public static UDP_Server UDPServer = new UDP_Server(50002);
        /// <summary>
        /// UDP搜索到的设备列表
        /// </summary>
        public static DataTable UDPSHTB = new DataTable();
        /// <summary>
        /// Every Devices row, ordered by RegionCode then ID. ChekTCPIP, both GetObj overloads,
        /// GetObjRegionlst and LoadRegionDev filter this table in memory instead of querying the
        /// database, so it must be reloaded or edited after any database change to stay current.
        /// </summary>
        public static DataTable Alltable = new DataTable();
        public static DataTable NetShowTB = new DataTable();
        /// <summary>
        /// The table the device grid is drawn from. RBMnu_Click reads its rows by grid row index,
        /// and SortView replaces it with a sorted copy, so any reference to the previous instance
        /// held elsewhere stops tracking it after a sort.
        /// </summary>
        public static DataTable DevShowTB = new DataTable();        
        /// <summary>
        /// Slot 0 holds the distinct region codes of DeviceType 0 rows and slot 1 those of
        /// DeviceType 1, as filled by LoadRegionCodes; FillRegionCodes indexes it directly with its
        /// DevType argument.
        /// </summary>
        public static DataTable[] RegionCodeTB = new DataTable[2];

        #region  列表框 名称
        /// <summary>
        /// Each array is indexed by the integer stored in the matching grid column. In
        /// CellValueNeeded a CommType of 1 shows "TCP/IP", and a value not below the array length
        /// shows as empty text.
        /// </summary>
        public static string[] CommTypeName = new string[] { "RS485", "TCP/IP" };
        public static string[] StatusName = new string[] { "No", "yes" };
        /// <summary>
        /// CellValueNeeded uses this array only to bound the OnOff value; the displayed text comes
        /// from clsmain.SysInfo.
        /// </summary>
        public static string[] OnOffName = new string[] { "门关", "门开" };
        public static string[] EnableName = new string[] { "No", "yes" };
        #endregion

        /// <summary>
        /// Serial-port channel used for CommType 0 devices by DevicesCheckStatus, WriteLinkDev,
        /// EMGSTOP and RESTORE. ResetDevStatus wraps its use in try/catch, so a missing port does
        /// not stop the reset.
        /// </summary>
        public static clscom ComPort;
        /// <summary>
        /// TCP通讯客户端，以PKid为键保存
        /// </summary>
        public static Dictionary<int, ClsDevice> TCPDevices = new Dictionary<int, ClsDevice>();        
        public const int TCP_TIMEOUT = 1;
        /// <summary>
        /// 清除搜索信息
        /// </summary>
        public static void ClearUDPRetTB()
        {
            // Clear drops every row, and AcceptChanges leaves the empty table with no pending row
            // states.
            UDPSHTB.Clear();
            UDPSHTB.AcceptChanges();
        }
        /// <summary>
        /// 加入搜索信息
        /// </summary>
        /// <param name="TemDev"></param>
        public static void AddObjtoUDPSHTB(ClsDevice TemDev)
        {
            // The schema is created on the first add only. Reset and UDPModify read these same
            // column names back, so a rename here must be matched there.
            if (UDPSHTB.Columns.Count == 0)
            {
                UDPSHTB.Columns.Add("区域码", System.Type.GetType("System.Int32"));
                UDPSHTB.Columns.Add("设备ID", System.Type.GetType("System.Int32"));
                UDPSHTB.Columns.Add("MAC地址", System.Type.GetType("System.String"));
                UDPSHTB.Columns.Add("IP地址", System.Type.GetType("System.String"));
                UDPSHTB.Columns.Add("子网掩码", System.Type.GetType("System.String"));
                UDPSHTB.Columns.Add("网关", System.Type.GetType("System.String"));
                UDPSHTB.Columns.Add("端口", System.Type.GetType("System.Int32"));
            }

            // The new row stays detached; it is added only when no matching row exists and is
            // otherwise discarded.
            DataRow dr = UDPSHTB.NewRow();
            DataRow[] mDr = UDPSHTB.Select("IP地址='" + TemDev.IPAddress + "' and 设备ID =" + TemDev.ID + " and 区域码 =" + TemDev.RegionCode);
            if (mDr.Length < 1)
            {
                dr["区域码"] = TemDev.RegionCode;
                dr["设备ID"] = TemDev.ID;
                dr["MAC地址"] = TemDev.MACAdress;
                dr["IP地址"] = TemDev.IPAddress;
                dr["子网掩码"] = TemDev.IPmask;
                dr["网关"] = TemDev.NetGate;
                dr["端口"] = TemDev.PortNo;
                UDPSHTB.Rows.Add(dr);
            }
            else
            {
                mDr[0]["MAC地址"] = TemDev.MACAdress;
                mDr[0]["IP地址"] = TemDev.IPAddress;
                mDr[0]["子网掩码"] = TemDev.IPmask;
                mDr[0]["网关"] = TemDev.NetGate;
                mDr[0]["端口"] = TemDev.PortNo;
            }
            // The table is committed after each add or update, so it never holds pending changes
            // between search replies.
            UDPSHTB.AcceptChanges();
        }
        /// <summary>
        /// 将选中设备的IP端口设成出厂状态
        /// </summary>
        /// <param name="SelRowIndex">UDP列表框的行号</param>
        public static void Reset(int SelRowIndex)
        {
            // A negative index means no row is selected, so nothing is sent. An index past the
            // last row throws.
            if (SelRowIndex < 0) return;
            ClsDevice TemUDPDev = new ClsDevice();
            // Each cell goes through ToString and then Parse, so an empty or DBNull cell makes
            // int.Parse or uint.Parse throw.
            TemUDPDev.RegionCode = int.Parse(UDPSHTB.Rows[SelRowIndex]["区域码"].ToString());
            TemUDPDev.ID = int.Parse(UDPSHTB.Rows[SelRowIndex]["设备ID"].ToString());
            TemUDPDev.MACAdress = UDPSHTB.Rows[SelRowIndex]["MAC地址"].ToString();
            TemUDPDev.IPAddress = UDPSHTB.Rows[SelRowIndex]["IP地址"].ToString();
            TemUDPDev.IPmask= UDPSHTB.Rows[SelRowIndex]["子网掩码"].ToString();
            TemUDPDev.NetGate = UDPSHTB.Rows[SelRowIndex]["网关"].ToString();
            TemUDPDev.PortNo=uint.Parse(UDPSHTB.Rows[SelRowIndex]["端口"].ToString());
            // The selected row is copied into a temporary device and passed to
            // UDPServer.SetToFactory; the table row itself is left unchanged.
            UDPServer.SetToFactory(TemUDPDev);
        }
        /// <summary>
        /// 修改UDP下载到的单个控制器的地址及端口
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="SelRowIndex">UDP列表框的行号</param>
        public static void UDPModify(IWin32Window Owner, int SelRowIndex)
        {
            // Same row-index rules as Reset: a negative index returns at once, and the row is
            // copied field by field into a temporary device.
            if (SelRowIndex < 0) return;
            ClsDevice TemUDPDev = new ClsDevice();
            TemUDPDev.RegionCode = int.Parse(UDPSHTB.Rows[SelRowIndex]["区域码"].ToString());
            TemUDPDev.ID = int.Parse(UDPSHTB.Rows[SelRowIndex]["设备ID"].ToString());
            TemUDPDev.MACAdress = UDPSHTB.Rows[SelRowIndex]["MAC地址"].ToString();
            TemUDPDev.IPAddress = UDPSHTB.Rows[SelRowIndex]["IP地址"].ToString();
            TemUDPDev.IPmask = UDPSHTB.Rows[SelRowIndex]["子网掩码"].ToString();
            TemUDPDev.NetGate = UDPSHTB.Rows[SelRowIndex]["网关"].ToString();
            TemUDPDev.PortNo = uint.Parse(UDPSHTB.Rows[SelRowIndex]["端口"].ToString());
            // An ID of -1 on the returned device means no change is applied. The grid row is
            // refreshed from TemUDPDev, not from the returned object, so only values that end up
            // in TemUDPDev reach the table.
            if (FrmModifyUDPDev.ShowMe(Owner, TemUDPDev).ID != -1)
            {
                UDPSHTB.Rows[SelRowIndex]["区域码"] = TemUDPDev.RegionCode;
                UDPSHTB.Rows[SelRowIndex]["设备ID"] = TemUDPDev.ID;
                UDPSHTB.Rows[SelRowIndex]["MAC地址"] = "005846" + string.Format("{0:X}",TemUDPDev.RegionCode).PadLeft(2, '0') + string.Format("{0:X}", TemUDPDev.ID).PadLeft(2, '0');
                UDPSHTB.Rows[SelRowIndex]["IP地址"] = TemUDPDev.IPAddress;
                UDPSHTB.Rows[SelRowIndex]["MAC地址"] = TemUDPDev.MACAdress;
                UDPSHTB.Rows[SelRowIndex]["子网掩码"] = TemUDPDev.IPmask;
                UDPSHTB.Rows[SelRowIndex]["网关"] = TemUDPDev.NetGate;
                UDPSHTB.Rows[SelRowIndex]["端口"] = TemUDPDev.PortNo;
                UDPSHTB.AcceptChanges();
            }
        }
        /// <summary>
        /// Marks every TCP client's last result, and the serial port's, as success before a batch.
        /// After this, only clients that the new command puts into the waiting state count as busy
        /// or failed in CheckTCPDevBusy, GetTCPFinishdCount and GetTCPFailedList.
        /// </summary>
        public static void ResetDevStatus()
        {
            foreach (ClsDevice mDev in TCPDevices.Values)
            {
                mDev.TCPClient.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS;
            }
            try
            {
                ComPort.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS;
            }
            catch { }
        }
        /// <summary>
        /// Disconnects each client and then empties the dictionary. CreateTCPdevice calls this
        /// first, so a rebuild leaves no old connection open, and Dictionary.Add does not throw on
        /// a PKid that is already present.
        /// </summary>
        public static void CloseAllTcpDev()
        {
            foreach (ClsDevice mDev in TCPDevices.Values)
            {
                mDev.TCPClient.Disconnect();
            }
            TCPDevices.Clear();
        }
        /// <summary>
        /// Returns true as soon as one client is waiting for a reply. If that client's send is old
        /// enough it is switched to timeout, but true is still returned for this call, and the next
        /// call no longer sees that client as waiting. Callers loop on this until it returns false.
        /// </summary>
        public static bool CheckTCPDevBusy()
        {
            foreach (ClsDevice mDev in TCPDevices.Values)
            {
                if (mDev.TCPClient.STC_RESULT.RESULT == enumCmdResult.R_WAITING_RET)
                {
                    if ((DateTime.Now - mDev.TCPClient.STC_RESULT.SENDST).Seconds > 1)
                    {
                        mDev.TCPClient.STC_RESULT.RESULT = enumCmdResult.R_TIMEOUT;
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 取出传输不正常的设备ID列表
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="FailCount"></param>
        /// <param name="SuccCount"></param>
        /// <returns></returns>
        public static string GetTCPFailedList(IWin32Window Owner,ref int FailCount,ref int SuccCount)
        {
            string RetValue = "";
            foreach (ClsDevice mDev in TCPDevices.Values)
            {
                if (mDev.TCPClient.STC_RESULT.RESULT != enumCmdResult.R_SUCCESS)
                {
                    RetValue += mDev.ID + "|";
                    FailCount++;//因为命令一直是忙，所以返回没有成功
                    mDev.TCPClient.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS;
                }
                else
                {
                    SuccCount++;
                }
            }
            return RetValue;
        }
        /// <summary>
        /// 程序启动时加载全部控制器并打开TCP端口
        /// </summary>
        /// <param name="Owner"></param>
        /// <returns></returns>
        public static string LoadAllData(IWin32Window Owner)
        {
            string ErrMessage = "";
            string SQLStr = "select PKid,RegionCode,ID,Address,Status,Enabled,OnOff,DeviceType,CommType,IPAddress,PortNo from Devices order by RegionCode,ID asc ";
            // Alltable takes whatever LoadData returns. The TCP clients are rebuilt only when
            // ErrMessage stays empty; on an error the previous clients in TCPDevices are kept.
            Alltable = ClsDataBase.LoadData(Owner, SQLStr, 0, ref ErrMessage);
            if (ErrMessage == "")
                CreateTCPdevice();
            return ErrMessage;
        }
        /// <summary>
        /// 如果异常断开，需要将控制器的状态都设成没有 (Enabled 允许/禁止通行是设置, 保留)
        /// </summary>
        /// <param name="Owner"></param>
        public static void ResetStatus(IWin32Window Owner)
        {
            // Clears Status and OnOff for every device row in the database and leaves Enabled as
            // it is. Alltable in memory is not changed here.
            string SQLStr = "update Devices set Status=0,OnOff=0";
            ClsDataBase.ModifyData(Owner, SQLStr, 0, CommandType.Text, null);
        }
        /// <summary>
        /// 对控制器进行排序
        /// </summary>
        public static void SortView()
        {
            // Builds a sorted copy of DevShowTB. If setting Sort throws, for example because a
            // named column is missing, the error is swallowed and the copy keeps the original row
            // order.
            DataView dv = new DataView(ClsDeviceTB.DevShowTB);
            try
            {
                dv.Sort = "RegionCode, ID,Status ASC";
            }
            catch { }
            ClsDeviceTB.DevShowTB = dv.ToTable();
        }
        /// <summary>
        /// 连接所有的TCP设备
        /// </summary>
        public static void ConnectAllTCPTH()
        {
            ConnectAllTCPDevice();
        }
        /// <summary>
        /// 创建所有控制器的对象
        /// </summary>
        public static void CreateTCPdevice()
        {
            // Old clients are closed first, then one client is made for each qualifying row of
            // Alltable, and connections start only after all clients exist.
            CloseAllTcpDev();
            for (int i = 0; i < Alltable.Rows.Count; i++)
            {
                ClsDevice mClsDevice = new ClsDevice();
                mClsDevice.SetMeInfo(Alltable.Rows[i]);
                // Only rows with CommType 1 and a non-empty IP get a client; serial devices stay
                // only in Alltable. This call passes 1000 as the third TCP_Client argument, while
                // AddNewObj and ModifyObj pass 100.
                if (mClsDevice.IPAddress != "" && mClsDevice.CommType == 1)
                {
                    mClsDevice.TCPClient = new TCP_Client(mClsDevice.IPAddress, mClsDevice.PortNo, 1000, mClsDevice.PKid);
                    // Dictionary.Add throws if two rows share a PKid.
                    TCPDevices.Add(mClsDevice.PKid, mClsDevice);
                }
            }
            ConnectAllTCPTH();

        }
        /// <summary>
        /// 启动全部TCP连接
        /// </summary>
        public static void ConnectAllTCPDevice()
        {
            foreach (KeyValuePair<int, ClsDevice> mKeyValue in TCPDevices)
            {
                if ((mKeyValue.Value.CommType == 1) && (mKeyValue.Value.IPAddress != ""))
                {
                    // Only clients that have not connected get StartConnectTH, so calling this
                    // again retries just the missing connections.
                    if (mKeyValue.Value.TCPClient.HasConnected == false) mKeyValue.Value.TCPClient.StartConnectTH();
                }
            }
        }
        /// <summary>
        /// 查看该设备是不是在TCPIP上
        /// 返回PKID 表示在该TCPIP的设备表里面，
        /// 返回-1 表示不在表里面
        /// 根据PKID可以从TCPClient数组里面取出该TCPIP
        /// </summary>
        /// <param name="RegionCode"></param>
        /// <param name="DevID"></param>
        /// <returns></returns>
        public static int ChekTCPIP(int RegionCode,byte DevType,int DevID)
        {
            // Matches on region, ID and device type and looks only at the first matching row. It
            // returns that row's PKid when its CommType is 1 and -1 otherwise. For example, region
            // 2, type 0, ID 5 with CommType 1 and PKid 40 gives 40, and the same row with CommType
            // 0 gives -1.
            DataRow[] mDs = Alltable.Select("RegionCode=" + RegionCode + " and ID = " + DevID +" and DeviceType = "+DevType);
            if (mDs.Length == 0) return -1;
            if (int.Parse(mDs[0]["CommType"].ToString()) == 1)
            {
                return int.Parse(mDs[0]["PKid"].ToString());
            }
            else return -1;
        }
        /// <summary>
        /// Builds a filter from the non-negative arguments. Each clause starts with " and ", and
        /// Substring(4) removes the leading " and", so region 3, type 0 and ID -1 give
        /// "RegionCode=3 and DeviceType=0". DevType is a byte, so its clause is always added. When
        /// nothing matches, the returned device has ID -1.
        /// </summary>
        public static ClsDevice GetObj(int RegionCode,byte DevType,int DevID)
        {
            ClsDevice mDevice = new ClsDevice();
            string SqlStr = "";
            if (RegionCode >= 0)
            {
                SqlStr = SqlStr + " and RegionCode=" + RegionCode;
            }
            if (DevType >= 0)
            {
                SqlStr = SqlStr + " and DeviceType=" + DevType;
            }
            if (DevID >= 0)
            {
                SqlStr = SqlStr + " and ID=" + DevID;
            }
            if (SqlStr != "")
            {
                SqlStr = SqlStr.Substring(4);
            }
            DataRow[] mDs = Alltable.Select(SqlStr);
            if (mDs.Length > 0)
            {
                mDevice.SetMeInfo(mDs[0]);
            }
            else
            {
                mDevice.ID = -1;
            }
            return mDevice;
        }
        /// <summary>
        /// Returns the region code of every Alltable row that matches the type and the non-negative
        /// ID, in table order. For example, type 1 and ID 4 present in regions 1 and 3 give {1, 3}.
        /// When nothing matches, the result is the one-element array {-1}, not an empty array.
        /// </summary>
        public static int [] GetObjRegionlst(byte DevType, int DevID)
        {
            string SqlStr = "";
            int[] RetValue = new int[]{-1};
            
            if (DevType >= 0)
            {
                SqlStr = SqlStr + " and DeviceType=" + DevType;
            }
            if (DevID >= 0)
            {
                SqlStr = SqlStr + " and ID=" + DevID;
            }
            if (SqlStr != "")
            {
                SqlStr = SqlStr.Substring(4);
            }
            DataRow[] mDs = Alltable.Select(SqlStr);
            if (mDs.Length > 0)
            {
                RetValue = new int[mDs.Length];
                for (int i = 0; i < mDs.Length; i++)
                {
                    RetValue[i] = int.Parse(mDs[i]["RegionCode"].ToString());
                }
            }
            return RetValue;
        }
        public static DataTable LoadRegionDev(IWin32Window Owner,int RegionCode,int DevType,int Status,int CommType=-1,ComboBox Cmblist=null)
        {
            // This is the shared DefaultView of Alltable, so the RowFilter and Sort set below stay
            // on it after the call. ToTable returns an independent copy.
            DataView mDV = Alltable.DefaultView;
            string Filter = "";
            if (RegionCode >= 0)
            {
                Filter =Filter + " and RegionCode = " + RegionCode;                
            }

            if (DevType >= 0)
            {
                Filter =Filter + " and DeviceType = " + DevType;                
            }
            if (Status >= 0)
            {
                Filter = Filter + " and Status = " + Status;
            }
            if (CommType >= 0)
            {
                Filter = Filter + " and CommType = " + CommType;
            }
            // Clauses are joined as in GetObj. For example, region 2, type -1 and status 1 give
            // "RegionCode = 2 and Status = 1". An empty filter keeps all rows.
            if (Filter.Length > 0) Filter = Filter.Substring(4);
            mDV.RowFilter = Filter;
            mDV.Sort = "ID ASC";
            DataTable AimTable = mDV.ToTable();
            // The combo box is appended to and not cleared, so a caller refilling it must clear it
            // first.
            if (Cmblist != null)
            {
                for (int i = 0; i < AimTable.Rows.Count; i++)
                {
                    Cmblist.Items.Add(AimTable.Rows[i]["ID"].ToString());
                }
            }
            return AimTable;
        }
        /// <summary>
        /// Looks up by primary key. If no row matches, the default ClsDevice is returned as is,
        /// without the ID -1 marker that the other GetObj overload sets.
        /// </summary>
        public static ClsDevice GetObj(int DevPkID)
        {
            ClsDevice mDevice = new ClsDevice();
            DataRow[] mDs = Alltable.Select("Pkid=" + DevPkID);
            if (mDs.Length > 0)
            {
                mDevice.SetMeInfo(mDs[0]);
            }
            return mDevice;
        }
        public static bool AddNewObj(IWin32Window Owner, ClsDevice NewObj,ref DataTable DT)
        {
            // An empty string from AddNew is treated as success; any other text is shown after the
            // failure message.
            string Err = NewObj.AddNew(Owner, ref  DT);
            if (Err == "")
            {                
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[246], Color.Green, 0.02f);
                // For a TCP device, a separate copy of NewObj's fields is stored in TCPDevices
                // with its own client, so later changes to NewObj do not reach the stored entry.
                // The connection starts at once through Start_Connect.
                if ((NewObj.CommType == 1) && (NewObj.IPAddress != ""))
                {
                    // If the PKid is already tracked, the existing entry and its connection are
                    // left as they are.
                    if (TCPDevices.ContainsKey(NewObj.PKid) == false)
                    {
                        NewObj.TCPClient = new TCP_Client(NewObj.IPAddress, NewObj.PortNo, 100, NewObj.PKid);
                        ClsDevice mClsDevice = new ClsDevice();
                        mClsDevice.TCPClient = new TCP_Client(NewObj.IPAddress, NewObj.PortNo, 100, NewObj.PKid);
                        mClsDevice.RegionCode = NewObj.RegionCode;
                        mClsDevice.Address = NewObj.Address;
                        mClsDevice.PKid = NewObj.PKid;
                        mClsDevice.IPAddress = NewObj.IPAddress;
                        mClsDevice.PortNo = NewObj.PortNo;
                        mClsDevice.CommType = NewObj.CommType;
                        mClsDevice.DeviceType = NewObj.DeviceType;
                        mClsDevice.Enabled = NewObj.Enabled;
                        mClsDevice.ID = NewObj.ID;
                        mClsDevice.OnOff = NewObj.OnOff;
                        mClsDevice.Status = NewObj.Status;
                        TCPDevices.Add(mClsDevice.PKid, mClsDevice);

                        TCPDevices[NewObj.PKid].TCPClient.Start_Connect();
                    }
                }
                return true;
            }
            else
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[247] + Err, Color.Red,0.01f);
                return false;
            }
        }
        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="NewObj">新的修改对象</param>
        /// <param name="DT">显示的对象列表</param>
        /// <param name="NewID">新的设备ID编号，</param>
        /// <param name="NewRgion">新的区域编号</param>
        /// <returns></returns>
        public static bool ModifyObj(IWin32Window Owner, ClsDevice NewObj, ref DataTable DT,int NewID,int NewRgion,bool ShowMsg)
        {
            // UpdateMe receives the new ID and region. The tracked TCP entry is then kept in step
            // in one of three ways. A still-TCP device that is already tracked reconnects only if
            // its IP or port changed. An untracked TCP device is stored as NewObj itself and
            // connected. A device that is no longer TCP is disconnected and removed.
            string Err = NewObj.UpdateMe(Owner, ref  DT, NewID, NewRgion);
            if (Err == "")
            {
                if ((NewObj.CommType == 1) && (NewObj.IPAddress != ""))
                {
                    if (TCPDevices.ContainsKey(NewObj.PKid))
                    {
                        // The comparison runs before IP and port are copied over below; otherwise
                        // a changed address would never be seen and the old connection would stay
                        // in use.
                        if ((TCPDevices[NewObj.PKid].IPAddress != NewObj.IPAddress) || (TCPDevices[NewObj.PKid].PortNo != NewObj.PortNo))
                        {
                            TCPDevices[NewObj.PKid].TCPClient.Disconnect();
                            TCPDevices[NewObj.PKid].TCPClient = new TCP_Client(NewObj.IPAddress, NewObj.PortNo, 100, NewObj.PKid);                            
                            TCPDevices[NewObj.PKid].TCPClient.Start_Connect();
                        }
                        TCPDevices[NewObj.PKid].IPAddress = NewObj.IPAddress;
                        TCPDevices[NewObj.PKid].Address = NewObj.Address;
                        TCPDevices[NewObj.PKid].PortNo = NewObj.PortNo;
                        TCPDevices[NewObj.PKid].RegionCode = NewObj.RegionCode;

                    }                    
                    else
                    {
                        NewObj.TCPClient = new TCP_Client(NewObj.IPAddress, NewObj.PortNo, 100, NewObj.PKid);
                        TCPDevices.Add(NewObj.PKid, NewObj);
 
                        TCPDevices[NewObj.PKid].TCPClient.Start_Connect();
                    }
                }
                else
                {
                    if (TCPDevices.ContainsKey(NewObj.PKid))
                    {
                        TCPDevices[NewObj.PKid].TCPClient.Disconnect();
                        TCPDevices.Remove(NewObj.PKid);
                    }
                }

                // WriteLinkDev passes ShowMsg false so a batch does not open a message box for
                // each device.
                if (ShowMsg) MessageBox.Show(Owner, clsmain.SysInfo[248], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            else
            {
                if (ShowMsg) MessageBox.Show(Owner, clsmain.SysInfo[249] +Err, clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 删除一批控制器
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="selectRows"></param>
        /// <param name="AimTable"></param>
        /// <returns></returns>
        public static string DelectSel(IWin32Window Owner, DataGridViewSelectedRowCollection selectRows, ref DataTable AimTable)
        {
            string RetValue = "";
            int CurRow = selectRows.Count;
            int DoneRows = 0;
            if (MessageBox.Show(Owner, clsmain.SysInfo[66], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return "";
            // PKids are read up front from the selected grid rows, so the delete loop works from
            // fixed keys while AimTable is being edited. The grid's row index is used directly as
            // an AimTable row index, so the grid must show AimTable rows in the same order.
            int[] mID = new int[CurRow];
            for (int i = 0; i < CurRow; i++)
            {
                mID[i] = int.Parse(AimTable.Rows[selectRows[i].Index]["PKid"].ToString());
            }
            // A single device object is reused, and only its PKid is set for each row before
            // DeleteMe.
            ClsDevice mClsDevice = new ClsDevice();
            clsmain.AbortLoop = false;
            FrmMsg mMsg = new FrmMsg(clsmain.SysInfo[67], true, CurRow, true, false, 100);
            mMsg.Show(Owner);
            for (int i = 0; i < CurRow; i++)
                {
                    mClsDevice.PKid = mID[i];
                    if (mClsDevice.DeleteMe(Owner, ref AimTable) == "")
                    {
                        // A successful database delete also drops the device's TCP client, so no
                        // connection stays open for a removed row.
                        if (TCPDevices.ContainsKey(mClsDevice.PKid))
                        {
                            if (TCPDevices[mClsDevice.PKid].TCPClient != null) TCPDevices[mClsDevice.PKid].TCPClient.Disconnect();
                            TCPDevices.Remove(mClsDevice.PKid);
                        }
                        DoneRows++;

                        // The row is also removed from Alltable so in-memory lookups no longer
                        // find it; Delete followed by AcceptChanges removes it for good.
                        DataRow[] Row = Alltable.Select("PKid  =" + mClsDevice.PKid + "");
                        if (Row.Length != 0) Row[0].Delete();
                        Alltable.AcceptChanges();
                    }
                    mMsg.iProgvalue = i + 1;
                    Application.DoEvents();
                    // clsmain.AbortLoop is cleared before the loop and checked after each row.
                    // DoEvents lets the progress window run in between, and rows already deleted
                    // stay deleted when the loop stops early.
                    if (clsmain.AbortLoop) break;
                }
                if (mMsg != null) mMsg.Close();
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[243], Color.Green, 0.01f);
            // RetValue is never assigned after its declaration, so every path returns an empty
            // string.
            return RetValue;
        }
        private static bool ImportDT(IWin32Window Owner, byte bType, ref DataTable CurTable)
        {
            
            // Columns are read by position. Column 0 is the region code, 1 the ID and 2 the
            // address; for type 0 rows, 6 is CommType, 7 the IP and 8 the port. Any row that fails
            // a parse or range check is counted in ErrorCount and skipped.
            DataTable mDataTable = ClsExImPort.ImportExcel(Owner);

            if (mDataTable.Columns.Count == 0) return false;
            // Type 0 imports need at least 9 columns and type 1 imports at least 3. The message
            // names the required count.
            if ((mDataTable.Columns.Count < 9 && bType == 0) || (mDataTable.Columns.Count < 3 && bType == 1))
            {
                MessageBox.Show(Owner, clsmain.SysInfo[71] + " " + ((bType == 0) ? "9" : "3"), clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            int ErrorCount = 0;
            int iCount = mDataTable.Rows.Count;
            int i;
            ClsDevice mObj = new ClsDevice();
            FrmMsg mMsg = new FrmMsg(clsmain.SysInfo[92], true, iCount, true, false, 100);
            mMsg.iProgvalue = 0;
            mMsg.Show();
            clsmain.AbortLoop = false;
            Application.DoEvents();
            DataRow[] mFindDr;
            for (i = 0; i < iCount; i++)
            {
                try
                {
                    mObj = new ClsDevice();     //每行一个新对象, 串口设备不带上一行的IP和端口
                    try { mObj.ID = int.Parse(mDataTable.Rows[i][1].ToString()); }
                    catch { ErrorCount++; continue; }
                    try { mObj.RegionCode = int.Parse(mDataTable.Rows[i][0].ToString()); }
                    catch { ErrorCount++; continue; }
                    // For both types the ID must lie between 1 and 280; for example, ID 0 or 281
                    // is rejected.
                    if (((mObj.ID < 1) || (mObj.ID > 280)))
                    {
                        ErrorCount++;
                        continue;
                    }
                    mObj.DeviceType = bType;
                    mObj.Address = mDataTable.Rows[i][2].ToString();
                    if (bType == 0)
                    {
                        try { mObj.CommType = byte.Parse(mDataTable.Rows[i][6].ToString()); }
                        catch { ErrorCount++; continue; }
                        // Type 0 rows also need a region code from 0 to 65535 and a CommType of 0
                        // or 1.
                        if (!((mObj.RegionCode <= 65535) && (mObj.RegionCode >= 0) && (mObj.CommType <= 1)) || (mObj.CommType < 0))
                        {
                            ErrorCount++;
                            continue;
                        }
                        // A type 0 row is a duplicate when CurTable already holds the same ID,
                        // type and region. Duplicates count as errors and are not added.
                        mFindDr = CurTable.Select("ID = " + mObj.ID + " and DeviceType=" + bType + " and RegionCode = " + mObj.RegionCode);
                        if (mFindDr.Length == 0)
                        {
                            try
                            {
                                if (mObj.CommType == 1)
                                {
                                    // IP and port are read only for TCP rows. A port that fails to
                                    // parse is caught below and counted as an error.
                                    mObj.IPAddress = mDataTable.Rows[i][7].ToString();
                                    mObj.PortNo = uint.Parse(mDataTable.Rows[i][8].ToString());
                                    if (mObj.AddNew(Owner, ref CurTable) != "") ErrorCount++;
                                }
                                else
                                {
                                    if (mObj.AddNew(Owner, ref CurTable) != "") ErrorCount++;
                                }
                            }
                            catch { ErrorCount++; }
                        }
                        else
                        {
                            ErrorCount++;
                        }
                    }
                    else
                    {
                        // Type 1 rows are checked by ID and type only, so a type 1 ID already
                        // present in any region is rejected.
                        mFindDr = CurTable.Select("ID = " + mObj.ID + " and DeviceType=" + bType);
                        if (mFindDr.Length == 0)
                        {
                            if (mObj.AddNew(Owner, ref CurTable) != "") ErrorCount++;
                        }
                        else
                        {
                            ErrorCount++;
                        }
                    }
                    // CurTable is committed after every row, so rows added before an abort or an
                    // error stay in the table.
                    CurTable.AcceptChanges();
                    Application.DoEvents();
                }
                catch
                {
                    ErrorCount++;
                }
                mMsg.iProgvalue = i + 1;
                Application.DoEvents();
                if (clsmain.AbortLoop) break;
            }
            mMsg.Close();

            // The summary shows the total row count of the sheet, even when the loop was aborted
            // early, together with the number of rejected rows.
            FrmNotice.ShowMe(Owner, clsmain.SysInfo[75] + iCount + clsmain.SysInfo[76] + ErrorCount,Color.DarkBlue,0.01f);
            // Once the column check passes, the result is true no matter how many rows failed.
            return true;
        }
        private static bool ExportExcel(IWin32Window Owner, DataGridView DG, DataTable ExportDT)
        {
            try
            {
                // The notice appears only when SaveExcel reports true. Any exception makes the
                // method return false without a message.
                if (ClsExImPort.SaveExcel(Owner, "Devices", ExportDT, false, false, DG))
                {
                   FrmNotice.ShowMe(Owner, clsmain.SysInfo[77],Color.Green, 0.01f);
                }                
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region 显示界面相关
        /// <summary>
        /// 显示界面用的
        /// </summary>
        /// <param name="DT"></param>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void CellValueNeeded(DataTable DT, object sender, DataGridViewCellValueEventArgs e)
        {
            // Supplies display text for a virtual-mode grid. The column is chosen by name, without
            // regard to case, and the bounds check keeps row and column inside DT. Each branch has
            // its own try/catch, so a non-numeric cell leaves e.Value unset instead of raising.
            int i = 0;
            DataGridView DG = (DataGridView)sender;
            try
            {                
                if (e.ColumnIndex > -1 && e.RowIndex > -1 && e.RowIndex < DT.Rows.Count && e.ColumnIndex < DT.Columns.Count)                
                {
                    switch (DT.Columns[e.ColumnIndex].ColumnName.ToUpper())
                    {
                        case "COMMTYPE":
                            try
                            {
                                i = int.Parse(DT.Rows[e.RowIndex][e.ColumnIndex].ToString());
                                // For example, a CommType of 1 shows "TCP/IP", while 2 or more
                                // shows empty text.
                                if (i < CommTypeName.Length) e.Value = CommTypeName[i]; else e.Value = "";
                            }
                            catch
                            {
                            }
                            break;
                        case "STATUS":
                            try
                            {
                                i = int.Parse(DT.Rows[e.RowIndex][e.ColumnIndex].ToString());
                                if (i < StatusName.Length) e.Value = StatusName[i]; else e.Value = "";

                                // A Status of 1 paints the cell green, and any other value paints
                                // it white, so a reused cell does not keep an old color.
                                if (i == 1)
                                {
                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Green;
                                }
                                else
                                {
                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case "ONOFF":
                            try
                            {
                                i = int.Parse(DT.Rows[e.RowIndex][e.ColumnIndex].ToString());
                                // The text comes from clsmain.SysInfo[239 + i], so an OnOff of 1
                                // shows SysInfo[240]. OnOffName only bounds i.
                                if (i < OnOffName.Length) e.Value = clsmain.SysInfo[239 + i]; else e.Value = "";

                                if (i == 1)
                                {
                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Green;
                                }
                                else
                                {
                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case "ENABLED":
                            try
                            {
                                // Enabled is shown as its raw number, and a value that does not
                                // parse shows as 0.
                                i = int.Parse(DT.Rows[e.RowIndex]["Enabled"].ToString());
                                e.Value = i.ToString();
                            }
                            catch
                            {
                                e.Value = 0;
                            }                       
                            break;
                        default: e.Value = DT.Rows[e.RowIndex][e.ColumnIndex].ToString(); break;
                    
                    }

                    // A first-column value of "合计" marks a totals row, which is drawn bold on
                    // light blue. Any other row has its font and color reset, because grid rows
                    // are redrawn and reused.
                    if (e.ColumnIndex == 0)
                    {
                        if (e.Value.ToString() == "合计")
                        {
                            // A new bold Font is created only when the row is not bold already, so
                            // repeated redraws do not create a Font every time.
                            if (DG.Rows[e.RowIndex].DefaultCellStyle.Font == null || !DG.Rows[e.RowIndex].DefaultCellStyle.Font.Bold)
                                DG.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(DG.DefaultCellStyle.Font, FontStyle.Bold);
                            DG.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightBlue;
                        }
                        else
                        {
                            DG.Rows[e.RowIndex].DefaultCellStyle.Font = DG.DefaultCellStyle.Font;
                            DG.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;

                        }
                    }
                }
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// 查找系统里所有的区域编码，0--联动机 1--控制器
        /// </summary>
        /// <param name="owner"></param>
        public static void LoadRegionCodes(IWin32Window owner)
        {
            string ErrMessage = "";
            string SQLStr = "select distinct RegionCode from Devices where DeviceType = 0 order by RegionCode";
            // Both queries share ErrMessage. Slot 0 gets the distinct regions of DeviceType 0 and
            // slot 1 those of DeviceType 1, each in ascending order.
            RegionCodeTB[0] = ClsDataBase.LoadData(owner, SQLStr, 0, ref ErrMessage);

            SQLStr = "select distinct RegionCode from Devices where DeviceType = 1 order by RegionCode";
            RegionCodeTB[1] = ClsDataBase.LoadData(owner, SQLStr, 0, ref ErrMessage);
        }
        /// <summary>
        /// 查找系统里所有的区域编码，加入下拉列表框
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="Cmblist"></param>
        public static void FillRegionCodes(IWin32Window owner, ComboBox Cmblist,int DevType)
        {
            Cmblist.Items.Clear();
            // The region codes are reloaded from the database on every call, so the list reflects
            // current rows. DevType indexes RegionCodeTB directly and must be 0 or 1.
            LoadRegionCodes(owner);
            for (int i = 0; i < RegionCodeTB[DevType].Rows.Count; i++)
            {
                Cmblist.Items.Add(RegionCodeTB[DevType].Rows[i][0].ToString());
            }
        }
        public static void CheckSingleDevLink(IWin32Window Owner, int SelRowsIndex)
        {
        }
        public static string DevicesCheckStatus(IWin32Window Owner, byte CmdIndex, ref DataRow[] DR, string MessageInfo)
        {
            // CmdIndex 0 checks the link and writes Status, and 1 checks the door state and writes
            // OnOff. All TCP queries are sent first without waiting. Serial devices are then
            // checked one at a time, while TCP progress is polled about once a second. The method
            // then waits for the TCP clients to finish and writes the results to DR and Alltable.
            // It returns the IDs of serial devices that failed the link check, joined by "、".
            if (DR.Length == 0) return "";

            string RetValue = "";

            FrmMsg mMsg = null ;
            // The progress window is created only when MessageInfo is not empty; later progress
            // and summary steps check mMsg for null.
            if (MessageInfo != "")
            {
                mMsg = new FrmMsg(MessageInfo, true, DR.Length, true, false, 100);
                mMsg.iProgvalue = 0;
                mMsg.Show(Owner);
            }
            clsmain.AbortLoop = false;
            Application.DoEvents();
            ResetDevStatus();
            int mCurCount = 0;
            int mSuccCount = 0;
            ClsDevice[] ArrDevObj = new ClsDevice[DR.Length];
            for (int i = 0; i < DR.Length; i++)
            {
                ArrDevObj[i] = new ClsDevice();
                ArrDevObj[i].SetMeInfo(DR[i]);
                if (ArrDevObj[i].CommType == 1)
                {
                    if (TCPDevices.ContainsKey(ArrDevObj[i].PKid) && (TCPDevices[ArrDevObj[i].PKid].TCPClient != null))
                    {
                        switch (CmdIndex)
                        {
                            case 0:
                                // DevStatus, or DevOnOff in the next case, is cleared before
                                // sending, so a device that never answers reads as 0 when the
                                // results are copied back.
                                TCPDevices[ArrDevObj[i].PKid].TCPClient.STC_RESULT.DevStatus = 0;
                                TCPDevices[ArrDevObj[i].PKid].TCPClient.LinkDevice(ArrDevObj[i]);
                                break;
                            case 1:
                                TCPDevices[ArrDevObj[i].PKid].TCPClient.STC_RESULT.DevOnOff = 0;
                                TCPDevices[ArrDevObj[i].PKid].TCPClient.CheckOnOff(ArrDevObj[i]);
                                break;
                        }
                    }
                }
                Application.DoEvents();
            }
            DateTime mDT = DateTime.Now;
            bool DevBusy = true;
            int iOutime = 0;
            for (int i = 0; i < DR.Length; i++)
            {
                if (ArrDevObj[i].CommType == 0)// 串口设备
                {
                    switch (CmdIndex)
                    {
                        case 0:
                            // The serial link check blocks until it returns; 300 and 3 are passed
                            // to ComPort.LinkDevice as given. For CmdIndex 1, serial devices are
                            // not queried, so their OnOff stays at whatever DR held.
                            ArrDevObj[i].Status = (byte)(ComPort.LinkDevice(ArrDevObj[i].ID, DateTime.Now, 300, 3) ? 1 : 0);
                            if (ArrDevObj[i].Status == 0) RetValue += ArrDevObj[i].ID.ToString() + "、";
                            break;
                        case 1:
                            break;
                    }
                    mCurCount++;
                }

                // GetTCPFinishdCount runs only when the timer has passed and TCP work was still
                // busy at the last check; after that the timer restarts.
                if ((DateTime.Now - mDT).Seconds > 1 & DevBusy)
                {
                    iOutime = GetTCPFinishdCount(ArrDevObj, ref DevBusy, ref mSuccCount);
                    mDT = DateTime.Now;
                }
                // Progress is the number of serial devices done plus the number of finished TCP
                // entries, and it is updated only while that sum stays below the bar's maximum.
                if (mMsg != null)
                    if (mCurCount + iOutime < mMsg.ProgBarMaximum)
                    {
                        mMsg.iProgvalue = mCurCount + iOutime;
                        mMsg.Refresh();
                    }
                if (clsmain.AbortLoop)
                {
                    try
                    {
                        if (mMsg != null) mMsg.Close();
                    }
                    catch { }
                    // An abort returns at once, without waiting for TCP replies and without
                    // writing any status back to DR or Alltable.
                    return RetValue;
                }
                Application.DoEvents();
            }
            // DevBusy is set to true again so the wait loop polls at least once, even if the loop
            // above cleared it.
            DevBusy = true;
            while (DevBusy)
            {
                iOutime = GetTCPFinishdCount(ArrDevObj, ref DevBusy, ref mSuccCount);
                if (mMsg != null)
                    if (mCurCount + iOutime < mMsg.ProgBarMaximum)
                    {
                        mMsg.iProgvalue = mCurCount + iOutime;
                        mMsg.Refresh();
                    }
                Thread.Sleep(100);
                Application.DoEvents();
            }

            // unReach counts rows whose resulting Status or OnOff is 0, serial rows included. For
            // example, 10 rows with 3 at 0 set the bar to 7 and report 7.
            int unReach = 0;
            for (int i = 0; i < ArrDevObj.Length; i++)
            {
                switch (CmdIndex)
                {
                    case 0:
                        if ((ArrDevObj[i].CommType == 1) && TCPDevices.ContainsKey(ArrDevObj[i].PKid) && (TCPDevices[ArrDevObj[i].PKid].TCPClient != null))
                        {
                            // For a TCP device, the polled result goes into the tracked entry and
                            // into the local copy; UpdateStatus then saves it through Alltable.
                            TCPDevices[ArrDevObj[i].PKid].Status = TCPDevices[ArrDevObj[i].PKid].TCPClient.STC_RESULT.DevStatus;
                            ArrDevObj[i].Status = TCPDevices[ArrDevObj[i].PKid].Status;
                        }
                        DR[i]["Status"] = ArrDevObj[i].Status;                        
                        if (int.Parse(DR[i]["Status"].ToString()) == 0) unReach++;

                        ArrDevObj[i].UpdateStatus(Owner, ref Alltable);
                        break;
                    case 1:
                        if ((ArrDevObj[i].CommType == 1) && TCPDevices.ContainsKey(ArrDevObj[i].PKid) && (TCPDevices[ArrDevObj[i].PKid].TCPClient != null))
                        {
                            TCPDevices[ArrDevObj[i].PKid].OnOff = TCPDevices[ArrDevObj[i].PKid].TCPClient.STC_RESULT.DevOnOff;
                            ArrDevObj[i].OnOff = TCPDevices[ArrDevObj[i].PKid].OnOff;
                        }
                        DR[i]["OnOff"] = ArrDevObj[i].OnOff;
                        if (int.Parse(DR[i]["OnOff"].ToString()) == 0) unReach++;

                        ArrDevObj[i].UpdateStatus(Owner, ref Alltable);
                        break;
                }


            }
            if (mMsg != null)
            {
                mMsg.iProgvalue = ArrDevObj.Length - unReach ;
                mMsg.Refresh();
                Application.DoEvents();
                // The message text is picked by command: CmdIndex 0 uses SysInfo[28] and 1 uses
                // SysInfo[30].
                MessageBox.Show(mMsg, clsmain.SysInfo[28 + CmdIndex * 2] + (ArrDevObj.Length - unReach), clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            try
            {
                if (mMsg != null) mMsg.Close();
            }
            catch { }
            return RetValue;
        }

        public static void TCPDevCheckOpen(IWin32Window Owner)
        {
            // Sends a door-state query to every tracked TCP client, then loops until none is
            // waiting. A reply still missing after 1000 ms is marked as a timeout and ends that
            // client's wait. Each finished client's DevOnOff is copied into DevShowTB and saved on
            // every pass, including passes that run while other clients are still waiting.
            ResetDevStatus();

            //检查开状态
            foreach (KeyValuePair<int, ClsDevice> mKeyV in TCPDevices)
            {
                mKeyV.Value.TCPClient.CheckOnOff(mKeyV.Value);
                // The send time and waiting state are set right after the query, so the 1000 ms
                // limit below is measured from this send.
                mKeyV.Value.TCPClient.STC_RESULT.SENDST = DateTime.Now;
                mKeyV.Value.TCPClient.STC_RESULT.RESULT = enumCmdResult.R_WAITING_RET;
                Application.DoEvents();
            }
            bool DevIsBusy = true;
            Thread.Sleep(100);
            while (DevIsBusy)
            {
                DevIsBusy = false;
                foreach (KeyValuePair<int, ClsDevice> mKeyV in TCPDevices)
                {
                    if (mKeyV.Value.TCPClient.STC_RESULT.RESULT == enumCmdResult.R_WAITING_RET)
                    {
                        if ((DateTime.Now - mKeyV.Value.TCPClient.STC_RESULT.SENDST).TotalMilliseconds > 1000)
                        {
                            mKeyV.Value.TCPClient.STC_RESULT.RESULT = enumCmdResult.R_TIMEOUT;
                        }
                        DevIsBusy = true;
                    }
                    else
                    {
                            mKeyV.Value.OnOff = mKeyV.Value.TCPClient.STC_RESULT.DevOnOff;

                            DataRow[] Dr = DevShowTB.Select("PKid =" + mKeyV.Key);
                            if (Dr.Length != 0) Dr[0]["OnOff"] = mKeyV.Value.OnOff;
                            mKeyV.Value.UpdateStatus(Owner, ref Alltable);

                    }
                }
                Thread.Sleep(10);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// 检查所有TCP设备,返回已经完成或超时的设备数
        /// 同时修改DevBusy,表示TCP线程是否有传输正在进行                
        /// </summary>
        /// <param name="ArrDevObj"></param>
        /// <returns></returns>
        public static int GetTCPFinishdCount(ClsDevice[] ArrDevObj, ref bool DevBusy, ref int SuccCount)
        {
            // Counts the entries that are done: TCP clients no longer waiting, clients that time
            // out during this call, and any entry whose lookup throws, such as a PKid missing from
            // TCPDevices. SuccCount is recounted from zero on each call. DevBusy ends true if any
            // client is still waiting within its time. For example, 2 successes, 1 stale wait and
            // 1 fresh wait give a result of 3, DevBusy true and SuccCount 2.
            int RetValue = 0;
            SuccCount = 0;
            DevBusy = false;
            for (int i = 0; i < ArrDevObj.Length; i++)
            {
                try
                {
                    if ((ArrDevObj[i].CommType == 1) && (TCPDevices[ArrDevObj[i].PKid].TCPClient != null))
                    {
                        if (TCPDevices[ArrDevObj[i].PKid].TCPClient.STC_RESULT.RESULT != enumCmdResult.R_WAITING_RET)
                        {
                            RetValue++;
                        }
                        else
                        {
                            if ((DateTime.Now - TCPDevices[ArrDevObj[i].PKid].TCPClient.STC_RESULT.SENDST).Seconds > 1)
                            {
                                TCPDevices[ArrDevObj[i].PKid].TCPClient.STC_RESULT.RESULT =enumCmdResult.R_TIMEOUT;
                                RetValue++;
                            }
                            else
                            {
                                DevBusy = true;
                            }
                        }
                    }
                    // This lookup runs for serial entries too, so a serial device with no
                    // TCPDevices entry throws here and the catch counts it as finished.
                    if (TCPDevices[ArrDevObj[i].PKid].TCPClient.STC_RESULT.RESULT == enumCmdResult.R_SUCCESS) SuccCount++;
                }
                catch (Exception)
                {
                    RetValue++;
                }
            }
            return RetValue;
        }
        /// <summary>
        /// 传输一个联动机的控制码,
        /// 本地控制器的联动机码都相同，可以批量下载
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="ORegionCode">原区域编码</param>
        /// <param name="DevID"></param>
        /// <param name="NReginCode"></param>
        /// <param name="NSection"></param>
        /// <param name="Ndelay"></param>
        /// <param name="CmdIndex">0--设置 1 --紧急暂停 2--紧急恢复</param>
        /// <param name="TOvalue"></param>
        public static void WriteLinkDev(IWin32Window Owner, int ORegionCode, int DevID, int NReginCode, int NSection, int Ndelay, int CmdIndex, int TOvalue)
        {
            // With a negative DevID, the command goes to every online DeviceType 0 device in
            // ORegionCode; otherwise it goes to the single device DevID. TCP writes are sent
            // without waiting and checked after a wait bounded by TOvalue milliseconds. Serial
            // writes are synchronous. Each device confirmed as written has its database row moved
            // to NReginCode through ModifyObj.
            bool Succ = false;
            int FailedCount = 0;
            int mCount = 0;
            ClsDevice mClsDevice = new ClsDevice();
            ResetDevStatus();
            string RetErrList = "";

            // 取出一般控制命令
            byte[] LiftShCmd = new byte[] { 0, 0xfd, 0xfe, 0xfC, 0xfb };
            // For CmdIndex 1 to 4, Ndelay is replaced by the byte at that position, so CmdIndex 1
            // sends 0xfd. CmdIndex must stay within 0 to 4 to index the table.
            if (CmdIndex > 0) Ndelay = LiftShCmd[CmdIndex];
            if (DevID < 0)
            {
                // The batch covers only DeviceType 0 rows in the old region whose Status is 1, as
                // currently held in Alltable. If none match, the method returns without a message.
                DataRow[] dr1 = Alltable.Select("RegionCode = " + ORegionCode + " and " + " DeviceType =0 and " + "Status =1");
                mCount = dr1.Length;
                if (mCount == 0) return;
                FrmMsg mMsg = new FrmMsg(clsmain.SysInfo[39], true, mCount, true, false, 100);
                mMsg.iProgvalue = 0;
                mMsg.Show(Owner);
                clsmain.AbortLoop = false;
                Application.DoEvents();
                for (int ni = 0; ni < mCount; ni++)
                {
                    mClsDevice.SetMeInfo(dr1[ni]);

                    // When CheckRepeatID returns true, the device is counted as failed and not
                    // written. Answering No to the prompt leaves the method at once.
                    if (mClsDevice.CheckRepeatID(Owner, mClsDevice.ID, NReginCode))
                    {
                        FailedCount++;
                        RetErrList += mClsDevice.ID +"|";
                        if (MessageBox.Show(Owner, clsmain.SysInfo[257] + NReginCode + "->" + DevID
                                        , clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else if ((TCPDevices.ContainsKey(mClsDevice.PKid)) && (TCPDevices[mClsDevice.PKid].TCPClient != null))
                    {
                        // The TCP write is only started here; its success is read after the wait
                        // loop below.
                        TCPDevices[mClsDevice.PKid].TCPClient.WriteDevice(mClsDevice, (byte)NSection, (byte)Ndelay, NReginCode);
                    }
                    else
                    {
                        // A successful serial write updates the database at once. A failed one is
                        // listed and asks whether to continue, and answering No stops sending to
                        // the remaining devices but still waits for TCP replies and reports.
                        Succ = ComPort.WriteDevice(mClsDevice.ID, TOvalue, 1, (byte)NSection, NReginCode, Ndelay);
                        if (!Succ)
                        {
                            FailedCount++;
                            RetErrList += mClsDevice.ID + "|";
                            if (MessageBox.Show(Owner, clsmain.SysInfo[40] + "\"" + NReginCode + "->" + mClsDevice.ID + "\"" + clsmain.SysInfo[41],
                                clsmain.SysInfo[4],
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk) == DialogResult.No)
                            {
                                break;
                            }
                        }
                        else
                        {
                            ModifyObj(Owner, mClsDevice, ref Alltable, mClsDevice.ID, NReginCode,false);
                        }
                    }

                    mMsg.iProgvalue = ni + 1;
                    if (clsmain.AbortLoop) break;
                    Application.DoEvents();
                }
                DateTime mDT = DateTime.Now;
                bool Timeout = false;
                
                // Waits until no TCP client is waiting or until TOvalue milliseconds have passed,
                // whichever comes first.
                while (CheckTCPDevBusy() && !Timeout)
                {
                    Timeout = (DateTime.Now -mDT).TotalMilliseconds >TOvalue;
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                //检查是否有返回结果不成功的
                for (int ni = 0; ni < mCount; ni++)
                {
                    mClsDevice.SetMeInfo(dr1[ni]);
                    if (mClsDevice.CheckRepeatID(Owner, mClsDevice.ID, NReginCode)) continue;
                    if ((TCPDevices.ContainsKey(mClsDevice.PKid)) && (TCPDevices[mClsDevice.PKid].TCPClient != null))
                    {
                        if (TCPDevices[mClsDevice.PKid].TCPClient.STC_RESULT.RESULT == enumCmdResult.R_SUCCESS)
                        {
                            ModifyObj(Owner, mClsDevice, ref Alltable, mClsDevice.ID, NReginCode, false);
                        }
                    }
                }
             
                int TCPonFinish=0;
                int SuccCount=0;
                // Because ResetDevStatus set every client to success at the start, only clients
                // that this batch left waiting or failed are counted here, and they are reset
                // again for the next command.
                RetErrList +=GetTCPFailedList(Owner, ref TCPonFinish, ref SuccCount);
                FailedCount += TCPonFinish;

                mMsg.Close();
                //补招成功时修改系统默认值
                if (FailedCount == 0)
                {
                    clsmain.MySet.SysCheckDate1 = clsmain.CDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).ToString();
                    clsmain.MySet.Delay1 = Ndelay;
                    clsmain.MySet.RegeionCode1 = NReginCode;
                    clsmain.MySet.Section1 = (byte)NSection;
                    ClsCheckTB.AddNewObj(Owner, 0, Ndelay, NReginCode, (byte)NSection, 0,ref ClsCheckTB.Alltable, false);
                    clsmain.WriteDAT();
                }
                OperateLogTB.AddNewObj(Owner, (byte)(OPLOG_TYPE.WriteDev + (byte)CmdIndex), clsmain.SysInfo[42] + mCount + ";"+clsmain.SysInfo[43] + FailedCount+":"+clsmain.SysInfo[258]+RetErrList,ref OperateLogTB.ShowTable);
                MessageBox.Show(Owner, clsmain.SysInfo[42] + mCount + ";"+clsmain.SysInfo[43]+FailedCount+":"+clsmain.SysInfo[258]+RetErrList, clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // 传送单个控制命令
            {
                // Summary text of the target, region change, section and delay, used in both the
                // success log entry and the failure log entry.
                string aimInfo = "|" + clsmain.SysInfo[78] + "=" + DevID + "," + clsmain.SysInfo[259] + "=" + ORegionCode + "->" + NReginCode + "," + clsmain.SysInfo[260] + "=" + NSection + clsmain.SysInfo[262] + "=" + Ndelay;
                // The single device is looked up as DeviceType 0 in the old region, and
                // CheckRepeatID is then asked about the new region before anything is sent.
                mClsDevice = GetObj(ORegionCode, 0, DevID);
                if (mClsDevice.CheckRepeatID(Owner, DevID, NReginCode))
                {
                    FrmNotice.ShowMe(Owner, clsmain.SysInfo[95] + NReginCode + "->" + DevID, Color.Red, 0.01f);

                    return;
                }
                if ((TCPDevices.ContainsKey(mClsDevice.PKid)) && (TCPDevices[mClsDevice.PKid].TCPClient != null))
                {
                    // The write passes the dictionary's tracked device rather than the freshly
                    // loaded copy, then waits for a reply for up to TOvalue milliseconds.
                    TCPDevices[mClsDevice.PKid].TCPClient.WriteDevice(TCPDevices[mClsDevice.PKid], (byte)NSection, (byte)Ndelay, NReginCode);
                    DateTime mDT=DateTime.Now;
                    bool Timeout=false;
                    while (CheckTCPDevBusy() && !Timeout)
                    {
                        Timeout = (DateTime.Now -mDT).TotalMilliseconds >TOvalue;
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }
                    // Succ becomes true only when the reply reports success; a timeout or a
                    // failure leaves it false.
                    if (TCPDevices[mClsDevice.PKid].TCPClient.STC_RESULT.RESULT == enumCmdResult.R_SUCCESS) Succ = true;
                }
                else
                {
                    Succ = ComPort.WriteDevice(DevID, TOvalue, 1, (byte)NSection, NReginCode, Ndelay);
                }

                if (Succ)
                {
                    OperateLogTB.AddNewObj(Owner, (byte)(OPLOG_TYPE.WriteDev + (byte)CmdIndex), clsmain.SysInfo[9] + aimInfo,ref OperateLogTB.ShowTable);
                    FrmNotice.ShowMe(Owner, clsmain.SysInfo[9], Color.Green, 0.01f);
                    ModifyObj(Owner, mClsDevice, ref Alltable, DevID, NReginCode, false);

                }
                else
                {
                    OperateLogTB.AddNewObj(Owner, (byte)(OPLOG_TYPE.WriteDev + (byte)CmdIndex), clsmain.SysInfo[10] + aimInfo,ref OperateLogTB.ShowTable);
                    FrmNotice.ShowMe(Owner, clsmain.SysInfo[10], Color.Red, 0.01f);
                    FailedCount = 1;
                }
            }
            if (FailedCount == 0 && DevID >= 0 && mCount >0)
            {
                clsmain.MySet.RegeionCode1 = NReginCode;
                clsmain.MySet.Delay1 = Ndelay;
                clsmain.MySet.Section1 = (byte)NSection;
                clsmain.WriteDAT();
            }


        }

        /// <summary>
        /// 设备右键菜单按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RBMnu_Click(object sender,EventArgs e,DataGridView DG,byte Index,IWin32Window Owner)
        {
            ToolStripMenuItem mToolStripMenuItem = (ToolStripMenuItem)sender;
            // The menu item's Tag picks the action: 0 edit, 1 delete selection, 2 import from
            // Excel, 3 export to Excel. The item is disabled while the action runs, so a second
            // click has no effect. SortView runs after every action.
            int mTag = int.Parse(mToolStripMenuItem.Tag.ToString());
            mToolStripMenuItem.Enabled = false;
            switch (mTag)
            {                
                case 0:
                    {
                        if (DG.RowCount <= 0) break;
                        // The current grid row index is used to read DevShowTB, so the grid must
                        // show DevShowTB in the same row order.
                        int index = DG.CurrentRow.Index;
                        if (index < 0) break;
                        ClsDevice mClsDevice = new ClsDevice();
                        mClsDevice.SetMeInfo(DevShowTB.Rows[index]);
                        FrmDeviceEdit mFrmDeviceEdit = new FrmDeviceEdit(mClsDevice,1,Index);
                        mFrmDeviceEdit.ShowDialog(Owner);
                    }
                    break;
                case 1: //删一批数据
                    {
                        DelectSel(Owner, DG.SelectedRows, ref DevShowTB);
                    }
                    break;
                case 2://从Excel文件里导入数据
                    {
                        // The import writes into Alltable, and LoadAllData then reloads it from
                        // the database and rebuilds every TCP client.
                        ImportDT(Owner, Index,ref Alltable);
                        LoadAllData(Owner);
                    }
                    break;
                case 3://导出数据到Excel
                    {
                        ExportExcel(Owner, DG, DevShowTB);
                    }
                    break;
            }
            mToolStripMenuItem.Enabled = true;
            SortView();
        }
        /// <summary>
        /// 紧急暂停
        /// </summary>
        public static void EMGSTOP()
        {
            // Sends emergency stop over the serial port, then over UDP to the address and port
            // held in settings, then to the TCP client of every tracked TCP row. Nothing waits for
            // replies. If GbPort is not numeric, int.Parse throws before any TCP client is
            // reached.
            ClsDevice[] ArrDevObj = new ClsDevice[Alltable.Rows.Count];
            
            ComPort.EmgStop();
            // The UDP target is copied from the current settings on each call, so a change in
            // settings applies to the next stop.
            UDPServer.GbIPAdress = clsmain.MySet.GbIPAdress;
            UDPServer.IPPort = int.Parse(clsmain.MySet.GbPort);
            UDPServer.EmgStop();
            for (int i = 0; i < Alltable.Rows.Count; i++) 
            {
                ArrDevObj[i] = new ClsDevice();
                ArrDevObj[i].SetMeInfo(Alltable.Rows[i]);
                if ((ArrDevObj[i].CommType == 1) && TCPDevices.ContainsKey(ArrDevObj[i].PKid) && (TCPDevices[ArrDevObj[i].PKid].TCPClient != null))
                {
                   TCPDevices[ArrDevObj[i].PKid].TCPClient.EmgStop(ArrDevObj[i]);
                }
                Application.DoEvents();
            }
            
        }
        /// <summary>
        /// 紧急恢复
        /// </summary>
        public static void RESTORE()
        {
            // Mirrors EMGSTOP with the restore command, in the same order: serial port, then UDP
            // to the configured target, then each tracked TCP client.
            ClsDevice[] ArrDevObj = new ClsDevice[Alltable.Rows.Count];
            ComPort.Restore();
            UDPServer.GbIPAdress = clsmain.MySet.GbIPAdress;
            UDPServer.IPPort = int.Parse(clsmain.MySet.GbPort);
            UDPServer.Restore();
            for (int i = 0; i < Alltable.Rows.Count; i++)
            {
                ArrDevObj[i] = new ClsDevice();
                ArrDevObj[i].SetMeInfo(Alltable.Rows[i]);
                if ((ArrDevObj[i].CommType == 1) && TCPDevices.ContainsKey(ArrDevObj[i].PKid) && (TCPDevices[ArrDevObj[i].PKid].TCPClient != null))
                {
                    TCPDevices[ArrDevObj[i].PKid].TCPClient.Restore(ArrDevObj[i]);
                }
                Application.DoEvents();

            }
        }
        /// <summary>
        /// 取出最大的ID
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="RegionCode"></param>
        /// <param name="DevType"></param>
        /// <returns></returns>
        public static int GetMaxID(IWin32Window Owner,int RegionCode,int DevType)
        {
            string ErrMessage = "";
            // Returns one more than the highest ID in the given region and type. For example, IDs
            // 1, 2 and 5 give 6. When no row matches, max(ID) is NULL, its empty text fails to
            // parse, the catch swallows the error, and the result is 1. A failed load also falls
            // through to 1.
            string SQLStr = " select max(ID) from Devices where RegionCode = " + RegionCode +" and DeviceType = "+DevType;
            DataTable TemTb = ClsDataBase.LoadData(Owner, SQLStr, 0, ref ErrMessage);
            try
            {
                if (TemTb.Rows.Count > 0)
                {
                    return int.Parse(TemTb.Rows[0][0].ToString()) + 1;
                }
            }
            catch
            {
            }
            return 1;
        }
    }
}
