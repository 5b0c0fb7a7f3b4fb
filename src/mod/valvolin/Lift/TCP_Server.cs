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
        byte[] _RevLstBytes = new Byte[256];
        protected TcpListener MyServer;
        protected IPAddress MyIP;
        protected int m_Port = 5000;
        private bool Simulation = false;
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

        public void CreatServer(string IP, uint Port)
        {
            try
            {
                MyIP = IPAddress.Parse(IP);
                m_Port = (int)Port;
                MyServer = new TcpListener(MyIP, m_Port);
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
        private void startListen()
        {
            try
            {
                MyServer.Start();
                while (m_bListening)
                {
                    TcpClient acceptedSocket;
                    try
                    {
                        acceptedSocket = MyServer.AcceptTcpClient();
                        acceptedSocket.NoDelay = true;
                        string sIP = ((IPEndPoint)acceptedSocket.Client.RemoteEndPoint).Address.ToString();
                        dictClient.Add(sIP, acceptedSocket);
                        Thread ClientReceiver = new Thread(new ParameterizedThreadStart(Receiver));
                        ClientReceiver.IsBackground = true;
                        ClientReceiver.Start(acceptedSocket);
                        dictThread.Add(sIP, ClientReceiver);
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
        public void Stop()
        {
            m_bListening = false;
            MyServer.Stop();
        }
        private void Receiver(object objClient)
        {
            TcpClient ThisClient = objClient as TcpClient;
            while(ThisClient.Connected)
            {
                try
                {
                    NetworkStream stream = ThisClient.GetStream();
                    int length = stream.Read(_RevLstBytes, 0, _RevLstBytes.Length);
                    stream.Flush();
                    this._RMessage = System.Text.Encoding.ASCII.GetString(_RevLstBytes, 0, length);
                    _RMessage = _RMessage.Replace("\r", "");
                    _RMessage = _RMessage.Replace("\n", "");
                    string sIP = ((IPEndPoint)ThisClient.Client.RemoteEndPoint).Address.ToString();
                    ClsLog.Write_Trace(234, "Client=" + sIP + ",Port=" +
                        this.m_Port.ToString() + ",Bytes=" + ClsConvert.BytesToHexString(_RevLstBytes, 0, length), 1);
                }
                catch
                {
                    dictClient.Remove(((IPEndPoint)ThisClient.Client.RemoteEndPoint).Address.ToString());
                    dictThread.Remove(((IPEndPoint)ThisClient.Client.RemoteEndPoint).Address.ToString());
                    return;
                }
            }
        }
        public bool SendBytes(byte[] sendBytes, string sIPAdress)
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
        public bool SendMessage(string sMessage, string sIPAdress)
        {
            if (!dictClient.ContainsKey(sIPAdress) || dictClient[sIPAdress] == null)
            {
                dictClient.Remove(sIPAdress);
                dictThread.Remove(sIPAdress);
                return false;
            }
            if (!dictClient[sIPAdress].Connected)
            {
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
