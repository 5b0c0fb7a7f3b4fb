/*
 * Declares the shared data shapes of the Lift namespace: InOutRecord holds one card in/out event,
 * RetStruct carries device reply fields with such a record embedded, and the enums name
 * communication types, TCP results, card notices, link commands, pool states and connection kinds
 * and levels. No behavior lives here; other code fills and reads these values.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;

namespace Lift
{
    public struct InOutRecord
    {
        public string CardID;
        public DateTime InOutTime;
        public byte WeekDay;
        public byte IOType;
    };

    public struct RetStruct
    {
        public int RESULT;
        public DateTime SENDST;
        public string SendCMD;
        public int TIMEOUT;
        public bool DevXFAlarm;
        public bool DevRQFAlarm;
        public byte DevStatus;
        public byte DevOnOff;
        public int DevSection;
        public byte DevWeekEnd;
        public string DevDate;
        public int DevOpenDelay;
        public int DevRegionCode;
        /// <summary>
        /// Embedded by value, so assigning one RetStruct to another copies the record's fields.
        /// </summary>
        public InOutRecord DevIORecord;
        /// <summary>
        /// Array fields are references: null in default(RetStruct), and struct copies share one
        /// array instance.
        /// </summary>
        public DateTime[] DevEanbleTimeSpanST;
        public DateTime[] DevEanbleTimeSpanET;
        public int RemainRecords;
    }

    public enum COMM_TYPE : byte
    {
        RS485 = 0,
        TCPIP = 1,
    }
    /// <summary>
    /// Success is 0, so an unset TCP_RESULT reads as Success rather than Process.
    /// </summary>
    internal enum TCP_RESULT : byte
    {
        Process = 1,
        Success = 0,
        Failed = 2,
        BufFull = 3,
        OT = 4,
        Finished = 5,
    }
    internal enum CARD_NOTICE : byte
    {
        Find = 0,                  //发现新卡，执行下一次读记录
        SysCheck = 1,          //功能不支持
        RegDoor = 2,            //头层已登记卡
        BlackDoor = 3,         //头层卡被挂失
        RegLift = 4,             //楼层新卡
        BlackLift = 5,         //楼层卡被挂失
        SameCard = 6          //同一张卡进出
        , Alarm = 7         //报警【系统登记卡初值】
    }

    public enum LINK_CMDTYPE : byte
    {
        CHECKLINK = 0,          //判断连接状态
        CHECKOPEN = 1,         //检查楼层卡
        READRECORDS = 2,     //读所有记录
        WRITEDEVICE = 3,       //写设备
    }

    public enum PoolState
    {
        UnInitialize = 0,
        Initialize = 1,
        Run = 2,
        Stop = 3,
    }

    /// <summary>
    /// Unset values default to Odbc (0), not None.
    /// </summary>
    public enum ConnTypeEnum
    {
        Odbc = 0,
        OleDb = 1,
        SqlClient = 2,
        None = 3,
    }

    public enum ConnLevel
    {
        ReadOnly = 0,
        High = 1,
        None = 2,
        Bottom = 3,
    }
}
