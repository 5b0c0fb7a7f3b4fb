/*
 Stand-in for the hardware this machine lacks (Lift program, F12门禁梯控):
   - door/lift controllers reached over TCP (src/Lift/TCP_Client.cs), one TCP port each on 127.0.0.1,
   - the UDP search/modify/factory-reset service of those controllers (src/Lift/UDP_Server.cs), 127.0.0.1:50002,
   - controllers on the RS485 bus and the serial card issuer (发卡器), both reached by class clscom through a pty.
 It does not use the program's code. Started by stubs/start.sh.

 COMMAND LINE
   mono Devices.exe [-issuer PATH] [-bus PATH] [-udp PORT] CTRL...
     -issuer PATH  device end of the card-issuer pty (the program opens COM1)     default: none
     -bus PATH     device end of the RS485 bus pty (the program opens COM2)        default: none
     -udp PORT     UDP port on 127.0.0.1 for search/modify/reset                   default 50002
     CTRL          PORT:REGION:ID  a TCP controller listening on 127.0.0.1:PORT
                   bus:REGION:ID   a controller on the RS485 bus
                   (REGION 0..65535 and ID 1..4095 decimal; these are also its factory settings for FD)
   Controllers are numbered 1, 2, ... in command-line order (N below).

 STANDARD INPUT (one action per line; end of input does not stop the stand-in)
   card CARD          a card (10 decimal digits at most) is laid on the card issuer
   swipe N CARD       a card is swiped at controller N: it stores one in/out record
   fire N             fire alarm at controller N: it pushes KA (TCP connection or bus)
   intrusion N        intrusion alarm at controller N: it pushes KB
   list               print the controllers and their state
   quit               stop

 FRAMES (TCP, UDP and both serial ports; all fields ASCII; the same layout everywhere)
   PC -> device : 01 | ADDR(7) | CMD(2) | PAYLOAD | 02 | BCC(2) | 0D
   device -> PC : 03 | ADDR(7) | CMD(2) | DATA    | 02 | BCC(2) | 0D
   ADDR   = region as 4 hex digits LOW BYTE FIRST (258 -> "0201") + device ID as 3 hex digits ("005").
   BCC    = XOR of every byte before the 02, as 2 upper-case hex digits. The stand-in does not check
            the BCC it receives (the program does not check it either).
   Hex is upper case. "H2" = a number as 2 hex digits, "R4" = a number as 4 hex digits low byte first
   (like a region), CARD8 = card number as 8 hex digits (1234567890 -> "499602D2").
   A frame is read from 01 to the 0D that follows 02 + 2 BCC characters; bytes before 01 are skipped.
   Status reply (16 bytes): 03 ADDR CMD '0' S 02 BCC 0D, S at byte [11]:
     '1' done, '2' storage full (card list or blacklist holds 1000 cards), '0' nothing to do / no data.

 CONTROLLER COMMANDS (TCP, and RS485 bus with ADDR = "0000" + ID(3 hex))
   On TCP a controller answers every frame on its port. On the bus a controller answers only frames
   whose ADDR[4..6] is its ID; ADDR "0000000" (PA/FC) reaches every controller and gets no reply.
   Replies echo the request ADDR and CMD.
   CMD  request payload                                  reply DATA (bytes from [10])
   DA   clock yyyyMMddHHmmss + weekday H2                 status '1' (sets the controller clock)
   EB   -                                                 '0' + '1' door held open (RA, PA, EA time, GA window) / '0' shut
   TA   -                                                 section H2, clock yyyyMMddHHmmss, weekday H2, delay H2, region R4 (38 bytes)
   TB   section H2, clock 14, weekday H2, delay H2, region R4   status '1' (stores all; the new region is used from then on)
   EA   seconds H2                                        status '1' (door open for that time)
   GA   HHmmHHmm                                          status '1' (door open in that window each day)
   QB   4 x HHmmHHmm + week H2                            status '1'
   QA   -                                                 the 4 x HHmmHHmm + week H2 last set by QB (48 bytes)
   FA   -                                                 status '1' controller disabled: every swipe refused (IOType 4)
   FB   -                                                 status '1' controller enabled
   LA   new ID as 3 hex                                   status '1' (reply still carries the old ADDR)
   RA   -                                                 status '1' door held open
   RB   -                                                 status '1' door shut
   HA   CARD8                                             status '1' card blacklisted ('2' full)
   HB   CARD8                                             status '1' card taken off the blacklist ('0' not on it)
   HC   CARD8, HHmmHHmm, times R4, yyMMdd, type H2, region R4   status '1' card right stored/replaced ('2' full)
   HD   same as HC                                        status '1' card right removed ('0' not there)
   HE   -                                                 status '1' card list cleared
   HG   -                                                 status '1' card list cleared
   IA   -                                                 oldest stored record, removed (44 bytes):
   IB   -                                                   CARD8, time yyyyMMddHHmmss, weekday H2, IOType H2,
                                                            records still stored after it as 4 hex (high digit first);
                                                          the 16-byte status '0' when none is left
   PA   - (ADDR any; "0000000" on the bus)                no reply; emergency: every door held open
   FC   -                                                 no reply; emergency over
   Pushed by a controller (alarm from stdin), ADDR = its own region + ID, no data (14 bytes):
   KA   fire alarm          KB   intrusion alarm

 IN/OUT RECORD (swipe N CARD), IOType as SysInfo[270..277], checked in this order:
   4 controller disabled (FA) or card on its blacklist; 3 card not in its card list (HC) and no issuer
   right for it (below); 2 past the valid date; 3 outside the HHmm-HHmm window; 5 times used up (times 0 =
   unlimited); else 1 allowed (one time used). The record time is the controller clock.
   An issuer right: the card was registered at the issuer with RegDoorCard and the controller's ID bit
   is '1', or with RegLifterCard and one of the lift numbers is the controller's ID or 255.

 UDP (127.0.0.1:PORT, reply to the sender)
   search  01 "0000" "FFF" "FF" 02 BCC 0D  -> one 54-byte frame per TCP controller:
           03 | region R4 | ID 3 hex | "FF" | MAC "005846"+region R4+ID H2 | IP 8 | mask 8 | gateway 8 | port 4 hex | 02 BCC 0D
           (IP/mask/gateway as 2 hex per number in dotted order, "7F000001")
   FE      ADDR = old region+ID; payload "005846" + new region R4 + new ID H2, IP 8, mask 8, gateway 8, port 4 hex
           -> the controller with that ADDR takes them (a new port: it listens there). No reply.
   FD      ADDR = region+ID -> that controller goes back to its command-line settings, state cleared. No reply.
   PA / FC ADDR "0000000" -> every TCP controller, as above. No reply.

 CARD ISSUER (serial, ADDR "0000000"). Every command below is answered with the single byte AA.
   CMD  method (clscom)           payload
   XA   StartReader               -
   XB   SysCheck                  LiftUpType H2, Section H2, NumOfCard R4, RegionCode R4, Delay H2, Step H2,
                                  dt (yyMMddHHmmss + weekday 2 digits, 14 chars as given)
   XC   RegDoorCard               Section H2, devBits (280 chars '0'/'1', char i = device ID i+1),
                                  begin HHmm, end HHmm, times R4, valid yyMMddHHmm, cardCmd H2, region R4
   XD   RegLifterCard             Section H2, floorBits (576 chars '0'/'1'), begin HHmm, end HHmm, times R4,
                                  valid yyMMddHHmm, cardCmd H2, region R4, counts H2, liftNos 9 x H2
   XE   StopReg                   -
   XF   SetDoorBlacklist          Section H2, devType H2 (31 set / 38 clear), region R4, n H2, n x CARD8
   XG   SetLifterBlacklist        same as XF
   Each card laid on the issuer is reported (26 bytes):
   CN   03 "0000000" "CN" '0' INDEX CARD(10 decimal digits) 02 BCC 0D     INDEX at byte [11] = CARD_NOTICE:
        0 idle (after start, XA, XE, or once a one-card job is done)
        1 after XB: the system card written (then idle)
        2 after XC: door card written (stays in this mode until XE or another command)
        4 after XD: lift card written (stays, as XC)
        6 in XC/XD mode: the card already holds exactly this registration (nothing written)
        3 / 5 after XF / XG: the blacklist card written (then idle)
   Alarms (CARD_NOTICE 7) come from the bus controllers as KA/KB frames on the bus port (ADDR = region+ID).
*/
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LiftStubs
{
    class Right { public string Begin = "0000", End = "2359"; public int Times, Used; public DateTime Valid = DateTime.MaxValue; }
    class Issued { public string Job, Bits; public Right R; public int[] Lifts; }
    class Rec { public uint Card; public DateTime T; public int IO; }

    static class F
    {
        public static readonly object Sync = new object();
        public static int Hex(string s) { return Convert.ToInt32(s, 16); }
        public static string H2(int v) { return v.ToString("X2"); }
        public static string R4(int v) { return (v & 0xFF).ToString("X2") + ((v >> 8) & 0xFF).ToString("X2"); }
        public static int R4dec(string s) { return Hex(s.Substring(2, 2) + s.Substring(0, 2)); }
        public static bool InWindow(string w, DateTime t)
        {
            if (w == null || w.Length < 8) return false;
            int now = t.Hour * 100 + t.Minute;
            return int.Parse(w.Substring(0, 4)) <= now && now <= int.Parse(w.Substring(4, 4));
        }
        public static DateTime Valid(string s)   // 20yyMMdd or 20yyMMddHHmm; a bad time ("2459") counts as the whole day
        {
            DateTime d; s = "20" + s;
            if (s.Length >= 12 && DateTime.TryParseExact(s.Substring(0, 12), "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParseExact(s.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d.AddDays(1).AddSeconds(-1);
            return DateTime.MaxValue;
        }
        public static byte[] Frame(string body)   // 03 body 02 BCC 0D
        {
            var b = new List<byte> { 3 };
            b.AddRange(Encoding.ASCII.GetBytes(body));
            int x = 0; foreach (byte c in b) x ^= c;
            b.Add(2); b.AddRange(Encoding.ASCII.GetBytes(H2(x))); b.Add(0x0D);
            return b.ToArray();
        }
        public static List<string> Frames(List<byte> buf)   // complete frames "01 ADDR CMD PAYLOAD" (without 02 BCC 0D)
        {
            var r = new List<string>();
            while (true)
            {
                int s = buf.IndexOf(1);
                if (s < 0) { buf.Clear(); return r; }
                buf.RemoveRange(0, s);
                int x = buf.IndexOf(2);
                if (x < 0 || buf.Count < x + 4) return r;
                string f = Encoding.ASCII.GetString(buf.ToArray(), 0, x);
                buf.RemoveRange(0, x + 4);
                if (f.Length >= 10) r.Add(f);
            }
        }
        public static void Log(string where, byte[] b, int n = -1)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < (n < 0 ? b.Length : n); i++) sb.Append(b[i] >= 0x20 && b[i] < 0x7F ? ((char)b[i]).ToString() : "<" + b[i].ToString("X2") + ">");
            Console.WriteLine(where + " " + sb);
        }
    }

    class Ctrl
    {
        public const int Max = 1000;
        public int N, Region, ID, Port; public bool Bus;
        public string Ip = "127.0.0.1", Mask = "255.255.255.0", Gate = "127.0.0.1";
        readonly int fRegion, fID, fPort;
        TimeSpan clock; int section, delay, week; string spans, window;
        bool disabled, held, emg; DateTime openUntil;
        public Dictionary<uint, Right> Cards = new Dictionary<uint, Right>();
        public HashSet<uint> Black = new HashSet<uint>();
        public List<Rec> Recs = new List<Rec>();
        TcpListener lis; NetworkStream conn;

        public Ctrl(int n, string port, int region, int id)
        {
            N = n; Bus = port == "bus"; fPort = Port = Bus ? 0 : int.Parse(port); fRegion = Region = region; fID = ID = id;
            Reset();
        }
        public string Addr { get { return F.R4(Region) + ID.ToString("X3"); } }
        DateTime Now { get { return DateTime.Now + clock; } }
        bool Open { get { return held || emg || DateTime.Now < openUntil || F.InWindow(window, Now); } }

        public void Reset()   // factory settings (command line), state cleared
        {
            Region = fRegion; ID = fID; Ip = "127.0.0.1"; Mask = "255.255.255.0"; Gate = "127.0.0.1";
            clock = TimeSpan.Zero; section = delay = week = 0; spans = new string('0', 32); window = "";
            disabled = held = emg = false; openUntil = DateTime.MinValue;
            Cards.Clear(); Black.Clear(); Recs.Clear();
            if (!Bus && Port != fPort) { Port = fPort; Listen(); }
        }

        public byte[] Handle(string f)
        {
            string a = f.Substring(1, 7), c = f.Substring(8, 2), p = f.Substring(10);
            uint card = 0;
            if (c[0] == 'H' && p.Length >= 8) card = Convert.ToUInt32(p.Substring(0, 8), 16);
            switch (c)
            {
                case "DA": clock = T14(p) - DateTime.Now; return St(a, c, '1');
                case "EB": return F.Frame(a + c + "0" + (Open ? "1" : "0"));
                case "TA": return F.Frame(a + c + F.H2(section) + Now.ToString("yyyyMMddHHmmss") + F.H2((int)Now.DayOfWeek) + F.H2(delay) + F.R4(Region));
                case "TB":
                    section = F.Hex(p.Substring(0, 2)); clock = T14(p.Substring(2)) - DateTime.Now;
                    delay = F.Hex(p.Substring(18, 2)); Region = F.R4dec(p.Substring(20, 4)); return St(a, c, '1');
                case "EA": openUntil = DateTime.Now.AddSeconds(F.Hex(p)); return St(a, c, '1');
                case "GA": window = p.Substring(0, 8); return St(a, c, '1');
                case "QB": spans = p.Substring(0, 32); week = F.Hex(p.Substring(32, 2)); return St(a, c, '1');
                case "QA": return F.Frame(a + c + spans + F.H2(week));
                case "FA": disabled = true; return St(a, c, '1');
                case "FB": disabled = false; return St(a, c, '1');
                case "LA": ID = F.Hex(p.Substring(0, 3)); return St(a, c, '1');
                case "RA": held = true; return St(a, c, '1');
                case "RB": held = false; return St(a, c, '1');
                case "HA": if (!Black.Contains(card) && Black.Count >= Max) return St(a, c, '2'); Black.Add(card); return St(a, c, '1');
                case "HB": return St(a, c, Black.Remove(card) ? '1' : '0');
                case "HC":
                    if (!Cards.ContainsKey(card) && Cards.Count >= Max) return St(a, c, '2');
                    Cards[card] = new Right { Begin = p.Substring(8, 4), End = p.Substring(12, 4), Times = F.R4dec(p.Substring(16, 4)), Valid = F.Valid(p.Substring(20, 6)) };
                    return St(a, c, '1');
                case "HD": return St(a, c, Cards.Remove(card) ? '1' : '0');
                case "HE": case "HG": Cards.Clear(); return St(a, c, '1');
                case "IA": case "IB":
                    if (Recs.Count == 0) return St(a, c, '0');
                    Rec r = Recs[0]; Recs.RemoveAt(0);
                    return F.Frame(a + c + r.Card.ToString("X8") + r.T.ToString("yyyyMMddHHmmss") + F.H2((int)r.T.DayOfWeek) + F.H2(r.IO) + Recs.Count.ToString("X4"));
                case "PA": emg = true; return null;
                case "FC": emg = false; return null;
            }
            return null;
        }
        static DateTime T14(string s) { return DateTime.ParseExact(s.Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture); }
        static byte[] St(string a, string c, char s) { return F.Frame(a + c + "0" + s); }

        public int Swipe(uint card)
        {
            Right r = null; int io;
            DateTime now = Now;
            if (!Cards.TryGetValue(card, out r)) r = Issuer.RightAt(card, ID);
            if (disabled || Black.Contains(card)) io = 4;
            else if (r == null) io = 3;
            else if (now > r.Valid) io = 2;
            else if (!F.InWindow(r.Begin + r.End, now)) io = 3;
            else if (r.Times > 0 && r.Used >= r.Times) io = 5;
            else { io = 1; r.Used++; }
            Recs.Add(new Rec { Card = card, T = now, IO = io });
            return io;
        }

        public void Push(string cmd)
        {
            byte[] b = F.Frame(Addr + cmd);
            if (Bus) Program.BusWrite(b);
            else if (conn == null) { Console.WriteLine("controller " + N + ": no TCP connection, alarm not sent"); return; }
            else try { conn.Write(b, 0, b.Length); F.Log("TCP " + Port + " ->", b); } catch (Exception e) { Console.WriteLine(e.Message); }
        }

        public void Listen()
        {
            if (lis != null) lis.Stop();
            var l = lis = new TcpListener(IPAddress.Loopback, Port);
            l.Start();
            new Thread(() =>
            {
                try { while (true) { var cl = l.AcceptTcpClient(); new Thread(() => Serve(cl)) { IsBackground = true }.Start(); } }
                catch { }
            }) { IsBackground = true }.Start();
        }

        void Serve(TcpClient cl)
        {
            var s = conn = cl.GetStream(); var buf = new List<byte>(); var b = new byte[1024]; int n; int port = Port;
            try
            {
                while ((n = s.Read(b, 0, b.Length)) > 0)
                {
                    F.Log("TCP " + port + " <-", b, n);
                    buf.AddRange(b.Take(n));
                    foreach (string f in F.Frames(buf))
                    {
                        lock (F.Sync)
                        {
                            byte[] r = Handle(f);
                            if (r != null) { s.Write(r, 0, r.Length); F.Log("TCP " + port + " ->", r); }
                        }
                    }
                }
            }
            catch (Exception e) { Console.WriteLine("TCP " + port + ": " + e.Message); }
            cl.Close();
        }

        public override string ToString()
        {
            return N + ": " + (Bus ? "bus" : "tcp 127.0.0.1:" + Port) + " region " + Region + " ID " + ID + (Open ? " open" : " shut") + (disabled ? " disabled" : "") +
                ", clock " + Now.ToString("yyyy-MM-dd HH:mm:ss") + ", section " + section + ", delay " + delay + ", cards " + Cards.Count + ", blacklist " + Black.Count + ", records " + Recs.Count;
        }
    }

    static class Issuer
    {
        static string mode = "", job = "";
        static readonly Dictionary<uint, Issued> door = new Dictionary<uint, Issued>(), lift = new Dictionary<uint, Issued>();
        public static FileStream Out;

        public static byte[] Handle(string f)
        {
            string c = f.Substring(8, 2);
            if (c[0] != 'X' || c[1] < 'A' || c[1] > 'G') return null;
            mode = c == "XA" || c == "XE" ? "" : c; job = f.Substring(10);
            return new byte[] { 0xAA };
        }

        public static int Card(uint card)
        {
            int idx = 0;
            switch (mode)
            {
                case "XB": idx = 1; mode = ""; break;
                case "XF": idx = 3; mode = ""; break;
                case "XG": idx = 5; mode = ""; break;
                case "XC": case "XD":
                    var d = mode == "XC" ? door : lift;
                    Issued old;
                    if (d.TryGetValue(card, out old) && old.Job == job) { idx = 6; break; }
                    int bl = mode == "XC" ? 280 : 576, o = 2 + bl;
                    var it = new Issued { Job = job, Bits = job.Substring(2, bl) };
                    if (F.Hex(job.Substring(o + 22, 2)) != 16)   // 16 = card returned: no right left
                        it.R = new Right { Begin = job.Substring(o, 4), End = job.Substring(o + 4, 4), Times = F.R4dec(job.Substring(o + 8, 4)), Valid = F.Valid(job.Substring(o + 12, 10)) };
                    if (mode == "XD") it.Lifts = Enumerable.Range(0, 9).Select(i => F.Hex(job.Substring(o + 30 + 2 * i, 2))).ToArray();
                    d[card] = it; idx = mode == "XC" ? 2 : 4;
                    break;
            }
            byte[] b = F.Frame("0000000CN0" + idx + card.ToString("D10"));
            if (Out != null) { Out.Write(b, 0, b.Length); Out.Flush(); F.Log("issuer ->", b); }
            else Console.WriteLine("no issuer port");
            return idx;
        }

        public static Right RightAt(uint card, int id)
        {
            Issued it;
            if (door.TryGetValue(card, out it) && it.R != null && id >= 1 && id <= it.Bits.Length && it.Bits[id - 1] == '1') return it.R;
            if (lift.TryGetValue(card, out it) && it.R != null && it.Lifts.Any(x => x == id || x == 255)) return it.R;
            return null;
        }
    }

    static class Program
    {
        static readonly List<Ctrl> Ctrls = new List<Ctrl>();
        static FileStream busOut;

        public static void BusWrite(byte[] b)
        {
            if (busOut == null) { Console.WriteLine("no bus port"); return; }
            busOut.Write(b, 0, b.Length); busOut.Flush(); F.Log("bus ->", b);
        }

        static void Serial(string path, string name, Func<string, byte[]> handle, Action<FileStream> setOut)
        {
            var rd = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            var wr = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            setOut(wr);
            new Thread(() =>
            {
                var buf = new List<byte>(); var b = new byte[1024]; int n;
                while ((n = rd.Read(b, 0, b.Length)) > 0)
                {
                    F.Log(name + " <-", b, n);
                    buf.AddRange(b.Take(n));
                    foreach (string f in F.Frames(buf))
                    {
                        lock (F.Sync)
                        {
                            byte[] r = handle(f);
                            if (r != null) { wr.Write(r, 0, r.Length); wr.Flush(); F.Log(name + " ->", r); }
                        }
                    }
                }
            }) { IsBackground = true }.Start();
        }

        static byte[] OnBus(string f)
        {
            string a = f.Substring(1, 7);
            if (a == "0000000") { foreach (var c in Ctrls.Where(x => x.Bus)) c.Handle(f); return null; }
            var t = Ctrls.FirstOrDefault(x => x.Bus && x.ID == F.Hex(a.Substring(4, 3)));
            return t == null ? null : t.Handle(f);
        }

        static void Udp(int port)
        {
            var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(() =>
            {
                while (true)
                {
                    var ep = new IPEndPoint(IPAddress.Any, 0);
                    byte[] d;
                    try { d = u.Receive(ref ep); } catch { continue; }
                    F.Log("UDP <-", d);
                    foreach (string f in F.Frames(new List<byte>(d)))
                        lock (F.Sync) try { OnUdp(u, ep, f); } catch (Exception e) { Console.WriteLine("UDP: " + e.Message); }
                }
            }) { IsBackground = true }.Start();
        }

        static string IpHex(string ip) { return string.Concat(ip.Split('.').Select(x => int.Parse(x).ToString("X2"))); }
        static string IpDec(string h) { return string.Join(".", Enumerable.Range(0, 4).Select(i => F.Hex(h.Substring(2 * i, 2)).ToString())); }

        static void OnUdp(UdpClient u, IPEndPoint ep, string f)
        {
            string a = f.Substring(1, 7), c = f.Substring(8, 2), p = f.Substring(10);
            var tcp = Ctrls.Where(x => !x.Bus).ToList();
            if (c == "FF")
                foreach (var t in tcp)
                {
                    byte[] r = F.Frame(t.Addr + "FF" + "005846" + F.R4(t.Region) + F.H2(t.ID & 0xFF) + IpHex(t.Ip) + IpHex(t.Mask) + IpHex(t.Gate) + t.Port.ToString("X4"));
                    u.Send(r, r.Length, ep); F.Log("UDP ->", r);
                }
            else if (c == "PA" || c == "FC") foreach (var t in tcp) t.Handle(f);
            else foreach (var t in tcp.Where(x => x.Addr == a).Take(1))
                {
                    if (c == "FD") t.Reset();
                    if (c != "FE") continue;
                    t.Region = F.R4dec(p.Substring(6, 4)); t.ID = F.Hex(p.Substring(10, 2));
                    t.Ip = IpDec(p.Substring(12, 8)); t.Mask = IpDec(p.Substring(20, 8)); t.Gate = IpDec(p.Substring(28, 8));
                    int np = F.Hex(p.Substring(36, 4));
                    if (np != t.Port) { t.Port = np; t.Listen(); }
                }
        }

        static int Main(string[] args)
        {
            string issuer = null, bus = null; int udp = 50002;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-issuer") issuer = args[++i];
                else if (args[i] == "-bus") bus = args[++i];
                else if (args[i] == "-udp") udp = int.Parse(args[++i]);
                else { var s = args[i].Split(':'); Ctrls.Add(new Ctrl(Ctrls.Count + 1, s[0], int.Parse(s[1]), int.Parse(s[2]))); }
            }
            foreach (var c in Ctrls.Where(x => !x.Bus)) c.Listen();
            Udp(udp);
            if (issuer != null) Serial(issuer, "issuer", Issuer.Handle, w => Issuer.Out = w);
            if (bus != null) Serial(bus, "bus", OnBus, w => busOut = w);
            foreach (var c in Ctrls) Console.WriteLine(c);
            Console.WriteLine("UDP 127.0.0.1:" + udp + (issuer != null ? ", issuer " + issuer : "") + (bus != null ? ", bus " + bus : "") + "; ready");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                try
                {
                    lock (F.Sync)
                    {
                        Ctrl c = w.Length > 1 && w[0] != "card" ? Ctrls[int.Parse(w[1]) - 1] : null;
                        switch (w[0])
                        {
                            case "card": Console.WriteLine("issuer: CARD_NOTICE " + Issuer.Card(uint.Parse(w[1]))); break;
                            case "swipe": Console.WriteLine("controller " + c.N + ": IOType " + c.Swipe(uint.Parse(w[2]))); break;
                            case "fire": c.Push("KA"); break;
                            case "intrusion": c.Push("KB"); break;
                            case "list": foreach (var x in Ctrls) Console.WriteLine(x); break;
                            case "quit": return 0;
                            default: Console.WriteLine("? card CARD | swipe N CARD | fire N | intrusion N | list | quit"); break;
                        }
                    }
                }
                catch (Exception e) { Console.WriteLine("? " + e.Message); }
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
