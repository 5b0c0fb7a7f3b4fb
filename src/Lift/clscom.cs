/*
 * Drives two serial ports: the main port to the card issuer, and the network port to the RS485 bus
 * controllers. Each port that opens gets its own background thread running Receiver, which
 * rebuilds frames from the byte stream and passes them to Received. Card notices and alarms are
 * handled there immediately, while any other frame wakes SendWait if it matches the command being
 * waited for. Public commands build a frame with MakeFrame and go through SendWait, which holds
 * SendLock so only one command is in flight and records the outcome in STC_RESULT. EmgStop and
 * Restore write broadcast frames without waiting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 串口通讯: 主串口接发卡器, 门禁联网串口接RS485总线上的控制器。
    /// 帧格式与TCP相同: 01 地址(7) 命令(2) 数据 02 BCC(2) 0D, 返回 03 ...;
    /// 发卡器用地址"0000000", 收到命令回 0xAA, 刷卡时送 "CN" 帧(字节[11]为 CARD_NOTICE 序号, 后接10位卡号);
    /// 总线控制器地址为 "0000" + 3位16进制设备号, "0000000" 为广播 (详见 stubs/Devices/Devices.cs)
    /// </summary>
    public class clscom
    {
        /// <summary>
        /// Raised on a receiver thread, not the UI thread, so handlers that touch controls must
        /// marshal the call.
        /// </summary>
        public delegate void NotifyEventHandler(int Index, string sCardNum);
        public event NotifyEventHandler Notify;

        /// <summary>
        /// 各 CARD_NOTICE 最后收到的卡号, [7] 为报警的设备号
        /// </summary>
        public string[] CARDID = new string[] { "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Decoded from the most recent KA or KB frame and written on a receiver thread.
        /// </summary>
        public int AlarmRegcode = 0;
        /// <summary>
        /// Outcome and parsed data of the most recent SendWait. Each command overwrites it, so
        /// callers read it right after the call returns.
        /// </summary>
        public RetStruct STC_RESULT;

        private SerialPort MainPort;
        private SerialPort NetPort;
        /// <summary>
        /// Serializes SendWait so that WaitPort, WaitCmd and RetFrame always describe a single
        /// command.
        /// </summary>
        private readonly object SendLock = new object();
        /// <summary>
        /// Set by a receiver thread once a matching reply has been stored in RetFrame.
        /// </summary>
        private readonly AutoResetEvent RetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Null while no command is waiting, so frames arriving at that time are ignored.
        /// </summary>
        private SerialPort WaitPort;
        private string WaitCmd = "";
        private byte[] RetFrame;

        public clscom(string MainPortName, int BaudRate, int ParityType, string NetPortName)
        {
            CreatePorts(MainPortName, BaudRate, ParityType, NetPortName);
            Open(false);
            AppDomain.CurrentDomain.ProcessExit += delegate { ClosePorts(); };     //Mono: 读线程在读时 Environment.Exit 不返回
        }

        /// <summary>
        /// 用新的设置重新打开两个串口
        /// </summary>
        public void IniPort(string MainPortName, int BaudRate, int ParityType, string NetPortName)
        {
            CreatePorts(MainPortName, BaudRate, ParityType, NetPortName);
            // Opens with ShowMsg true, so failures are reported; the constructor opens silently.
            Open(true);
        }

        private void ClosePorts()
        {
            try
            {
                if (MainPort != null) MainPort.Close();
                if (NetPort != null) NetPort.Close();
            }
            catch { }
        }

        private void CreatePorts(string MainPortName, int BaudRate, int ParityType, string NetPortName)
        {
            // Closing the old ports first makes the old Receiver threads' reads fail, which ends
            // those threads.
            ClosePorts();
            MainPort = new SerialPort(MainPortName, BaudRate, (Parity)ParityType, 8, StopBits.One);
            // The network port is fixed at 9600 baud with no parity. BaudRate and ParityType apply
            // only to the main port.
            NetPort = new SerialPort(NetPortName, 9600, Parity.None, 8, StopBits.One);
            // The 500 ms timeout makes a blocked Read throw TimeoutException periodically;
            // Receiver catches it and reads again.
            MainPort.ReadTimeout = 500;
            NetPort.ReadTimeout = 500;
        }

        public bool Isopen
        {
            get { return MainPort != null && MainPort.IsOpen; }
        }

        /// <summary>
        /// (重新)打开两个串口, ShowMsg: 失败时显示提示
        /// </summary>
        public void Open(bool ShowMsg)
        {
            OpenPort(MainPort, ShowMsg, 126);
            OpenPort(NetPort, ShowMsg, 127);
        }

        private void OpenPort(SerialPort Port, bool ShowMsg, int MsgIndex)
        {
            try
            {
                if (Port.IsOpen) Port.Close();
                // If opening throws, no receiver thread is started, and the error is shown only
                // when ShowMsg is true.
                Port.Open();
                Thread th = new Thread(Receiver);     //Mono 不触发 DataReceived, 自己读
                th.IsBackground = true;
                th.Start(Port);
            }
            catch (Exception ex)
            {
                if (ShowMsg) MessageBox.Show(clsmain.SysInfo[MsgIndex] + "\r\n" + Port.PortName + ":" + ex.Message, clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void ClearCardID(int Index)
        {
            CARDID[Index] = "";
        }

        #region 收发
        /// <summary>
        /// Reads the port's stream until a read fails with anything other than a timeout, or
        /// returns 0 bytes, and then ends.
        /// </summary>
        private void Receiver(object obj)
        {
            SerialPort Port = (SerialPort)obj;
            Stream PortStream = Port.BaseStream;     //串口重新打开后由新线程读, 本线程在旧流关闭时结束
            List<byte> Buf = new List<byte>();
            byte[] Bytes = new byte[256];
            while (true)
            {
                int n;
                try
                {
                    n = PortStream.Read(Bytes, 0, Bytes.Length);
                }
                catch (TimeoutException) { continue; }
                catch { return; }
                if (n == 0) return;     //对端已挂断
                for (int i = 0; i < n; i++)
                {
                    // A lone 0xAA outside a frame is the issuer's acknowledgement. It is delivered
                    // as a one-byte frame.
                    if (Buf.Count == 0 && Bytes[i] == 0xAA)
                    {
                        Received(Port, new byte[] { 0xAA });
                        continue;
                    }
                    // Bytes are dropped until a 0x03 start byte arrives, which resynchronises
                    // after noise.
                    if (Buf.Count == 0 && Bytes[i] != 0x03) continue;
                    Buf.Add(Bytes[i]);
                    // A frame is complete on 0x0D when 0x02 sits four bytes from the end (02, two
                    // BCC bytes, 0D) and at least 14 bytes have arrived: 03 + 7 address + 2
                    // command + 02 + 2 BCC + 0D with no data. A 0x0D that fails these tests stays
                    // in the buffer as data.
                    if (Bytes[i] == 0x0D && Buf.Count >= 14 && Buf[Buf.Count - 4] == 0x02)
                    {
                        Received(Port, Buf.ToArray());
                        Buf.Clear();
                    }
                }
            }
        }

        private void Received(SerialPort Port, byte[] Frame)
        {
            ClsLog.Write_Trace(232, Port.PortName + ",Bytes=" + ClsConvert.BytesToHexString(Frame), 1);
            // The command is at bytes 8 and 9, after 03 at index 0 and the address at 1–7. A
            // one-byte frame is treated as "AA".
            string Cmd = Frame.Length == 1 ? "AA" : Encoding.ASCII.GetString(Frame, 8, 2);
            // Any exception raised while decoding a short or malformed frame drops that frame
            // silently.
            try
            {
                switch (Cmd)
                {
                    case "CN":   //发卡器读到卡
                        // Frame[11] is an ASCII digit, so '3' (0x33) gives index 3. The card
                        // number is ASCII bytes 12–21.
                        int Index = Frame[11] - 0x30;
                        string CardNum = Encoding.ASCII.GetString(Frame, 12, 10);
                        CARDID[Index] = CardNum;
                        if (Notify != null) Notify(Index, CardNum);
                        return;
                    case "KA":   //总线控制器报警: 消防 / 人侵
                    case "KB":
                        string s = Encoding.ASCII.GetString(Frame);
                        // The two address byte pairs are swapped before hex parsing. For example,
                        // address "3412" + "0A5" gives region "1234" hex = 4660 and DevID 0x0A5 =
                        // 165.
                        AlarmRegcode = Convert.ToInt32(s.Substring(3, 2) + s.Substring(1, 2), 16);
                        int DevID = Convert.ToInt32(s.Substring(5, 3), 16);
                        CARDID[7] = DevID.ToString();
                        // The device is found by region code and device ID, and the alarm type is
                        // 0 for KA and 1 for otherwise.
                        AlarmLogTB.AddNewObj(null, ClsDeviceTB.GetObj(AlarmRegcode, 0, DevID).PKid, Cmd == "KA" ? 0 : 1, ref AlarmLogTB.ShowTable);
                        return;
                }
            }
            catch { return; }
            // CN, KA and KB frames returned earlier and never complete a wait. Any other frame
            // completes one only if it arrives on the waiting port with the awaited command, for
            // example a TA reply to a TA request.
            if (Port == WaitPort && Cmd == WaitCmd)
            {
                // RetFrame is stored before Set, so the waiting thread sees it after waking.
                RetFrame = Frame;
                RetEvent.Set();
            }
        }

        /// <summary>
        /// Frame layout is 01, the ASCII body, 02, two check bytes, then 0D, for a length of
        /// Body+5. With address "0000000", command "XA" and no data, the body is 9 bytes and the
        /// frame 14. AddBCC is given the first Body.Length+1 bytes, the start byte and the body.
        /// </summary>
        private static byte[] MakeFrame(string Addr, string Cmd, string Data)
        {
            byte[] Body = Encoding.ASCII.GetBytes(Addr + Cmd + Data);
            byte[] Frame = new byte[Body.Length + 5];
            Frame[0] = 0x01;
            Body.CopyTo(Frame, 1);
            Frame[Body.Length + 1] = 0x02;
            ClsConvert.AddBCC(ref Frame, 0, Body.Length + 1, true);
            Frame[Frame.Length - 1] = 0x0D;
            return Frame;
        }

        /// <summary>
        /// Any exception while writing returns false, which SendWait records as a send failure.
        /// </summary>
        private bool Write(SerialPort Port, byte[] Frame)
        {
            try
            {
                Port.Write(Frame, 0, Frame.Length);
                ClsLog.Write_Trace(231, Port.PortName + ",Bytes=" + ClsConvert.BytesToHexString(Frame), 1);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 发送命令并等待返回(发卡器为0xAA, 控制器为同一命令的返回帧), 超时重发
        /// </summary>
        private bool SendWait(SerialPort Port, string Addr, string Cmd, string Data, int TimeOut, int Tries)
        {
            lock (SendLock)
            {
                byte[] Frame = MakeFrame(Addr, Cmd, Data);
                STC_RESULT.SendCMD = Cmd;
                STC_RESULT.SENDST = DateTime.Now;
                STC_RESULT.TIMEOUT = TimeOut;
                STC_RESULT.RESULT = enumCmdResult.R_WAITING_RET;
                WaitPort = Port;
                // The issuer always answers with the 0xAA acknowledgement, while controllers
                // answer with the same command.
                WaitCmd = (Port == MainPort) ? "AA" : Cmd;
                for (int i = 0; i < Tries; i++)
                {
                    // Clears any signal left over from an earlier try or command before sending
                    // again.
                    RetEvent.Reset();
                    if (!Write(Port, Frame))
                    {
                        STC_RESULT.RESULT = enumCmdResult.R_SENDING_FAIL;
                        break;
                    }
                    if (RetEvent.WaitOne(TimeOut))
                    {
                        STC_RESULT.RESULT = ParseResult(RetFrame);
                        break;
                    }
                    // On a timeout the loop resends. After Tries timeouts the result stays
                    // R_TIMEOUT. With Tries 0 the result stays R_WAITING_RET and the method
                    // returns false.
                    STC_RESULT.RESULT = enumCmdResult.R_TIMEOUT;
                }
                // Clearing WaitPort makes later replies be ignored.
                WaitPort = null;
                return STC_RESULT.RESULT == enumCmdResult.R_SUCCESS;
            }
        }

        private int ParseResult(byte[] Frame)
        {
            // In a 16-byte reply, byte 11 is a status digit: '1' means success, '2' means card
            // full, and anything else gives R_SUCCESS_NULL. Replies of other lengths are parsed
            // according to the command and then count as success.
            if (Frame.Length == 1) return enumCmdResult.R_SUCCESS;     // 0xAA
            if (Frame.Length == 16)
            {
                if (Frame[11] == 0x31) return enumCmdResult.R_SUCCESS;
                if (Frame[11] == 0x32) return enumCmdResult.R_CARD_FULL_STOP;
                return enumCmdResult.R_SUCCESS_NULL;
            }
            // A reply of 35 bytes or fewer is not decoded, so CardID stays as GetInOutDoor cleared
            // it, meaning there is no record.
            if ((STC_RESULT.SendCMD == "IA" || STC_RESULT.SendCMD == "IB") && Frame.Length > 35)
            {
                STC_RESULT.DevIORecord.CardID = ClsConvert.DecodeCardIDB(Frame, 8, 10, 10);
                STC_RESULT.DevIORecord.InOutTime = clsmain.CDate(ClsConvert.DecodeDate(Frame, 18));
                STC_RESULT.DevIORecord.WeekDay = (byte)(Frame[33] - 0x30);
                STC_RESULT.DevIORecord.IOType = (byte)(Frame[35] - 0x30);
            }
            // TA replies longer than 33 bytes fill the device parameter fields from fixed offsets.
            if (STC_RESULT.SendCMD == "TA" && Frame.Length > 33)
            {
                STC_RESULT.DevSection = ClsConvert.AscToDec(Frame, 10, 2);
                STC_RESULT.DevDate = ClsConvert.DecodeDate(Frame, 12);
                STC_RESULT.DevWeekEnd = (byte)ClsConvert.AscToDec(Frame, 26, 2);
                STC_RESULT.DevOpenDelay = ClsConvert.AscToDec(Frame, 28, 2);
                STC_RESULT.DevRegionCode = ClsConvert.DecodeRegionCode(Frame, 30, 4, 4);
            }
            return enumCmdResult.R_SUCCESS;
        }

        private bool SendDev(int DevID, string Cmd, string Data, int TimeOut, int Tries)
        {
            // DevID 165 gives address "00000A5". Values above 4095 give more than three hex digits
            // and therefore a longer address.
            return SendWait(NetPort, "0000" + String.Format("{0:X3}", DevID), Cmd, Data, TimeOut, Tries);
        }

        private bool SendReader(string Cmd, string Data, int TimeOut, int Tries)
        {
            return SendWait(MainPort, "0000000", Cmd, Data, TimeOut, Tries);
        }

        private static string H2(int Value)
        {
            // Formats as two uppercase hex digits, for example 12 becomes "0C".
            return String.Format("{0:X2}", Value);
        }
        #endregion

        #region 发卡器
        public bool StartReader(int TimeOut, int Tries)
        {
            return SendReader("XA", "", TimeOut, Tries);
        }

        /// <param name="dt">yyMMddHHmmss + 2位星期</param>
        public bool SysCheck(int TimeOut, int Tries, byte LiftUpType, byte Section, int NumOfCard, int RegionCode, byte Delay, byte Step, string dt)
        {
            return SendReader("XB", H2(LiftUpType) + H2(Section) + ClsConvert.EncodeRegionCodeString(NumOfCard)
                + ClsConvert.EncodeRegionCodeString(RegionCode) + H2(Delay) + H2(Step) + dt, TimeOut, Tries);
        }

        /// <param name="Devices">280个'0'/'1', 第i位为设备号i+1</param>
        public bool RegDoorCard(int TimeOut, int Tries, int Section, string Devices, string BeginHHmm, string EndHHmm, int Times, string ValidDate, byte CardCmd, int RegionCode)
        {
            return SendReader("XC", H2(Section) + Devices + BeginHHmm + EndHHmm + ClsConvert.EncodeRegionCodeString(Times)
                + ValidDate + H2(CardCmd) + ClsConvert.EncodeRegionCodeString(RegionCode), TimeOut, Tries);
        }

        /// <param name="Floors">9台电梯 x 64层 '0'/'1'</param>
        public bool RegLifterCard(int TimeOut, int Tries, int Section, string Floors, string BeginHHmm, string EndHHmm, int Times, string ValidDate, byte CardCmd, int RegionCode, byte Counts, byte[] LiftNos)
        {
            string Data = H2(Section) + Floors + BeginHHmm + EndHHmm + ClsConvert.EncodeRegionCodeString(Times)
                + ValidDate + H2(CardCmd) + ClsConvert.EncodeRegionCodeString(RegionCode) + H2(Counts);
            // LiftNos must hold at least nine entries; fewer makes this loop throw.
            for (int i = 0; i < 9; i++) Data += H2(LiftNos[i]);
            return SendReader("XD", Data, TimeOut, Tries);
        }

        /// <summary>
        /// 发送取消代码
        /// </summary>
        public void StopReg()
        {
            // A single 300 ms try, and the result is ignored.
            SendReader("XE", "", 300, 1);
        }

        public bool SetDoorBlacklist(int TimeOut, int Tries, byte Section, string[] Cards, byte DevType, int RegionCode)
        {
            return SendReader("XF", BlacklistData(Section, Cards, DevType, RegionCode), TimeOut, Tries);
        }

        public bool SetLifterBlacklist(int TimeOut, int Tries, byte Section, string[] Cards, byte DevType, int RegionCode)
        {
            return SendReader("XG", BlacklistData(Section, Cards, DevType, RegionCode), TimeOut, Tries);
        }

        private static string BlacklistData(byte Section, string[] Cards, byte DevType, int RegionCode)
        {
            // The card count is written as hex; more than 255 cards produces three digits.
            string Data = H2(Section) + H2(DevType) + ClsConvert.EncodeRegionCodeString(RegionCode) + H2(Cards.Length);
            foreach (string Card in Cards) Data += ClsConvert.EncodeCardIDBString(Card);
            return Data;
        }
        #endregion

        #region RS485 总线控制器
        public bool LinkDevice(int DevID, DateTime Now, int TimeOut = 300, int Tries = 3)
        {
            // Sends 14 date digits followed by the weekday, where Sunday is "00" and Saturday
            // "06".
            return SendDev(DevID, "DA", Now.ToString("yyyyMMddHHmmss") + H2((int)Now.DayOfWeek), TimeOut, Tries);
        }

        /// <summary>
        /// 读取参数, 结果在 STC_RESULT
        /// </summary>
        public bool ReadDevice(int DevID, int TimeOut, int Tries)
        {
            return SendDev(DevID, "TA", "", TimeOut, Tries);
        }

        /// <summary>
        /// 读一条进出记录(IA 存储记录 / IB 实时记录), 记录在 STC_RESULT.DevIORecord, 没有记录时卡号为空
        /// </summary>
        public bool GetInOutDoor(int DevID, bool RealTime, int TimeOut, int Tries)
        {
            STC_RESULT.DevIORecord.CardID = "";
            return SendDev(DevID, RealTime ? "IB" : "IA", "", TimeOut, Tries);
        }

        public bool WriteDevice(int DevID, int TimeOut, int Tries, byte Section, int NewRegionCode, int Delay)
        {
            DateTime Now = DateTime.Now;
            return SendDev(DevID, "TB", H2(Section) + Now.ToString("yyyyMMddHHmmss") + H2((int)Now.DayOfWeek) + H2(Delay)
                + ClsConvert.EncodeRegionCodeString(NewRegionCode), TimeOut, Tries);
        }

        public bool OpenDoor(int DevID, int TimeOut, int Tries, int Seconds)
        {
            return SendDev(DevID, "EA", H2(Seconds), TimeOut, Tries);
        }

        /// <param name="Span">HHmmHHmm</param>
        public bool OpenDoor(int DevID, int TimeOut, int Tries, string Span)
        {
            return SendDev(DevID, "GA", Span, TimeOut, Tries);
        }

        public bool SetDevAddress(int DevID, int TimeOut, int Tries, int NewID)
        {
            return SendDev(DevID, "LA", String.Format("{0:X3}", NewID), TimeOut, Tries);
        }

        public bool EnableDoor(int DevID, int TimeOut, int Tries, byte OnOff)
        {
            // OnOff 0 selects FA, and any other value selects FB.
            return SendDev(DevID, OnOff == 0 ? "FA" : "FB", "", TimeOut, Tries);
        }

        public bool DoorOnOff(int DevID, int TimeOut, int Tries, byte OnOff)
        {
            // Here the mapping is the reverse: 0 selects RB, and any other value selects RA.
            return SendDev(DevID, OnOff == 0 ? "RB" : "RA", "", TimeOut, Tries);
        }

        /// <param name="Week">'0' + 假日选择序号</param>
        public bool SetOpenSpan(int DevID, int TimeOut, int Tries, string Span1, string Span2, string Span3, string Span4, byte Week)
        {
            // Week holds an ASCII character, so '2' (0x32) gives H2(2) = "02".
            return SendDev(DevID, "QB", Span1 + Span2 + Span3 + Span4 + H2(Week - 0x30), TimeOut, Tries);
        }

        /// <summary>
        /// 紧急暂停(广播, 无返回)
        /// </summary>
        public void EmgStop()
        {
            // Sent outside SendLock, so it can go out while a SendWait is still waiting. The write
            // result is ignored.
            Write(NetPort, MakeFrame("0000000", "PA", ""));
        }

        /// <summary>
        /// 紧急恢复(广播, 无返回)
        /// </summary>
        public void Restore()
        {
            Write(NetPort, MakeFrame("0000000", "FC", ""));
        }
        #endregion
    }
}
