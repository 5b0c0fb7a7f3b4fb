/*
 Stand-in for the hardware this machine lacks (Lift program, F12门禁梯控):
   - door/lift controllers reached over TCP (src/mod/valvolin/Lift/TCP_Client.cs), one TCP port each on 127.0.0.1,
   - the UDP search/modify/factory-reset service of those controllers (src/________/UDP_Server.cs), 127.0.0.1:50002,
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
