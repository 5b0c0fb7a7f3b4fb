/*
 * Accepts device connections on one address and port, keeps at most one socket per remote IP and
 * gives each a background receive thread. A new connection from an IP already in dictClient closes
 * the older socket and takes its place. Every receiver writes its latest chunk into the shared
 * _RevLstBytes and RMessage, so these hold whatever any client sent most recently. SendBytes and
 * SendMessage look up the socket by IP under the dictClient lock and drop entries whose socket is
 * gone; CreatServer must run before Stop, which calls MyServer.Stop.
 */
using System;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections.Generic;
namespace Lift
{
	public class TCP_Server
	{
		/// <summary>
		/// 通知
		/// </summary>
		/// <param name="Message"></param>
		public delegate void NotifyEventHandler(string Message); 
		public event NotifyEventHandler Notify;

        protected bool m_bListening = false;
        protected ThreadStart Serve_Start;
        private Thread listenThread;

        protected string _RMessage = "";
        protected string _TestResult = "";
        /// <summary>
        /// Shared copy of the last chunk received from any client, 256 bytes long; it is also the
        /// lock object and sets the size of each receiver's own buffer. Bytes beyond the latest
        /// chunk's length keep data from earlier reads.
        /// </summary>
        byte[] _RevLstBytes = new Byte[256];
        protected TcpListener MyServer;
        protected IPAddress MyIP;
        protected int m_Port = 5000;
        private bool Simulation = false;
        /// <summary>
        /// Latest socket and receive thread per remote IP string; both are changed only under the
        /// dictClient lock.
        /// </summary>
        Dictionary<string, TcpClient> dictClient = new Dictionary<string, TcpClient>();
        Dictionary<string, Thread> dictThread = new Dictionary<string, Thread>();

        public string RMessage
        {
            get
            {
                return _RMessage;
            }
            set
            {
                _RMessage = value;
            }
        }
        public string TestResult
        {
            get
            {
                return _TestResult;
            }
            set
            {
                _TestResult = value;
            }
        }
        public byte[] RevLstBytes
        {
            get
            {
                return _RevLstBytes;
            }
        }

        public bool Simulated
        {
            set
            {
                Simulation = value;
            }
        }

        /// <summary>
        /// Binds and starts listening on the calling thread, so errors such as a port in use show
        /// as a message box here; only on success is the accept loop started on its own thread.
        /// </summary>
        public void CreatServer(string IP, uint Port)
        {
            try
            {
                MyIP = IPAddress.Parse(IP);
                m_Port = (int)Port;
                MyServer = new TcpListener(MyIP, m_Port);
                MyServer.Start();       //端口被占用等错误在这里提示
                m_bListening = true;
                Serve_Start = new ThreadStart(startListen);
                listenThread = new Thread(Serve_Start);
                listenThread.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,ex.Source,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                return;
            }
        }
        /// <summary>
        /// Accept loop: AcceptTcpClient blocks until a device connects; failures are ignored and
        /// the loop continues while m_bListening is true.
        /// </summary>
        private void startListen()
        {
            try
            {
                while (m_bListening)
                {
                    TcpClient acceptedSocket;
                    try
                    {
                        acceptedSocket = MyServer.AcceptTcpClient();
                        acceptedSocket.NoDelay = true;
                        string sIP = ((IPEndPoint)acceptedSocket.Client.RemoteEndPoint).Address.ToString();
                        lock (dictClient)
                        {
                            if (dictClient.ContainsKey(sIP)) dictClient[sIP].Close();     //同一IP重新连接: 关闭旧的连接, 改用新的
                            dictClient[sIP] = acceptedSocket;
                            // The receiver gets the socket itself rather than the IP so it can
                            // later tell whether its entry has been replaced.
                            Thread ClientReceiver = new Thread(new ParameterizedThreadStart(Receiver));
                            ClientReceiver.IsBackground = true;
                            ClientReceiver.Start(acceptedSocket);
                            dictThread[sIP] = ClientReceiver;
                        }
                    }
                    catch
                    {
                    }
                    Thread.Sleep(2);
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }
        /// <summary>
        /// Clearing m_bListening before MyServer.Stop lets the blocked AcceptTcpClient fail and the
        /// loop end; closing each client ends its receiver's loop.
        /// </summary>
        public void Stop()
        {
            m_bListening = false;
            MyServer.Stop();
            lock (dictClient)
            {
                foreach (TcpClient Client in dictClient.Values) Client.Close();
            }
        }
        /// <summary>
        /// Per-client loop with its own buffer so clients reading at the same time do not overwrite
        /// each other mid-read; only the copy into _RevLstBytes and the RMessage update are locked.
        /// </summary>
        private void Receiver(object objClient)
        {
            TcpClient ThisClient = objClient as TcpClient;
            string sIP = ((IPEndPoint)ThisClient.Client.RemoteEndPoint).Address.ToString();
            byte[] RevBytes = new Byte[_RevLstBytes.Length];       //每个客户端自己的接收缓冲
            while(ThisClient.Connected)
            {
                try
                {
                    NetworkStream stream = ThisClient.GetStream();
                    int length = stream.Read(RevBytes, 0, RevBytes.Length);
                    if (length == 0) break;     //客户端已断开
                    stream.Flush();
                    lock (_RevLstBytes)
                    {
                        Array.Copy(RevBytes, _RevLstBytes, length);
                        // RMessage holds only this chunk with CR and LF removed; a reply split
                        // across reads is not joined.
                        this._RMessage = System.Text.Encoding.ASCII.GetString(_RevLstBytes, 0, length);
                        _RMessage = _RMessage.Replace("\r", "");
                        _RMessage = _RMessage.Replace("\n", "");
                    }
                    ClsLog.Write_Trace(234, "Client=" + sIP + ",Port=" +
                        this.m_Port.ToString() + ",Bytes=" + ClsConvert.BytesToHexString(RevBytes, 0, length), 1);
                }
                catch
                {
                    break;
                }
            }
            // Removes the entry only if it still points at this socket, so the receiver of a
            // replaced connection does not drop its successor.
            lock (dictClient)
            {
                if (dictClient.ContainsKey(sIP) && dictClient[sIP] == ThisClient)
                {
                    dictClient.Remove(sIP);
                    dictThread.Remove(sIP);
                }
            }
            ThisClient.Close();
        }
        /// <summary>
        /// Writes under the dictClient lock, so sends, accepts and cleanups never interleave; a
        /// missing or disconnected entry is removed and false returned. _RMessage is cleared before
        /// the write so that a later non-empty value comes from data received after this send.
        /// </summary>
        public bool SendBytes(byte[] sendBytes, string sIPAdress)
        {
            lock (dictClient)
            {
                if (!dictClient.ContainsKey(sIPAdress) || dictClient[sIPAdress] == null)
                {
                    dictClient.Remove(sIPAdress);
                    dictThread.Remove(sIPAdress);
                    return false;
                }
                try
                {
                    if (!dictClient[sIPAdress].Connected)
                    {
                        dictClient[sIPAdress].Close();
                        dictClient.Remove(sIPAdress);
                        dictThread.Remove(sIPAdress);
                        return false;
                    }
                    this._RMessage = "";
                    NetworkStream stream = dictClient[sIPAdress].GetStream();
                    stream.Write(sendBytes, 0, sendBytes.Length);
                    stream.Flush();
                    ClsLog.Write_Trace(233, "Client=" + sIPAdress + ",Port=" +
                        this.m_Port.ToString() + ",Bytes=" + ClsConvert.BytesToHexString(sendBytes), 1);
                }
                catch
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Same lookup and cleanup as SendBytes, but sends ASCII text and leaves _RMessage as it
        /// is.
        /// </summary>
        public bool SendMessage(string sMessage, string sIPAdress)
        {
            lock (dictClient)
            {
                if (!dictClient.ContainsKey(sIPAdress) || dictClient[sIPAdress] == null)
                {
                    dictClient.Remove(sIPAdress);
                    dictThread.Remove(sIPAdress);
                    return false;
                }
                if (!dictClient[sIPAdress].Connected)
                {
                    dictClient[sIPAdress].Close();
                    dictClient.Remove(sIPAdress);
                    dictThread.Remove(sIPAdress);
                    return false;
                }
                try
                {
                    NetworkStream stream = dictClient[sIPAdress].GetStream();
                    byte[] bytes = Encoding.ASCII.GetBytes(sMessage);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();
                    ClsLog.Write_Trace(233, "Client=" + sIPAdress + ",Port=" +
                        this.m_Port.ToString() + ",Bytes=" + ClsConvert.BytesToHexString(bytes), 1);
                }
                catch
                {
                    return false;
                }
                return true;
            }
        }
	}
}
