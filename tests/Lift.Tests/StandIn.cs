/*
 * Runs the stub device script under bash, keeps its standard input open for commands and collects
 * each standard-output line in a buffer filled by an asynchronous handler. Wait searches that
 * buffer and consumes it up to the matching line. The constructor blocks until the script prints
 * "; ready", for up to 180 s. Com lazily opens one shared port object. Dispose asks the script to
 * quit and sends TERM if it does not exit within 10 s.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Lift.Tests
{
    /// <summary>
    /// 启动 stubs/start.sh 的设备替身 (127.0.0.1 上的 TCP 控制器 1:50100、2:50101, UDP 50102 (不占用程序的默认端口),
    /// 总线控制器 3, 发卡器; 串口链接 COM1/COM2 建在测试的工作目录), 测试结束时退出
    /// </summary>
    public class StandIn : IDisposable
    {
        private readonly Process P;
        private readonly List<string> Lines = new List<string>();

        public StandIn()
        {
            string Root = Environment.CurrentDirectory;
            while (!File.Exists(Path.Combine(Root, "stubs", "start.sh"))) Root = Path.GetDirectoryName(Root);
            ProcessStartInfo Psi = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "start.sh") + "\" \""
                + Environment.CurrentDirectory + "\" -udp 50102 50100:1:1 50101:1:2 bus:1:3");
            // Redirecting input and output requires UseShellExecute to be false.
            Psi.UseShellExecute = false;
            Psi.RedirectStandardInput = true;
            Psi.RedirectStandardOutput = true;
            P = Process.Start(Psi);
            // The handler runs on another thread, hence the lock. A null Data marks end of output
            // and is stored as an empty line.
            P.OutputDataReceived += (s, e) => { lock (Lines) Lines.Add(e.Data ?? ""); };
            P.BeginOutputReadLine();
            Wait("; ready", 180000);
        }

        private clscom com;

        /// <summary>替身串口 COM1/COM2 上的 clscom, 每个替身只开一次: 两个 clscom 会争读同一个 COM1</summary>
        public clscom Com
        {
            get { return com ?? (com = new clscom("COM1", 9600, 0, "COM2")); }
        }

        /// <summary>一行标准输入: card CARD / swipe N CARD / fire N ...</summary>
        public void Send(string Line)
        {
            P.StandardInput.WriteLine(Line);
            P.StandardInput.Flush();
        }

        /// <summary>list: 控制器 1、2 (TCP) 和 3 (总线) 的状态行</summary>
        public string[] List()
        {
            Send("list");
            // Each Wait drops every line before its match. If the lines arrived out of order, an
            // earlier line would be discarded and a later Wait would time out.
            return new[] { Wait("1: tcp"), Wait("2: tcp"), Wait("3: bus") };
        }

        /// <summary>等到输出中出现 Text, 返回该行</summary>
        public string Wait(string Text, int TimeOut = 5000)
        {
            DateTime St = DateTime.Now;
            // The loop also ends early if the script has exited, and then falls through to the
            // timeout exception.
            while ((DateTime.Now - St).TotalMilliseconds < TimeOut && !P.HasExited)
            {
                lock (Lines)
                {
                    int i = Lines.FindIndex(l => l.Contains(Text));
                    if (i >= 0)
                    {
                        string l = Lines[i];
                        // For example, with buffer ["a", "x ready", "b"], Wait("ready") returns "x
                        // ready" and leaves ["b"].
                        Lines.RemoveRange(0, i + 1);
                        return l;
                    }
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("stand-in: no \"" + Text + "\"");
        }

        public void Dispose()
        {
            // Send throws if the script is already gone; that is ignored so cleanup continues.
            try { Send("quit"); } catch { }
            if (!P.WaitForExit(10000))
                Process.Start("kill", "-TERM " + P.Id).WaitForExit();
            P.WaitForExit(5000);
        }
    }
}
