/*
 * Declares plain data structs and one enum for JCCP records: a result with a header of request,
 * service and command IDs, a status code and a raw buffer, and byte-only records for connect
 * permission, status, system, time and log data.
 */
namespace TORNEVAN
{
    #region structure declarations
    public struct JCCPResultHeader
    {
        public uint ulRequestID;
        public uint ulServiceID;
        public uint ulCommandID;
    }
    public struct JCCPResult
    {
        public JCCPResultHeader resultHeader;
        public uint ulResult;
        public uint ulBufferSize;
        /// <summary>
        /// This is an unmanaged pointer, so code that touches this field must be compiled as
        /// unsafe, and ulBufferSize is the only length the struct keeps for it.
        /// </summary>
        public unsafe void* lpBuffer;
    }
    public struct JCCPConnectData
    {
        public byte byPermission;
    }
    public struct JCCPStatusInfo
    {
        public byte byOPStatus;
        public byte byCtrlStatus;
        public byte byChimeCMBusy;
        public byte bybgmBusy;
    }

    public struct JCCPSystemInfo
    {
        public byte byModel;
        public byte byPLNo0;
        public byte byPLNo1;
        public byte byVerNo0;
        public byte byVerNo1;
    }
    public struct JCCPTimeInfo
    {
        /// <summary>
        /// The year is split over two byte fields, as the version, log count and PL numbers are,
        /// and nothing here fixes the byte order for joining them.
        /// </summary>
        public byte byYear0;
        public byte byYear1;
        public byte byMonth;
        public byte byDay;
        public byte byHour;
        public byte byMinute;
        public byte bySec;
    }

    public struct JCCPLogCount
    {
        public byte byLogCount0;
        public byte byLogCount1;
    }

    public struct JCCPLogInfo
    {
        public byte byLogCount0;
        public byte byLogCount1;
        public byte byLogCount2;
        public byte byLogCount3;
        public byte byLogCount4;
        public byte byLogCount5;
        public byte byLogCount6;
        public byte byLogCount7;
        public byte byLogCount8;
        public byte byLogCount9;
        public byte byLogCount10;
        public byte byLogCount11;
        public byte byLogCount12;
        public byte byLogCount13;
        public byte byLogCount14;
        public byte byLogCount15;
    }
    /// <summary>
    /// Members take the implicit values Cm 0, Bgm 1 and Relay 2.
    /// </summary>
    public enum ActivationType
    {
        Cm,
        Bgm,
        Relay
    }
    #endregion
}
