/*
 * Broadcasts fixed-layout command frames to devices over UDP and, after a search, turns their
 * replies into ClsDevice records. SearchDev, ModifyDev, SetToFactory, EmgStop and Restore each
 * build a frame and hand it to SendBytes. SendBytes clears the reply buffers, sends the frame and
 * starts the background Receiver thread if it is not running. Receiver logs every packet, and only
 * while bSearchDev is set does it pass the packet through GetDev and DecodeDev into
 * ClsDeviceTB.AddObjtoUDPSHTB. UDPDeviceInfo is shared between the sending thread and the receive
 * thread under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Net;

namespace Lift
{
    /// <summary>
    /// UDP 服务端
    /// </summary>
    public class UDP_Server
    {
        /// <summary>
        /// Bound to an OS-chosen local port; the receive thread reads replies from this same
        /// socket.
        /// </summary>
        UdpClient Client;
        Thread thrRecv;

        /// <summary>
        /// UDP设置IP,端口等基础信息
        /// 对应KEY为 IP
        /// </summary>
        public Dictionary<string, string> UDPDeviceInfo = new Dictionary<string, string>();

        /// <summary>
        /// Gates whether received packets are parsed as search replies; SearchDev sets it,
        /// ModifyDev and SetToFactory clear it, and EmgStop and Restore leave it as it is.
        /// </summary>
        bool bSearchDev = false;

        /// <summary>
        /// Destination port for every send; the constructor argument replaces this value.
        /// </summary>
        public int IPPort = 50002;                  //发送端口

        public string GbIPAdress = "255.255.255.255";       //广播地址

        private Byte[] _RevLstBytes = new Byte[512];

        /// <summary>
        /// The receive loop runs while this is false, and SendBytes resets it to false before each
        /// send.
        /// </summary>
        public bool ThStop = false;


        /// <summary>
        /// 默认构造实例,绑定到本地任意端口,IPPort 为发送端口
        /// </summary>
        /// <param name="port"></param>
        public UDP_Server(int port = 50002)
        {
            IPPort = port;
            // Port 0 lets the OS pick the local port, so only IPPort decides where commands go.
            Client = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
        }


        /// <summary>
        /// 接收处理,转发到对应的class 实例 处理
        /// </summary>
        public void Receiver()
        {
            IPEndPoint RecPoint = new IPEndPoint(IPAddress.Any, 0);
            // Receive blocks, and any exception is swallowed so the loop keeps running until
            // ThStop is set. Parsing takes the UDPDeviceInfo lock because SendBytes clears that
            // dictionary from the calling thread.
            while (!ThStop)
            {
                try
                {
                    _RevLstBytes = Client.Receive(ref RecPoint);
                    if (bSearchDev) lock (UDPDeviceInfo) GetDev(_RevLstBytes, RecPoint.Address.ToString());
                    ClsLog.Write_Trace(234, "UDP:Client=" + RecPoint.Address.ToString() + ",Bytes=" + ClsConvert.BytesToHexString(_RevLstBytes, 0, _RevLstBytes.Length),1);
                    Thread.Sleep(1);
                }
                catch (Exception)
                {
                    ;
                }
            }
        }


        #region "搜索设备数据处理"
        public  void GetDev(byte[] RecByte, string IP)
        {
            // A complete reply is exactly 54 bytes starting with 0x03 and is decoded at once.
            // Anything else is a fragment, appended as ASCII to that sender's buffer, after which
            // every buffer is checked for completion.
            if ((RecByte.Length != 54) || (RecByte[0] != 0x03) )
            {
                //分包
                if (!UDPDeviceInfo.ContainsKey(IP))
                {
                    UDPDeviceInfo.Add(IP, Encoding.ASCII.GetString(RecByte));
                }
                else
                    UDPDeviceInfo[IP] += Encoding.ASCII.GetString(RecByte);

                GetDev();
            }
            else
            {
                string RecStr = Encoding.ASCII.GetString(RecByte);
                DecodeDev(RecStr);
            }
        }


        public  void GetDev()
        {
            // The loop runs over a snapshot so that entries can be removed inside it. A buffer
            // longer than 50 characters is taken as complete, decoded and dropped; shorter ones
            // wait for more fragments.
            foreach (KeyValuePair<string, string> KP in new List<KeyValuePair<string, string>>(UDPDeviceInfo))
            {
                if (KP.Value.Length > 50)
                {
                    DecodeDev(KP.Value);
                    UDPDeviceInfo.Remove(KP.Key);
                    if (UDPDeviceInfo.Count == 0) break;
                }
            }
        }

        /// <summary>
        /// 获取推送过来的设备信息
        /// </summary>
        /// <param name="RecStr"></param>
        private void DecodeDev(string RecStr)
        {
            try
            {
                ClsDevice ReDev = new ClsDevice();
                // Fields are hex text at fixed character offsets, and the region code swaps its
                // two pairs: if characters 1–4 are "3412", the string "1234" is parsed, giving
                // 0x1234 = 4660.
                ReDev.RegionCode = Convert.ToInt32(RecStr.Substring(3, 2) + RecStr.Substring(1, 2), 16);    //地区码
                ReDev.ID = Convert.ToInt32(RecStr.Substring(5, 3), 16);                                     //设备号
                
                #region "网络参数解析"
                // Built from the fixed prefix 005846, the swapped region code, and the two
                // characters at offset 6, which overlap the device-number field.
                ReDev.MACAdress = "005846" + RecStr.Substring(3, 2) + RecStr.Substring(1, 2) + RecStr.Substring(6, 2);     //Mac Adress 
                ReDev.IPAddress = Convert.ToInt32(RecStr.Substring(22, 2), 16).ToString() + "." +
                                        Convert.ToInt32(RecStr.Substring(24, 2), 16).ToString() + "." +
                                        Convert.ToInt32(RecStr.Substring(26, 2), 16).ToString() + "." +
                                        Convert.ToInt32(RecStr.Substring(28, 2), 16).ToString();              //解析IP
                ReDev.IPmask = Convert.ToInt32(RecStr.Substring(30, 2), 16).ToString() + "." +
                                        Convert.ToInt32(RecStr.Substring(32, 2), 16).ToString() + "." +
                                        Convert.ToInt32(RecStr.Substring(34, 2), 16).ToString() + "." +
                                        Convert.ToInt32(RecStr.Substring(36, 2), 16).ToString();             //解析子网
                ReDev.NetGate = Convert.ToInt32(RecStr.Substring(38, 2), 16).ToString() + "." +
                                        Convert.ToInt32(RecStr.Substring(40, 2), 16).ToString() + "." +
                                        Convert.ToInt32(RecStr.Substring(42, 2), 16).ToString() + "." +
                                        Convert.ToInt32(RecStr.Substring(44, 2), 16).ToString();             //解析网关
                ReDev.PortNo = Convert.ToUInt32(RecStr.Substring(46, 4), 16);
                // The port is four hex characters at offset 46, and a zero value falls back to
                // 50000.
                if (ReDev.PortNo == 0) ReDev.PortNo = 50000;
                #endregion


                ClsDeviceTB.AddObjtoUDPSHTB(ReDev);//添加udp协议设备到数据表中
            }
            catch
            {
                // A short or non-hex reply throws and is dropped here, so no device is added for
                // it.
                ;
            }
        }
        #endregion


        #region "设备参数修改"
        /// <summary>
        /// 修改设备参数
        /// </summary>
        /// <param name="TemDev"></param>
        public void ModifyDev(ClsDevice TemDev, ClsDevice OldDev)
        {
            if (TemDev.MACAdress.Length < 6) TemDev.MACAdress = TemDev.MACAdress.PadLeft(6, '0');

            // With bSearchDev cleared, the receive thread logs replies to this command without
            // decoding them.
            bSearchDev = false;
            Byte[] SendBytes = new Byte[54];       //数据包
            SendBytes[0] = 0x01;

            SendBytes[50] = 0x02;       //BCC 最后两个是BCC
            SendBytes[53] = 0x0d;      //结束符

            // The header addresses the device by its current settings from OldDev, followed by
            // command FE and the new region code, ID, IP, mask, gateway and port as hex text.
            string BaseCmdStr = ClsConvert.GetBaseCmdStringForTCP(OldDev);
            BaseCmdStr = BaseCmdStr + "FE";
            // The ID becomes hex padded to at least two digits: 10 becomes 0A, while 300 stays 12C
            // with three digits.
            BaseCmdStr = BaseCmdStr + "005846" + ClsConvert.EncodeRegionCodeString(TemDev.RegionCode) + string.Format("{0:X}", TemDev.ID).PadLeft(2, '0');
            BaseCmdStr = BaseCmdStr + ClsConvert.EncodeIPAddressString(TemDev.IPAddress);
            BaseCmdStr = BaseCmdStr + ClsConvert.EncodeIPAddressString(TemDev.IPmask);
            BaseCmdStr = BaseCmdStr + ClsConvert.EncodeIPAddressString(TemDev.NetGate);
            // The port becomes four hex digits, e.g. 50000 becomes C350.
            BaseCmdStr = BaseCmdStr + string.Format("{0:X}", TemDev.PortNo).PadLeft(4, '0');

            #region "校验生成"
            // The ASCII command is written from index 1 and must end before index 50, where the
            // 0x02 marker precedes the check bytes; 0x01 leads and 0x0d ends the 54-byte frame.
            Encoding.ASCII.GetBytes(BaseCmdStr).CopyTo(SendBytes, 1);
            //对于非 005846开始的新配置型 ，需要重新计算BCC 以便兼容早期配置
            ClsConvert.AddBCC(ref SendBytes, 0, 50, true);
            #endregion

            // The frame goes to the broadcast address, so the target is selected by the header,
            // not by IP.
            this.SendBytes(SendBytes, GbIPAdress, IPPort);
        }
        #endregion


        #region "恢复默认参数"
        /// <summary>
        /// 恢复设备的默认参数
        /// </summary>
        /// <param name="TemDev"></param>
        public void SetToFactory(ClsDevice TemDev)
        {
            // 14-byte frame: 0x01 first, command text from index 1, 0x02 at index 10, check bytes,
            // and 0x0d at index 13; here the command is FD, addressed to TemDev.
            Byte[] SendBytes = new Byte[14];       //数据包
            
            bSearchDev = false;

            SendBytes[0] = 0x01;

            SendBytes[10] = 0x02;       //BCC 最后两个是BCC
            SendBytes[13] = 0x0d;      //结束符

            string BaseCmdStr = ClsConvert.GetBaseCmdStringForTCP(TemDev);
            BaseCmdStr = BaseCmdStr + "FD";

            #region "校验生成"
            Encoding.ASCII.GetBytes(BaseCmdStr).CopyTo(SendBytes, 1);
            //对于非 005846开始的新配置型 ，需要重新计算BCC 以便兼容早期配置
            ClsConvert.AddBCC(ref SendBytes, 0, 10, true);
            #endregion

            this.SendBytes(SendBytes, GbIPAdress, IPPort);
        }
        #endregion

        #region "搜索设备信息"
        /// <summary>
        /// 搜索设备
        /// </summary>
        public  void SearchDev()
        {
            Byte[] SendBytes = new Byte[14];       //数据包
            SendBytes[0] = 0x01;
            // The region field is four ASCII '0' characters and the ID field five 'F' characters,
            // which addresses every device.
            SendBytes[1] = 0x30;       //RegionCode
            SendBytes[2] = 0x30;
            SendBytes[3] = 0x30;
            SendBytes[4] = 0x30;

            //Device ID ,搜索全部为"FFFFF"
            SendBytes[5] = 0x46;
            SendBytes[6] = 0x46;
            SendBytes[7] = 0x46;
            SendBytes[8] = 0x46;
            SendBytes[9] = 0x46;

            SendBytes[10] = 0x02;       //BCC 最后两个是BCC
            ClsConvert.AddBCC(ref SendBytes, 0, 10, true);
            SendBytes[13] = 0x0d;      //结束符

            // The flag is set before sending so that replies arriving right away are collected.
            bSearchDev = true;
            this.SendBytes(SendBytes, GbIPAdress, IPPort);
            
        }
        #endregion


        #region "设备参数状态处理"

        /// <summary>
        /// EMG stop
        /// </summary>
        public void EmgStop()
        {
            Byte[] SendBytes = new Byte[14];       //数据包
            SendBytes[0] = 0x01;
            SendBytes[10] = 0x02;
            SendBytes[13] = 0x0d;      //结束符

            ClsDevice TemDev = new ClsDevice();
            // Addressed with region 0 and ID 0 and broadcast; the command is PA.
            TemDev.RegionCode = 0;
            TemDev.ID = 0;

            string BaseCmdStr = ClsConvert.GetBaseCmdStringForTCP(TemDev);
            BaseCmdStr = BaseCmdStr + "PA";

            #region "校验生成"
            Encoding.ASCII.GetBytes(BaseCmdStr).CopyTo(SendBytes, 1);
            //对于非 005846开始的新配置型 ，需要重新计算BCC 以便兼容早期配置
            ClsConvert.AddBCC(ref SendBytes, 0, 10, true);
            #endregion


            this.SendBytes(SendBytes, GbIPAdress, IPPort);
        }


        /// <summary>
        /// 恢复停止状态
        /// </summary>
        public  void Restore()
        {
            Byte[] SendBytes = new Byte[14];       //数据包
            SendBytes[0] = 0x01;
            SendBytes[10] = 0x02;
            SendBytes[13] = 0x0d;      //结束符

            ClsDevice TemDev = new ClsDevice();
            // Same frame as EmgStop, but with command FC.
            TemDev.RegionCode = 0;
            TemDev.ID = 0;

            string BaseCmdStr = ClsConvert.GetBaseCmdStringForTCP(TemDev);
            BaseCmdStr = BaseCmdStr + "FC";

            #region "校验生成"
            Encoding.ASCII.GetBytes(BaseCmdStr).CopyTo(SendBytes, 1);
            //对于非 005846开始的新配置型 ，需要重新计算BCC 以便兼容早期配置
            ClsConvert.AddBCC(ref SendBytes, 0, 10, true);
            #endregion

            this.SendBytes(SendBytes, GbIPAdress, IPPort);
        }
        #endregion



        #region "UDP直接发送，接收模式"
        /// <summary>
        /// 直接发送模式
        /// 1,使用固定设置IP 和端口
        /// 2,发送完后直接后台返回
        /// </summary>
        /// <param name="buffer"></param>
        private void SendBytes(Byte[] buffer, string IP, int Port)
        {
            try
            {
                // An unparsable IP or a send failure is swallowed, so nothing is sent or logged
                // and the caller gets no signal.
                IPEndPoint SenIP = new IPEndPoint(IPAddress.Parse(IP), Port);
                // Clearing the fragment buffers under the lock keeps pieces from an earlier
                // exchange from joining replies to this one.
                lock (UDPDeviceInfo) UDPDeviceInfo.Clear();
                ThStop = false;
                Client.Send(buffer, buffer.Length, SenIP);

                // The receive thread is started once and reused, and is recreated only after it
                // has ended; as a background thread it does not keep the process alive.
                if (thrRecv == null || !thrRecv.IsAlive)
                {
                    thrRecv = new Thread(Receiver) { IsBackground = true };
                    thrRecv.Start();
                }
                ClsLog.Write_Trace(233,  "UDP:Host=" + IP + ",Port=" + Port.ToString() + ",Bytes=" + ClsConvert.BytesToHexString(buffer), 1);
            }
            catch
            {
                ;
            }
        }
        #endregion

    }
}
