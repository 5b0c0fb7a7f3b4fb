/*
 * Drives one controller over TCP: command methods build framed ASCII requests, SendBytesTH sends
 * each on a background thread, and a receiver thread decodes replies into STC_RESULT.
 * Start_Connect must succeed first, since it opens the socket under a time limit and only then
 * starts Receiver. Every frame is 0x01, the ASCII body from index 1, 0x02 four bytes before the
 * end and 0x0d last, with AddBCC called with the position of the 0x02. SendBytesTH clears the
 * receive buffer and marks the result as waiting; Receiver appends incoming bytes to RevLstBytes,
 * and ParseRecMessage reads the command code at offset 8 to fill the matching fields.
 */
using System;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms; 

namespace Lift
{
	/// <summary>
	/// One instance serves one host and port; STC_RESULT, RevLstBytes and _RMessage are shared
	/// between the caller's thread, each send thread and the receiver thread, and only RevLstBytes
	/// is guarded by a lock.
	/// </summary>
	public class TCP_Client
	{
		/// <summary>
		/// 通知
		/// </summary>
		public delegate void NotifyEventHandler(ClsDevice RetDev); 
		public event NotifyEventHandler Notify;
        protected bool m_AcceptMsg = false;
        protected string _hostname;
        protected uint _port = 5000;
        /// <summary>
        /// Milliseconds Start_Connect waits for BeginConnect to finish before abandoning it; the
        /// constructor overwrites the 6000 default.
        /// </summary>
        protected int _timeout_ms = 6000;

        protected TcpClient MyClient;
        /// <summary>
        /// Written by BeginConnect on its own thread and read by Start_Connect after Join, so it
        /// tells whether the connect finished inside the time limit; Receiver clears it when the
        /// link drops.
        /// </summary>
        protected bool connected;
        protected Exception exception;

        public int DevPkId { get; set; }

        /// <summary>
        /// Frame passed from SendBytesTH to the SendBytes thread through this field rather than a
        /// parameter, so the thread sends whatever the latest SendBytesTH call stored.
        /// </summary>
        public byte[] sendBytes;
        private int Counter = 0;
		/// <summary>
		/// Reply bytes gathered across reads until ParseRecMessage recognizes a complete reply;
		/// also the lock object shared by Receiver and ClearRec.
		/// </summary>
		public System.Collections.Generic.List<byte> RevLstBytes = new System.Collections.Generic.List<byte>(); 
        public string _RMessage = "";
		private Thread receiveThread;
		
		/// <summary>
		/// Outcome of the last command: SendBytesTH resets RESULT to R_WAITING_RET, and
		/// ParseRecMessage or SendBytes overwrite it along with the decoded device fields.
		/// </summary>
		public RetStruct STC_RESULT;
		
		/// <summary>
		/// True only when a TcpClient exists and reports Connected, which reflects the socket state
		/// as of its last operation, so a silently dropped peer still reads as connected until a
		/// read or write fails.
		/// </summary>
		public bool HasConnected
		{
			get
			{
				try
				{
					if(MyClient == null) return false;
                    if (!MyClient.Connected) return false;
					return true;
				} catch
				{
					Disconnect();
					return false;
				}
			}
		}
		
        public TCP_Client(string IP, uint Port, int iTimeout, int iDevPkId)
        {
            // Turns off the Windows Forms cross-thread check for the whole process, because this
            // property is static; the receiver and send threads run outside the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            try
            {
                Disconnect();
            }
            catch { }
            _port = Port;
            _hostname = IP;
            _timeout_ms = iTimeout;

			DevPkId = iDevPkId;
		}
		
		/// <summary>
		/// Runs on a helper thread from Start_Connect: replaces any previous TcpClient, connects
		/// synchronously and reports the outcome only through connected and exception, because the
		/// caller waits with a timeout rather than for a return value.
		/// </summary>
		protected void BeginConnect()
		{
			try
			{
                ClsLog.Write_Trace(233, "Connect to Host="+_hostname+",Port="+_port.ToString(),1);
				Disconnect();
				MyClient = new TcpClient();
				
				// IPAddress.Parse accepts only a literal address, so _hostname must be an IP
				// string and not a host name; a bad one throws and lands in the catch.
				MyClient.Connect(IPAddress.Parse(_hostname), (int)_port);
				
				
				// NoDelay turns off Nagle batching so each short command frame leaves at once.
				MyClient.NoDelay = true;
				connected=true;
                ClsLog.Write_Trace(234, "Host="+_hostname+",Port="+_port.ToString()+" is connected",1);
			} catch(Exception ex)
			{
                ClsLog.Write_Trace(234, "Host="+_hostname+",Port="+_port.ToString()+",Error="+ex.Message ,1);
                this.connected = false;
				exception = ex;
			}
			
		}
		
		/// <summary>
        /// 开始连接
		/// </summary>
		public void Start_Connect()
		{
			try
			{
                // An address rejected by clsmain.CheckIP closes any existing link and skips
                // connecting.
                if (!clsmain.CheckIP(this._hostname))
                {
                    this.Disconnect();
                    return;
                }
                // Already connected: the current socket and receiver thread are kept instead of
                // reconnecting.
                if (this.HasConnected) return;
                // Cleared before the attempt so that a true value afterwards can only come from
                // this BeginConnect.
                this.connected = false;
				Thread thread = new Thread(new ThreadStart(this.BeginConnect));
				
				thread.Start();
				
				// Waits at most _timeout_ms; for example, with an iTimeout of 6000 a host that has
				// not accepted within six seconds leaves connected false and the attempt is
				// aborted below.
				thread.Join(this._timeout_ms);

                if (this.connected)
                {
                    // The receiver starts only after a successful connect, since it loops on
                    // MyClient.Connected and reads from its stream.
                    thread.Abort();
                    this.receiveThread = new Thread(new ThreadStart(this.Receiver));
                    this.m_AcceptMsg = true;
                    this.receiveThread.Start();
                }
                else
                {
                    thread.Abort();
                    return;
                }
			} catch
			{
				;
            }
		}

		/// <summary>
		/// Runs Start_Connect on a new thread so the caller is not blocked for up to _timeout_ms.
		/// </summary>
		public void StartConnectTH()
		{
			Thread th = new Thread(Start_Connect);
			th.Start();
		}
		
		/// <summary>
		/// 发送消息
		/// </summary>
		/// <param name="sMessage"> 消息字符</param>
		public bool SendMessage(string sMessage)
		{
			// Sends raw ASCII text without framing and without touching STC_RESULT; returns false
			// when there is no client, it is not connected or the write throws. Clearing _RMessage
			// first means any later value comes from data received after this send.
			if (this.MyClient == null)
			{
				return false;
			}
			try
			{
                if (!this.MyClient.Connected) return false;
                this._RMessage = "";
				NetworkStream stream=this.MyClient.GetStream();
				byte[] bytes=Encoding.ASCII.GetBytes(sMessage);
				stream.Write(bytes,0,bytes.Length);
                stream.Flush();
			}
			catch
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Common path for every command method: resets shared state, stores the frame and returns
        /// at once while a background thread writes it. TIMEOUT is set to 800 and SENDST to the
        /// send time for whoever waits on STC_RESULT; this class does not read them itself.
        /// </summary>
        private void SendBytesTH(byte[] SBytes)
        {
            // Dropping leftover bytes first keeps an earlier or unsolicited reply from being
            // merged with the answer to this frame.
            this.ClearRec();
            this._RMessage = "";
            this.STC_RESULT.TIMEOUT = 800;
            this.STC_RESULT.SENDST = DateTime.Now;
            this.STC_RESULT.RESULT = enumCmdResult.R_WAITING_RET;
            this.sendBytes = SBytes;

            Thread thSend = new Thread(SendBytes);
            thSend.IsBackground = true;
            thSend.Start();
        }

		/// <summary>
		/// 发送二进制数据
		/// </summary>
		private void SendBytes()
		{
            // Bytes 8 and 9 hold the command code because the prefix from GetBaseCmdStringForTCP
            // fills indexes 1 to 7; ParseRecMessage compares the reply code at the same offset
            // against this value. It is read before the null check, so SendCMD is set even when
            // the send fails.
            STC_RESULT.SendCMD = ((char)sendBytes[8]).ToString()+((char)sendBytes[9]).ToString();
			if(this.MyClient == null)
			{
				this.STC_RESULT.RESULT = enumCmdResult.R_SENDING_FAIL;
				return;
			}
			try
			{
                // A dropped link triggers a blocking reconnect on this send thread that can take
                // up to _timeout_ms; Start_Connect replaces MyClient, so the next check looks at
                // the new client.
                if (!this.MyClient.Connected)
                {
                    this.Start_Connect();
                }

                if (!this.MyClient.Connected)
                {
                    this.STC_RESULT.RESULT = enumCmdResult.R_SENDING_FAIL;
                    return;
                }
                    
				this._RMessage = "";
                NetworkStream stream = this.MyClient.GetStream();
				stream.Write(sendBytes,0,sendBytes.Length);
				stream.Flush();
			}
			catch
			{
				this.STC_RESULT.RESULT = enumCmdResult.R_SENDING_FAIL;
			}
		}
		
		/// <summary>
		/// 断开连接
		/// </summary>
		public void Disconnect()
		{
			// Closes the socket and aborts the receiver thread unless it has already stopped;
			// errors are swallowed so it can be called at any point, including from Receiver when
			// the link ends.
			try
			{
				if(this.MyClient!=null)
				{
					this.MyClient.Close();
				}
				
				if(this.receiveThread !=null)
				{
					if(this.receiveThread.ThreadState != ThreadState.Stopped)
						receiveThread.Abort();
				}
			} catch {}
		}
		
		/// <summary>
		/// Receive loop on its own thread: each read of up to 1024 bytes is appended to RevLstBytes
		/// and the whole buffer is parsed again, so a reply split across reads is decoded once
		/// enough bytes have arrived.
		/// </summary>
		private void Receiver()
		{
			while(this.MyClient.Connected)
			{
				try
				{
					byte[] bytes=new byte[1024];
					NetworkStream stream=this.MyClient.GetStream();
					int length=stream.Read(bytes,0,bytes.Length);
                    // A zero-length read means the peer closed the connection, so the client is
                    // marked disconnected and torn down.
                    if (length == 0) { this.connected = false; this.Disconnect(); return; }
					stream.Flush();

                    // Index ends at the first 0x03 byte, or stays 0 when there is none; bytes
                    // before that 0x03 are dropped. For example, a 20-byte read with 0x03 at
                    // position 4 keeps the last 16 bytes, starting with the 0x03.
                    int Index=0;
                    for(int i=0;i<length;i++)
                    {
                        if (bytes[i] == 3)
                        {
                            Index = i;
                            break;
                        }
                    }
                    byte[] temBytes = new byte[length - Index]; Array.Copy(bytes,Index,temBytes,0,length - Index);
                    lock (RevLstBytes)      //发送线程的 ClearRec 同时清空接收缓冲
                    {
                        // Appends after the bytes already held so a reply arriving in pieces is
                        // put back together in order.
                        this.RevLstBytes.InsertRange(this.RevLstBytes.Count,temBytes);

                        // _RMessage is rebuilt from the whole buffer with CR and LF removed;
                        // ParseRecMessage uses it only to stop when empty and then rebuilds it
                        // from the raw bytes.
                        this._RMessage = System.Text.Encoding.ASCII.GetString(RevLstBytes.ToArray(), 0, RevLstBytes.Count);
                        this._RMessage = this._RMessage.Replace("\r", "");
                        this._RMessage = this._RMessage.Replace("\n", "");

                        ClsLog.Write_Trace(234, "Host="+this._hostname+",Port="+
                            this._port.ToString() + ",Bytes=" + ClsConvert.BytesToHexString(temBytes), 1);

                        // Parsing runs inside the lock, and ClearRec takes the same lock again
                        // from here, which works because C# locks are reentrant on the same
                        // thread.
                        this.ParseRecMessage(this.RevLstBytes.ToArray());
                    }
				} catch
				{
                    this.connected = false;
					this.Disconnect();
					return;
				}
			}
		}
        /// <summary>
        /// Empties the reply buffer under the same lock as Receiver; called before each send and
        /// after each recognized reply.
        /// </summary>
        private void ClearRec()
        {
            lock (RevLstBytes)
            {
                RevLstBytes.Clear();
                RevLstBytes.TrimExcess();
            }
        }
		#region 信息解析
		/// <summary>
		/// Decodes the accumulated reply: nothing happens below 14 characters, the code at offsets
		/// 8–9 selects the case, and digits are read as ASCII, so a byte minus 0x30 gives its
		/// value. A matching SendCMD upgrades RESULT; complete cases call ClearRec, while a short
		/// or unrecognized reply leaves the buffer to grow with the next read. Any exception clears
		/// the buffer.
		/// </summary>
		private void ParseRecMessage(byte[] RetByte)
		{
			if(this._RMessage == "") return;
			string Cmd="";
			string Addr="";
			
			// Rebuilt from the raw bytes, so unlike Receiver's version this one still holds CR and
			// LF; the offsets below count from the first buffered byte.
			this._RMessage = System.Text.Encoding.ASCII.GetString(RetByte,0,RetByte.Length);
			try
			{
				if(this._RMessage.Length>=14)
				{
					Cmd = this._RMessage.Substring(8,2);
					Addr = this._RMessage.Substring(3,2);

                    switch (Cmd)
                    {
                        // DevStatus is set even when the reply does not answer the last command;
                        // RESULT changes only when the codes match.
                        case "DA": // 连接
                            this.STC_RESULT.DevStatus = 1;
                            if (this.STC_RESULT.SendCMD == Cmd) this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS;
                            ClearRec();
                            break;
                        case "EB":
                            // Offset 11 carries one ASCII digit; for example, '1' (0x31) gives
                            // DevOnOff 1.
                            this.STC_RESULT.DevOnOff = (byte)(RetByte[11] - 0x30);
                            if (this.STC_RESULT.SendCMD == Cmd) this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS;
                            ClearRec();
                            break;
                        case "TA":
                            if (this.STC_RESULT.SendCMD == Cmd) this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS;
                            // A reply of 33 bytes or fewer sets R_SUCCESS_NULL and keeps the
                            // buffer so that more bytes can complete it; a full one is read as
                            // section from 10, date from 12, weekend flag at 27, open delay from
                            // 28 and region code from 30.
                            if (RetByte.Length > 33)
                            {
                                try
                                {
                                    this.STC_RESULT.DevSection = ClsConvert.AscToDec(RetByte, 10, 2);
                                    // A date that fails to decode is skipped on its own so the
                                    // remaining fields are still read.
                                    try
                                    {
                                        this.STC_RESULT.DevDate = ClsConvert.DecodeDate(RetByte, 12);
                                    }
                                    catch
                                    {
                                    }
                                    this.STC_RESULT.DevWeekEnd = (byte)(RetByte[27] - 0x30);
                                    this.STC_RESULT.DevOpenDelay = ClsConvert.AscToDec(RetByte, 28, 2);
                                    this.STC_RESULT.DevRegionCode = ClsConvert.DecodeRegionCode(RetByte, 30, 4, 4);
                                }
                                catch { this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS_NULL; }
                                ClearRec();
                            }
                            else
                            {
                                this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS_NULL;
                            }
                            break;
                        case "TB":
                            if (this.STC_RESULT.SendCMD == Cmd)
                            {
                                this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS;
                            }
                            ClearRec();
                            break;
                        case "IA":
                        case "IB":
                            // A full record sets R_SUCCESS first; if any later decode throws, the
                            // catch only blanks CardID and RESULT stays R_SUCCESS. The time is
                            // decoded from offset 18, the weekday from 33 and the IO type from 35.
                            if (RetByte.Length > 33)
                            {
                                this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS;
                                try
                                {
                                    this.STC_RESULT.DevIORecord.CardID = ClsConvert.DecodeCardIDB(RetByte, 8, 10, 10);

                                    this.STC_RESULT.DevIORecord.InOutTime = clsmain.CDate(ClsConvert.DecodeDate(RetByte, 18));

                                    this.STC_RESULT.DevIORecord.WeekDay = (byte)(RetByte[33] - 0x30);
                                    this.STC_RESULT.DevIORecord.IOType = (byte)(RetByte[35] - 0x30);
                                    //Record
                                    if (this.STC_RESULT.DevIORecord.IOType == 0) this.STC_RESULT.DevIORecord.CardID = "";
                                    // An IO type of 0 has just blanked the card ID, so only
                                    // records that carry a card ID are stored; IA rows are added
                                    // with false and IB rows with true as the last AddNewObj
                                    // argument.
                                    clsInOutDoor ObjInOutDoor = new clsInOutDoor();
                                    if (this.STC_RESULT.DevIORecord.CardID != "")
                                    {
                                        ObjInOutDoor.CardID = this.STC_RESULT.DevIORecord.CardID;
                                        ObjInOutDoor.InOutTime = this.STC_RESULT.DevIORecord.InOutTime;
                                        ObjInOutDoor.InOutDay = this.STC_RESULT.DevIORecord.WeekDay;
                                        ObjInOutDoor.IOType = this.STC_RESULT.DevIORecord.IOType;
                                        if (Cmd == "IA")
                                            clsInOutDoorTB.AddNewObj(null, this.DevPkId, ObjInOutDoor, false);
                                        else
                                            clsInOutDoorTB.AddNewObj(null, this.DevPkId, ObjInOutDoor, true);
                                    }
                                    // RemainRecords is parsed after the record is stored, so if it
                                    // fails the row is already saved while the catch blanks CardID
                                    // in STC_RESULT.
                                    this.STC_RESULT.RemainRecords = int.Parse(ClsConvert.DecodeCardIDB(RetByte, 4, 5, 36));
                                }
                                catch
                                {
                                    this.STC_RESULT.DevIORecord.CardID = "";
                                }
                                ClearRec();
                            }
                            else
                            {
                                this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS_NULL;
                                // A 16-byte reply with 0x0d at index 15 is a complete reply
                                // without a record and maps to R_SUCCESS_MEMORY; other short
                                // replies stay buffered.
                                if (RetByte.Length == 16 && RetByte[15] == 0x0d)
                                {
                                    this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS_MEMORY;
                                    ClearRec();
                                }
                            }
                            break;
                        case "HA":
                        case "HB":
                        case "EA":
                        case "GA":
                        case "FA":
                        case "FB":
                        case "LA":
                        case "RA":
                        case "RB":
                        case "QB":
                        case "HC":
                        case "HD":
                        case "HE":
                        case "HG":
                            // Status digit at offset 11: '1' gives success, '2' R_CARD_FULL_STOP
                            // and '0' R_SUCCESS_NULL; any other byte leaves RESULT unchanged but
                            // still clears the buffer.
                            if (RetByte[11] == 0x31)
                            {
                                if (this.STC_RESULT.SendCMD == Cmd) this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS;
                            }
                            else if (RetByte[11] == 0x32)
                            {
                                if (this.STC_RESULT.SendCMD == Cmd) this.STC_RESULT.RESULT = enumCmdResult.R_CARD_FULL_STOP;
                            }
                            else if (RetByte[11] == 0x30)
                            {
                                if (this.STC_RESULT.SendCMD == Cmd) this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS_NULL;
                            }
                            ClearRec();
                            break;
                        // Alarm replies set a flag without touching RESULT, then log an alarm row
                        // with type 0 here and 1 for KB.
                        case "KA":
                            this.STC_RESULT.DevXFAlarm = true;
                            // Swaps two hex pairs before parsing: characters 1–4 of "0A01" become
                            // "010A", which is 266. Characters 5–7 are read as hex too, so "00F"
                            // gives "15".
                            ClsDeviceTB.ComPort.AlarmRegcode = Convert.ToInt32(this._RMessage.Substring(3, 2)+this._RMessage.Substring(1,2), 16);
                            ClsDeviceTB.ComPort.CARDID[7] = Convert.ToInt32(this._RMessage.Substring(5,3), 16).ToString();
                            AlarmLogTB.AddNewObj(null, this.DevPkId, 0, ref AlarmLogTB.ShowTable);
                            ClearRec();
                            break;
                        case "KB":
                            ClsDeviceTB.ComPort.AlarmRegcode = Convert.ToInt32(this._RMessage.Substring(3, 2)+this._RMessage.Substring(1,2), 16);
                            ClsDeviceTB.ComPort.CARDID[7] = Convert.ToInt32(this._RMessage.Substring(5, 3), 16).ToString();
                            this.STC_RESULT.DevRQFAlarm = true;
                            AlarmLogTB.AddNewObj(null, this.DevPkId, 1, ref AlarmLogTB.ShowTable);
                            ClearRec();
                            break;
                        case "QA":
                            // Fewer than 47 characters returns without ClearRec so the rest of the
                            // reply can arrive.
                            if (this._RMessage.Length <= 46)
                            {
                                return;
                            }
                            this.STC_RESULT.DevEanbleTimeSpanST = new DateTime[4];
                            this.STC_RESULT.DevEanbleTimeSpanET = new DateTime[4];
                            // Each of the four spans takes 8 characters from offset 10, a
                            // 4-character start and then a 4-character end, so span i starts at 10
                            // + 8i and ends at 14 + 8i; span 3 uses offsets 34–41.
                            for (int i = 0; i < 4; i++)
                            {
                                this.STC_RESULT.DevEanbleTimeSpanST[i] = ClsConvert.GetTimeSpan(_RMessage.Substring(10 + 4 * 2 * i, 4));
                                this.STC_RESULT.DevEanbleTimeSpanET[i] = ClsConvert.GetTimeSpan(_RMessage.Substring(14 + 4 * 2 * i, 4));
                            }
                            this.STC_RESULT.DevWeekEnd = (byte)(RetByte[43] - 0x30);
                            if (this.STC_RESULT.SendCMD == Cmd) this.STC_RESULT.RESULT = enumCmdResult.R_SUCCESS;
                            ClearRec();
                            break;
                    }
                }
			} catch(Exception ex)
			{
                ClearRec();
                return;
			}
		}
		#endregion

		#region 基本功能函数
		/// <summary>
		/// DB frame of 38 bytes: 33 body characters fit between the 0x01 and the 0x02 at index 34,
		/// so the MAC and encoded IP must take the 20 characters left after the 7-character prefix,
		/// the code and the 4-digit port.
		/// </summary>
		public void ModifyDevice(ClsDevice TemDev)
		{
            byte[] CmdBytes = new byte[38];
            CmdBytes[00] = 0x01;
            CmdBytes[34] = 0x02;
            CmdBytes[37] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			sABCmd += "DB"; // 修改IP
			sABCmd += TemDev.MACAdress;
			sABCmd += ClsConvert.EncodeIPAddressString(TemDev.IPAddress);
			// Port as 4 uppercase hex digits; for example, 5000 gives "1388".
			sABCmd += String.Format("{0:X}",TemDev.PortNo).PadLeft(4,'0');

            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,34,true);
            SendBytesTH(CmdBytes);
        }
		/// <summary>
		/// DA frame carrying the PC clock: the 7-character prefix, code, 14-digit yyyyMMddHHmmss
		/// and 2-digit weekday fill the 25 body characters before index 26. DevStatus is cleared so
		/// that only a DA reply can set it back to 1.
		/// </summary>
		public void LinkDevice(ClsDevice TemDev)
		{
			STC_RESULT.DevStatus = 0;
            byte[] CmdBytes = new byte[30];
            CmdBytes[00] = 0x01;
            CmdBytes[26] = 0x02;
            CmdBytes[29] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			sABCmd += "DA"; // 链接
			sABCmd += DateTime.Now.ToString("yyyyMMddHHmmss");
			// DayOfWeek counts from Sunday = 0, so Saturday is sent as "06".
			sABCmd += String.Format("{0:X}",(int)DateTime.Now.DayOfWeek).PadLeft(2,'0');
            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,26,true);
            SendBytesTH(CmdBytes);
		}
		/// <summary>
		/// Clears DevOnOff before sending so a stale value is not read back if no EB reply comes.
		/// </summary>
		public void CheckOnOff(ClsDevice TemDev)
		{
			STC_RESULT.DevOnOff = 0;
            byte[] CmdBytes = new byte[14];
            CmdBytes[00] = 0x01;
            CmdBytes[10] = 0x02;
            CmdBytes[13] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			sABCmd += "EB"; // 查询
            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,10,true);
            SendBytesTH(CmdBytes);
		}
		/// <summary>
		/// TA request with no payload; its reply fills DevSection, DevDate, DevWeekEnd,
		/// DevOpenDelay and DevRegionCode.
		/// </summary>
		public void ReadDevice(ClsDevice TemDev)
		{
            byte[] CmdBytes = new byte[14];
            CmdBytes[00] = 0x01;
            CmdBytes[10] = 0x02;
            CmdBytes[13] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			sABCmd += "TA"; // 读取



            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,10,true);
            SendBytesTH(CmdBytes);
		}
		/// <summary>
		/// TB frame: prefix, code, section, current time, weekday and delay take 29 of the 33 body
		/// characters, leaving 4 for EncodeRegionCodeString. For example, an iSection of 12 is sent
		/// as "0C".
		/// </summary>
		public void WriteDevice(ClsDevice TemDev, byte iSection, byte iDelay, int NewRegionCode)
		{
            byte[] CmdBytes = new byte[38];
            CmdBytes[00] = 0x01;
            CmdBytes[34] = 0x02;
            CmdBytes[37] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			sABCmd += "TB"; // 写入
			sABCmd += String.Format("{0:X}",iSection).PadLeft(2,'0');
			sABCmd += DateTime.Now.ToString("yyyyMMddHHmmss");
			sABCmd += String.Format("{0:X}",(int)DateTime.Now.DayOfWeek).PadLeft(2,'0');
			sABCmd += String.Format("{0:X}",iDelay).PadLeft(2,'0');
			sABCmd += ClsConvert.EncodeRegionCodeString(NewRegionCode);

            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,34,true);
            SendBytesTH(CmdBytes);
		}
		/// <summary>
		/// CardID is blanked first so a caller does not see the card from an earlier record; IA and
		/// IB replies are stored with different last arguments to AddNewObj.
		/// </summary>
		public void GetInOutDoor(ClsDevice TemDev, bool RealTime)
		{
            byte[] CmdBytes = new byte[14];
            STC_RESULT.DevIORecord.CardID = "";
            CmdBytes[00] = 0x01;
            CmdBytes[10] = 0x02;
            CmdBytes[13] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
            if (!RealTime)
                sABCmd += "IA";    // 上传记录
            else
                sABCmd += "IB";    // 实时上传
			
            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,10,true);
            SendBytesTH(CmdBytes);
		}
		
		/// <summary>
		/// HA/HB frame of 22 bytes: 17 body characters leave 8 for EncodeCardIDBString after the
		/// prefix and code. Any non-zero OnOff selects HA.
		/// </summary>
		public void EnableBlackList(ClsDevice TemDev, string CardNum, byte OnOff)
		{
            byte[] CmdBytes = new byte[22];
            CmdBytes[00] = 0x01;
            CmdBytes[18] = 0x02;
            CmdBytes[21] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			if(OnOff == 0)
				sABCmd += "HB";		// 关闭
			else
				sABCmd += "HA";		// 开启
			sABCmd += ClsConvert.EncodeCardIDBString(CardNum);

			
			Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,18,true);
			SendBytesTH(CmdBytes);
		}
		
		/// <summary>
		/// EA frame with the open time as two hex digits, so 10 becomes "0A"; a value above 255
		/// gives three digits and would overwrite the 0x02 at index 12.
		/// </summary>
		public void OpenDoor(ClsDevice TemDev, int OpenTime)
		{
            byte[] CmdBytes = new byte[16];
            CmdBytes[00] = 0x01;
            CmdBytes[12] = 0x02;
            CmdBytes[15] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			sABCmd += "EA"; 
			sABCmd += String.Format("{0:X}",OpenTime).PadLeft(2,'0');

			Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,12,true);
			SendBytesTH(CmdBytes);
		}
        /// <summary>
        /// GA overload: sSpan is appended as is and must be 8 characters long to end just before
        /// the 0x02 at index 18.
        /// </summary>
        public void OpenDoor(ClsDevice TemDev, string sSpan)
        {
            byte[] CmdBytes = new byte[22];
            CmdBytes[00] = 0x01;
            CmdBytes[18] = 0x02;
            CmdBytes[21] = 0x0d;
            string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);

            sABCmd += "GA";
            sABCmd += sSpan;
            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
            ClsConvert.AddBCC(ref CmdBytes, 0, 18, true);
            SendBytesTH(CmdBytes);
        }
        /// <summary>
        /// 时间段开门
        /// </summary>
        public void SetOpenSpan(ClsDevice TemDev, string sSpan1, string sSpan2, string sSpan3, string sSpan4, byte bWeek)
        {
            // QB frame of 48 bytes: the four spans must total 32 characters between the
            // 9-character head and the 2-digit week so that the body ends at index 43, the same
            // layout the QA reply is read with.
            byte[] CmdBytes = new byte[48];
            CmdBytes[00] = 0x01;
            CmdBytes[44] = 0x02;
            CmdBytes[47] = 0x0d;
            string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
            sABCmd += "QB";
            sABCmd += sSpan1;
            sABCmd += sSpan2;
            sABCmd += sSpan3;
            sABCmd += sSpan4;
            // bWeek is an ASCII digit; subtracting 0x30 turns '1' into 1, which is sent as "01".
            sABCmd += String.Format("{0:X}", (bWeek - 0x30)).PadLeft(2, '0');
            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
            ClsConvert.AddBCC(ref CmdBytes, 0, 44, true);
            SendBytesTH(CmdBytes);
        }
        /// <summary>
        /// The QA reply is decoded only once it is longer than 46 characters.
        /// </summary>
        public void GetOpenSpan(ClsDevice TemDev)
        {
            byte[] CmdBytes = new byte[14];
            CmdBytes[00] = 0x01;
            CmdBytes[10] = 0x02;
            CmdBytes[13] = 0x0d;

            string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);

            sABCmd += "QA";
            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
            ClsConvert.AddBCC(ref CmdBytes, 0, 10, true);
            SendBytesTH(CmdBytes);
        }
		
		/// <summary>
		/// Any non-zero iType sends FB.
		/// </summary>
		public void EnableDoor(ClsDevice TemDev, int iType)
		{
            byte[] CmdBytes = new byte[14];
            CmdBytes[00] = 0x01;
            CmdBytes[10] = 0x02;
            CmdBytes[13] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			if(iType == 0)
				sABCmd += "FA"; // 禁止常开
			else
				sABCmd += "FB"; // 允许常开

			Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,10,true);

			SendBytesTH(CmdBytes);
		}
		
		/// <summary>
		/// NewID is sent as three hex digits, so it must be at most 0xFFF (4095); 300 becomes
		/// "12C".
		/// </summary>
		public void SetDevAddress(ClsDevice TemDev, int NewID)
		{
            byte[] CmdBytes = new byte[17];
            CmdBytes[00] = 0x01;
            CmdBytes[13] = 0x02;
            CmdBytes[16] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			sABCmd += "LA"; // 设置地址
			sABCmd += String.Format("{0:X}",NewID).PadLeft(3,'0');

			Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,13,true);

			SendBytesTH(CmdBytes);
		}
		
		/// <summary>
		/// A bType of 0 sends RB and any other value RA; the reply's status digit is handled by the
		/// shared case in ParseRecMessage.
		/// </summary>
		public void DoorOnOff(ClsDevice TemDev, byte bType)
		{
            byte[] CmdBytes = new byte[14];
            CmdBytes[00] = 0x01;
            CmdBytes[10] = 0x02;
            CmdBytes[13] = 0x0d;

            string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);

            if (bType == 0)
                sABCmd += "RB"; // 关门
            else
                sABCmd += "RA"; // 开门

            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
            ClsConvert.AddBCC(ref CmdBytes, 0, 10, true);

            SendBytesTH(CmdBytes);
		}

        /// <summary>
        /// PA has no case in ParseRecMessage, so after a successful write RESULT stays
        /// R_WAITING_RET.
        /// </summary>
        public void EmgStop(ClsDevice TemDev)
        {
            byte[] CmdBytes = new byte[14];
            CmdBytes[00] = 0x01;
            CmdBytes[10] = 0x02;
            CmdBytes[13] = 0x0d;

            string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);

            sABCmd += "PA"; // 应急开门

            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
            ClsConvert.AddBCC(ref CmdBytes, 0, 10, true);

            SendBytesTH(CmdBytes);
        }
        
        /// <summary>
        /// FC likewise has no reply case, so RESULT stays R_WAITING_RET unless the send fails.
        /// </summary>
        public void Restore(ClsDevice TemDev)
        {
            byte[] CmdBytes = new byte[14];
            CmdBytes[00] = 0x01;
            CmdBytes[10] = 0x02;
            CmdBytes[13] = 0x0d;

            string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
            sABCmd += "FC"; // 恢复正常

            Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
            ClsConvert.AddBCC(ref CmdBytes, 0, 10, true);

            SendBytesTH(CmdBytes);
        }
		#endregion
		#region 远程重要接口
		
		/// <summary>
		/// 远程权限设置
		/// </summary>
		public void SetCardAcess(ClsDevice TemDev, byte CmdIndex, ClsCard CardObj)
		{
			// Maps CardType1 values 0–3 to the flags 2, 4, 8 and 16; any other type throws
			// IndexOutOfRangeException before anything is sent.
			int[] CardTypeFlag = new int[]{2,4,8,16};
            // Body layout in 41 characters: prefix 7, code 2, card ID 8, start and end HHmm 8,
            // Times1 4, end date yyMMdd 6, type 2 and region 4, ending before the 0x02 at index
            // 42.
            byte[] CmdBytes = new byte[46];
            CmdBytes[00] = 0x01;
            CmdBytes[42] = 0x02;
            CmdBytes[45] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			if(CmdIndex == 0)
				sABCmd += "HC";
			else
				sABCmd += "HD";
			
			sABCmd += ClsConvert.EncodeCardIDBString(CardObj.CardID);
			// Times go through ToString and DateTime.Parse, so they must parse under the current
			// culture; only hours and minutes are sent.
			sABCmd += DateTime.Parse(CardObj.InOutSTime1.ToString()).ToString("HHmm") + DateTime.Parse(CardObj.InOutETime1.ToString()).ToString("HHmm");
			
			sABCmd += ClsConvert.EncodeRegionCodeString(CardObj.Times1);
			sABCmd += CardObj.EndDate1.ToString("yyMMdd");
			// Flag in hex; for example, a CardType1 of 3 gives 16, which is sent as "10".
			sABCmd += String.Format("{0:X}",CardTypeFlag[CardObj.CardType1]).PadLeft(2,'0'); // 卡类型
			sABCmd += ClsConvert.EncodeRegionCodeString(CardObj.RegionCode1);

			Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,42,true);

			SendBytesTH(CmdBytes);
		}

		/// <summary>
		/// 远程权限删除\清空
		/// </summary>
		public void ClearCardAcess(ClsDevice TemDev, byte CmdIndex)
		{
            // Any non-zero CmdIndex sends HG; both reply codes go through the shared status-digit
            // case.
            byte[] CmdBytes = new byte[14];
            CmdBytes[00] = 0x01;
            CmdBytes[10] = 0x02;
            CmdBytes[13] = 0x0d;

			string sABCmd = ClsConvert.GetBaseCmdStringForTCP(TemDev);
			
			if(CmdIndex == 0)
				sABCmd += "HE";  // 删除
			else
				sABCmd += "HG";  // 清空

			
			Encoding.ASCII.GetBytes(sABCmd).CopyTo(CmdBytes, 1);
			ClsConvert.AddBCC(ref CmdBytes,0,10,true);

			SendBytesTH(CmdBytes);
		}
		#endregion
	}
}
