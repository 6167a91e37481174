/*
 * Declares the packed binary message layouts and the static state that FMain uses to exchange
 * framed messages with a device and to keep diagnostic tables. Every message struct is declared
 * with Pack = 1, so its fields sit at fixed byte positions with no padding. PS_DATA_U overlays all
 * outgoing (GUI2CLLC) and incoming (CLLC2GUI) payloads on one raw byte buffer starting at offset
 * 5, so a frame is built or parsed by writing or reading the matching member over the same bytes.
 * Two smaller unions do the same for 8-byte typed values and 50-byte diagnostic records. The
 * public static fields hold tick flags, display strings, button flags, download progress, CSV file
 * paths and tables, and one shared PSC_COMM_S instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security;

namespace BiDCDCConvertor
{
    public partial class FMain : Form
    {
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public unsafe partial struct FEE_DATA_U
        {
            /// <summary>
            /// Raw view of the 50-byte record. Fixed-buffer element access isn't bounds-checked, so
            /// indexes must stay within 0 to 49, and reading it needs an unsafe context.
            /// </summary>
            [FieldOffset(0)]
            public fixed byte data[50];
            /// <summary>
            /// Shares offset 0 with data, so bytes written into data can be read back here as named
            /// fields. FEE_DIAGNOSTIC_FRAME is 20 bytes (2+4+1+1+2+2+2+6), so only data[0..19] map
            /// to fields and bytes 20 to 49 are reachable only through data.
            /// </summary>
            [FieldOffset(0)]
            public FEE_DIAGNOSTIC_FRAME feeDiagnosticFrame;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct FEE_DIAGNOSTIC_FRAME
        {
            /// <summary>
            /// Packed field positions: frameAddress at 0, feeDate at 2, cllcStatus at 6,
            /// resonantFreq at 7, cllcFault at 8, the two ushort values at 10 and 12, and the six
            /// single bytes at 14 through 19. When overlaid on raw bytes, multi-byte fields are
            /// read in the process's native byte order.
            /// </summary>
            public ushort frameAddress;
            public uint feeDate;
            public byte cllcStatus;
            public byte resonantFreq;
            public ushort cllcFault;
            public ushort vbusFastFilt;
            public ushort vhvFastFilt;
            public byte cbusFastFilt;
            public byte chvDeepFilt;
            public byte envTemp;
            public byte llcBusMosTemp;
            public byte llcHvMosTemp;
            public byte llcPCBTemp;

        }
            
        /// <summary>
        /// Byte-sized enum with implicit values 0 through 5 in declaration order. Inserting or
        /// reordering members changes every later value.
        /// </summary>
        public enum DATATYPE:byte
        {
            DATATYPE_U8,
            DATATYPE_U16,
            DATATYPE_U32,
            DATATYPE_U64,
            DATATYPE_F32,
            DATATYPE_F64
        }

        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public unsafe partial struct TYPE_DATA_U
        {
            /// <summary>
            /// Every member of this 8-byte union starts at offset 0, so a value stored through one
            /// view can be read through any other. For example, storing dataU64 =
            /// 0x0000000100000002 gives dataU32[0] == 2 and dataU32[1] == 1 on a little-endian
            /// machine.
            /// </summary>
            [FieldOffset(0)]
            public fixed Byte dataU8[8];
            [FieldOffset(0)]
            public fixed UInt16 dataU16[4];
            [FieldOffset(0)]
            public fixed UInt32 dataU32[2];
            [FieldOffset(0)]
            public UInt64 dataU64;
            /// <summary>
            /// Overlaps dataU32, so dataF32[i] reinterprets the same bits as a float rather than
            /// converting the integer value.
            /// </summary>
            [FieldOffset(0)]
            public fixed float dataF32[2];
            /// <summary>
            /// Spans all 8 bytes, the same storage as dataU64.
            /// </summary>
            [FieldOffset(0)]
            public double dataF64;
        }

        /// <summary>
        /// These child-form references start null, while formCodeMapOpen and formPWMLogicOpen are
        /// constructed by static initializers as soon as FMain's static fields are initialized.
        /// </summary>
        public static FWifiTest formWifiTest = null;    //Wifi test
        public static FNote formNote = null;
        public static FCodeMap formCodeMap = null;
        public static FCodeMap formCodeMapOpen = new FCodeMap();
        public static FPWMLogic formPWMLogic = null;
        public static FPWMLogic formPWMLogicOpen = new FPWMLogic();
        public static OpenLoopScanWindow LoopScanWindow = null;     //not NULL when loop scan dlgbox is open

        //===========================timer task related variables ==============
        public static volatile UInt32 g_eosTickCnt = 0;
        /// <summary>
        /// g_eosTickCnt above is volatile, so each read fetches the current value instead of a
        /// cached one. These flags are ordinary fields.
        /// </summary>
        public static UInt16 g_eosTick50msFlag = 0;
        public static UInt16 g_eosTick500msFlag = 0;

        //===========================page variable=======================
        //real time  time display
        public static System.String g_timerNowStr = null;
        public static System.String g_timerPreStr = null;
        public static System.String g_timerShowStr = null;

        //transmit info display
        public static System.String[] g_messLogSingleStr = new System.String[MESS_LOG_CNT];    //store sended log info
        /// <summary>
        /// g_messLogSingleStr above holds MESS_LOG_CNT entries, each null until assigned, so code
        /// that joins or shows them must allow for null slots.
        /// </summary>
        public static System.String g_messLogListShowStr = null;                     //transmit log show string buffer
        public static System.String g_lblSendSinglePreStr = null;                    //store last transmit string
        public static string g_messLogSingleSendTempStr = null;

        public static string g_lblDiagnosticFaultDataShowStr = null;
        public static string g_lblDiagnosticLogDataShowStr = null;

        //Btn flag
        public static byte g_btnConnectFlag = 0;
        public static byte g_btnConnectFlagPre = 0;
        public static byte g_btnConnectFlagPre2 = 0;
        public static byte g_btnPowerStartFlag = 0;
        public static byte g_paraReadFlag = 0;

        //===========================program download variable=======================
        //loader diagnostic variable
        public static string[] g_faultTableStr = new string[TABLE_FAULT_CNT] { "PCBOTP", "MosOTP", "AmbOTP", "LoadOver", "Ocp_RVhv", "OcpVhv", "UvpVhv", "OvpVhv", "ComError", "FanError",
        "VgateError", "SRError", "Ocp_RVbus", "OcpVbus", "UvpVbus", "OvpVbus", "FaultLock"};
        /// <summary>
        /// The fault-name array above is created with both an explicit size and an initializer. C#
        /// accepts that only when TABLE_FAULT_CNT is a constant equal to the 17 listed names, so
        /// adding a name means changing that constant too.
        /// </summary>
        public static string g_errorCommStr = null;
        public static string g_diagnosticFaultDataFileNameStr = "DiagnosticFaultData.csv";
        public static string g_diagnosticLogDataFileNameStr = "DiagnosticLogData.csv";
        /// <summary>
        /// Built once from Environment.CurrentDirectory during static initialization, so a later
        /// change of the working directory doesn't move these paths. Static initializers run in
        /// textual order, so the file-name fields must stay declared above these. If one came later
        /// it would still be null here, leaving only the directory and a backslash.
        /// </summary>
        public static string g_targetPathDiagnosticFaultDataFileStr = Environment.CurrentDirectory + "\\" + g_diagnosticFaultDataFileNameStr;
        public static string g_targetPathDiagnosticLogDataFileStr = Environment.CurrentDirectory + "\\" + g_diagnosticLogDataFileNameStr;
        /// <summary>
        /// Nineteen header names for the diagnostic CSV files. The row tables below size their
        /// second dimension with DIAGNOSTIC_COLUMN_SIZE, and the compiler doesn't tie that constant
        /// to this count.
        /// </summary>
        public static string[] g_columnNameStr = new string[] { "NUM", "Date", "Time", "FaultCode", "Direction","SR_Set", "runStatus", "loopMode", "f_CLLC(kHz)", "Vbus(V)", "Ibus(A)", "Vhv(V)", "Ihv(A)","Address",
        "TbusM(℃)","ThvM(℃)","Tevn(℃)","Tpcb(℃)","FaultDetail"};
        /// <summary>
        /// Addressed as [row, column]: FEE_DIAGNOSTIC_FAULT_PACKETS_MAX rows for faults and
        /// FEE_DIAGNOSTIC_LOG_PACKETS_MAX rows for logs, with every cell starting null.
        /// </summary>
        public static string[,] g_faultDataRowStr = new string[FEE_DIAGNOSTIC_FAULT_PACKETS_MAX, DIAGNOSTIC_COLUMN_SIZE];
        public static string[,] g_logDataRowStr = new string[FEE_DIAGNOSTIC_LOG_PACKETS_MAX, DIAGNOSTIC_COLUMN_SIZE];

        //loader download variable
        public static int g_lineAddr = 0;
        public static int g_loadByteLength = 0;
        public static UInt16 g_frameId = 0;
        /// <summary>
        /// Allocated once at LOAD_BUFF_MAX_LEN bytes and reused, so its contents persist from one
        /// use to the next unless cleared.
        /// </summary>
        public static byte[] g_loadbuff = new byte[LOAD_BUFF_MAX_LEN];
        public static UInt32 g_checksum = 0;
        public static string g_powerTypeCodeStr = null;
        #region 通信相关变量

        /// <summary>
        /// Byte counters: incrementing with ++ in the default unchecked context wraps 255 to 0.
        /// </summary>
        public static byte g_sendIndex = 0;
        public static byte g_receiveIndex = 0, g_receiveIndexResumeCnt = 0;

        public static int g_recvlength;
        /// <summary>
        /// Managed raw buffer of PSC_BUFF_MAX_LEN bytes, separate storage from the fixed buffer
        /// inside PS_DATA_U.
        /// </summary>
        public static byte[] buff = new byte[PSC_BUFF_MAX_LEN];
        /// <summary>
        /// Holds exactly 16 UInt16 entries, so any lookup index must stay within 0 to 15.
        /// </summary>
        public static UInt16[] G_ALG_CRC_TABLE16 =
            {
            0x0000, 0x1021, 0x2042, 0x3063, 0x4084, 0x50a5, 0x60c6, 0x70e7,
            0x8108, 0x9129, 0xa14a, 0xb16b, 0xc18c, 0xd1ad, 0xe1ce, 0xf1ef };
        #endregion

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_CONNECT_MSG
        {
            /// <summary>
            /// Two-byte payload: connectUI at byte 0 and UI_Version at byte 1.
            /// </summary>
            public byte connectUI;
            public byte UI_Version;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_DOWNLOAD_START_MSG
        {
            /// <summary>
            /// Four-byte payload. MSC_CLLC2GUI_DOWNLOAD_START_MSG has the same two fields in the
            /// same order, so a reply read at offset 5 finds them where the request put them.
            /// </summary>
            public UInt16 startFlag;
            public UInt16 app;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_DOWNLOAD_DATA_MSG
        {
            /// <summary>
            /// frameId occupies payload bytes 0 to 1 and data starts at byte 2, so the payload is
            /// FRAME_DATA_LEN + 2 bytes.
            /// </summary>
            public UInt16 frameId;
            public unsafe fixed byte data[FRAME_DATA_LEN];
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_DOWNLOAD_END_MSG
        {
            /// <summary>
            /// Ten bytes: endFlag at 0, checksum at 2 and length at 6. With Pack = 1 the uint
            /// fields sit at unaligned offsets.
            /// </summary>
            public UInt16 endFlag;
            public UInt32 checksum;
            public UInt32 length;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_MSG
        {
            /// <summary>
            /// Eight bytes: a 16-bit year at 0, month, day, hour, minute and second as single bytes
            /// at 2 to 6, and pcTimeUpdateFlag at 7.
            /// </summary>
            public UInt16 pcTimeYear;
            public Byte pcTimeMonth;
            public Byte pcTimeDay;
            public Byte pcTimeHour;
            public Byte pcTimeMinute;
            public Byte pcTimeSecond;
            public byte pcTimeUpdateFlag;
  
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_UNLOCK_MSG
        {
            public byte unlockCmd;

        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_RUN_MSG
        {
            public byte setUIRun;
        }


        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_SW_VERSION_MSG
        {
            public Byte UI_Version;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_MEMORY_QUERY_MSG
        {
            /// <summary>
            /// Fourteen bytes: type code at 0, operation at 1, address at 2 to 5 and an 8-byte
            /// value at 6 to 13. The value has the same width as TYPE_DATA_U.
            /// </summary>
            public byte addressDataType;
            public byte addressOperatedStatus;//0x01:writed, 0x02:read
            public UInt32 writedAddress;
            public UInt64 writedAddressData;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_PARA_READ_MSG
        {
            public Byte reserved;
        }

        [StructLayout(LayoutKind.Sequential, Pack =1)]
        public unsafe partial struct MSC_GUI2CLLC_PARA_UPDATE_MSG
        {
            /// <summary>
            /// Thirty-two bytes in all: 17 reserved bytes at 0 to 16, cllcCmd at 17, requiredVout
            /// at 18, requiredPout at 20, requiredIout at 22, reservedSet at 23 and eight reserved
            /// bytes at 24 to 31.
            /// </summary>
            public Byte reserved4;
            public Byte reserved5;
            public Byte reserved6;
            public Byte reserved7;
            public Byte reserved8;
            public Byte reserved9;
            public Byte reserved10;
            public Byte reserved11;
            public Byte reserved12;
            public Byte reserved13;
            public Byte reserved14;
            public Byte reserved15;
            public Byte reserved16;
            public Byte reserved17;
            public Byte reserved18;
            public Byte reserved19;
            public Byte reserved20;

            public Byte cllcCmd;
            public UInt16 requiredVout;
            public UInt16 requiredPout;
            public Byte requiredIout;
            public Byte reservedSet;

            public Byte reserved29;
            public Byte reserved30;
            public Byte reserved31;
            public Byte reserved32;
            public Byte reserved33;
            public Byte reserved34;
            public Byte reserved35;
            public Byte reserved36;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_DIAGNOSTIC_FAULT_MSG
        {
            public UInt16 storageFaultIndex;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_DIAGNOSTIC_LOG_MSG
        {
            /// <summary>
            /// Four bytes: a 16-bit index at 0, then two single-byte counts at 2 and 3.
            /// </summary>
            public ushort StorageLogIndex;
            public byte  diagnosticLogCnt;
            public byte diagnosticLogDataTestCnt;
        }

        /// <summary>
        /// Fourteen bytes: three floats at offsets 0, 4 and 8, then loopScanMode at 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct MSC_GUI2CLLC_LOOPSCAN_START_MSG
        {
            public float loopScanFreqStart;
            public float loopScanFreqEnd;
            public float loopScanSmallAmp;
            public ushort loopScanMode;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_LOOPSCAN_DATA_MSG
        {
            public byte reserved;//no value
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_GUI2CLLC_LOOPSCAN_STOP_MSG
        {
            public byte reserved;
        }


        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_CONNECT_MSG  
        {
            /// <summary>
            /// Nine bytes: reserved at 0, cllcCmd at 1, OutputFeaturePower at 2, requiredVout at 3,
            /// requiredPout at 5, requiredIout at 7 and reservedSet at 8.
            /// </summary>
            public byte reserved;
            public byte cllcCmd;
            public byte OutputFeaturePower;
            public UInt16 requiredVout;
            public UInt16 requiredPout;
            public Byte requiredIout;
            public Byte reservedSet;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_DOWNLOAD_START_MSG
        {
            public UInt16 startFlag;
            public UInt16 app;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_DOWNLOAD_DATA_MSG
        {
            /// <summary>
            /// Four bytes. frameId here sits at payload byte 2 after dataFlag, whereas the outgoing
            /// data message puts frameId at byte 0.
            /// </summary>
            public UInt16 dataFlag;
            public UInt16 frameId;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_DOWNLOAD_END_MSG
        {
            /// <summary>
            /// Six bytes: endFlag then checksum. Unlike the outgoing end message, it has no length
            /// field.
            /// </summary>
            public UInt16 endFlag;
            public UInt32 checksum;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_MSG
        {
            /// <summary>
            /// Thirty-five bytes: three 32-bit counters at 0 to 11, six 16-bit readings at 12 to
            /// 23, seven single bytes at 24 to 30, cllcFault at 31 and testReserved at 33. The
            /// Int16 fields are signed, so raw values above 0x7FFF read as negative.
            /// </summary>
            public UInt32 cllcState;
            public UInt32 runTimeTotal;
            public UInt32 runTime;
            public UInt16 vbusDeepFilt;
            public Int16 cbusDeepFilt;
            public Int16 cbusRDeepFilt;
            public UInt16 vhvDeepFilt;
            public Int16 chvDeepFilt;
            public Int16 chvRDeepFilt;
            public byte vcc3V3P;
            public byte vgdBus;
            public byte vgdHv;
            public byte envTemp;  //environment temp
            public byte llcBusMosTemp;  //secondary side mos temp
            public byte llcHvMosTemp;   //src mos temp
            public byte llcPCBTemp;    //transformer temp
            public UInt16 cllcFault;  
            public Int16 testReserved;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_PARA_READ_MSG
        {
            /// <summary>
            /// Thirty-two bytes. ManufactureDate is at 7, bootCounts at 12 and runTimeMinTotal at
            /// 13 to 16, which puts cllcCmd, requiredVout, requiredPout, requiredIout and
            /// reservedSet at offsets 17 to 23. Those are the same offsets they have in
            /// MSC_GUI2CLLC_PARA_UPDATE_MSG.
            /// </summary>
            public Byte reserved4;
            public Byte reserved5;
            public Byte reserved6;
            public Byte reserved7;
            public Byte reserved8;
            public Byte reserved9;
            public Byte reserved10;
            public UInt16 ManufactureDate;
            public Byte reserved13;
            public Byte reserved14;
            public Byte reserved15;
            public Byte bootCounts;
            public UInt32 runTimeMinTotal;

            public Byte cllcCmd;
            public UInt16 requiredVout;
            public UInt16 requiredPout;
            public Byte requiredIout;
            public Byte reservedSet;

            public Byte reserved29;
            public Byte reserved30;
            public Byte reserved31;
            public Byte reserved32;
            public Byte reserved33;
            public Byte reserved34;
            public Byte reserved35;
            public Byte reserved36;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_PARA_UPDATE_MSG
        {
            public Byte reserved;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_SW_VERSION_MSG
        {
            /// <summary>
            /// Thirty-four bytes: four single bytes at 0 to 3, two 16-bit versions at 4 and 6, and
            /// the 26-byte checksumPage embedded by value at 8 to 33.
            /// </summary>
            public Byte SoftwareRunningStatus;
            public Byte UI_Version;
            public Byte CHW_Version;
            public Byte PHW_Version;
            public UInt16 cllcAppSwVersion;
            public UInt16 cllcAppSubSvnVersion;
            public MSC_CLLC2GUI_CHECKSUM_PAGE_MSG checksumPage;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_MEMORY_QUERY_MSG
        {
            /// <summary>
            /// Twelve bytes: a 32-bit address at 0, then its 8-byte value at 4.
            /// </summary>
            public UInt32 specifiedAddress;
            public UInt64 specifiedAddressData;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_UNLOCK_MSG
        {
            public Byte reserved;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_RUN_MSG
        {
            public Byte setUIRun;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_DIAGNOSTIC_FAULT_MSG
        {
            /// <summary>
            /// Two hundred six bytes: a 6-byte header (16-bit index, 16-bit hour, then minute and
            /// second bytes) followed by 200 raw bytes at 6 to 205, read through the fixed buffer.
            /// </summary>
            public UInt16 diagnosticTimeIndex;
            public UInt16 diagnosticTimeHour;
            public Byte diagnosticTimeMin;
            public Byte diagnosticTimeSec;

            public unsafe fixed byte diagnosticData[200];
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_DIAGNOSTIC_LOG_MSG
        {
            /// <summary>
            /// Same 6-byte header followed by 240 raw bytes, 246 in all, which makes it the largest
            /// payload declared here.
            /// </summary>
            public UInt16 diagnosticTimeIndex;
            public UInt16 diagnosticTimeHour;
            public Byte diagnosticTimeMin;
            public Byte diagnosticTimeSec;

            public unsafe fixed byte diagnosticData[240];
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_LOOPSCAN_START_MSG
        {
            public Byte reserved;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_LOOPSCAN_DATA_MSG
        {
            /// <summary>
            /// Sixteen bytes: status and index as 16-bit values at 0 and 2, then frequency and the
            /// real and imaginary parts as 32-bit floats at 4, 8 and 12.
            /// </summary>
            public UInt16 loopScanDataStatus;
            public UInt16 loopScanDataIndex;
            public float loopScanFrequency;
            public float loopScanDftReal;
            public float loopScanDftImage;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe partial struct MSC_CLLC2GUI_LOOPSCAN_STOP_MSG
        {
            public Byte reserved;
        }

        /// <summary>
        /// Twenty-six bytes: checksum at 0, length at 4, softID at 8, a 12-byte powerTypeCode at 10
        /// to 21, and the two 16-bit boot versions at 22 and 24.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct MSC_CLLC2GUI_CHECKSUM_PAGE_MSG
        {
            public UInt32 cllcAppChecksum;
            public UInt32 cllcAppLength;
            public UInt16 softID;
            public fixed byte powerTypeCode[12];
            public UInt16 cllcBootSwVersion;
            public UInt16 cllcBootSubSvnVersion;
        }

        #region  loader cmd : generates loader read/write

        /// <summary>
        /// loader return enum codes
        /// </summary>
        public enum LOAD_RET_CODE
        {
            /// <summary>
            /// Values are implicit and follow declaration order, and the trailing comments record
            /// them. Inserting a member shifts every later value and leaves those comments stale.
            /// </summary>
            LOADER_CMD_OK,      //0
            LOADER_CMD_ERR,     //1
            LOADER_CMD_NULL,    //2
            LOADER_FLASH_UNLOCK_FAIL,   //3
            LOADER_FLASH_VER_ERR,   //4
            LOADER_FLASH_ERASE_FAIL,    //5
            LOADER_FRAME_NUM_ERR,       //6
            LOADER_TOTAL_NUM_ERR,   //7
            LOADER_FLASH_WRITE_ERR, //8
            LOADER_FLASH_CRC_ERR,   //9
            LOADER_FLASH_ERASE_NOT_COMPLETE,    //10
            LOADER_SYS_BUSY,    //11
            LOADER_SOFT_NOT_SUPPORT,    //12
            LOADER_DATA_CRC_ERR,    //13
            LOADER_OVER_POWER,  //14
            LOADER_PFC_COMM_FAIL,   //15
            LOADER_CMD_FRAME_LEN_ERR    //16
        };
        #endregion


        #region PSComm loader and UI protocol structure and variables
        /// <summary>
        /// Sixteen members with implicit values 0 through 15 in declaration order, so reordering or
        /// inserting changes the numeric value of every later member.
        /// </summary>
        public enum PSC_CMD_ID_E
        {
            MSC_LOOPSCAN_START,
            MSC_LOOPSCAN_DATA,
            MSC_LOOPSCAN_STOP,
            MSC_DOWNLOAD_START,
            MSC_DOWNLOAD_DATA,
            MSC_LOAD_END,
            MSC_CONNECT,
            MSC_INFO_MSG_EXCHANGE,
            MSC_PARA_READ,
            MSC_SW_VERSION,
            MSC_MEMORY_QUERY,
            MSC_UNLOCK,
            MSC_RUN_SET,
            MSC_PARA_UPDATE,
            MSC_DIAGNOSTIC_FAULT,
            MSC_DIAGNOSTIC_LOG
        }

        public partial struct PSC_COMM_S
        {
            /// <summary>
            /// This struct has no StructLayout or Pack attribute, so its fields get natural
            /// alignment with padding. It isn't overlaid in PS_DATA_U, and its layout doesn't match
            /// any packed message.
            /// </summary>
            public Int16 rxLen;
            public UInt16 dataLen;
            public Byte cmd;

            public Int16 commTimeouts;
            public Int16 rxSpaceTimeouts;

            /// <summary>
            /// Tallies kept as Int16. Incrementing past 32767 wraps to -32768 in the default
            /// unchecked context.
            /// </summary>
            public Int16 startFlagErrCnt;
            public Int16 dataLenErrCnt;
            public Int16 cmdWordErrCnt;
            public Int16 crcCheckErrCnt;
            public Int16 timeoutErrCnt;
            public Int16 bPSCCommFail;

            public Byte btnStartClickCnt;
            public Byte btnReadClickCnt;
            public Byte btnUpdateClickCnt;
            public Byte btnUnlockClickCnt;
            public Byte txAddressRWClickCnt;

            public Byte btnDownloadStartClickCnt;
            public Byte downloadEndCnt;
            public Byte btnDownloadStartFlag;
            public Byte btnDownloadStartRetryCnt;
            public Byte btnDownloadStartRetryDly;

            public Byte loadStartDly;
            public Byte loadEndDly;
            public Byte infoExchangeTxFlag;
            public Byte infoExchangeRxFlag;
            public Byte swVersionTxCnt;

            public UInt32 cllcState;
            public Byte directionTx;//ByRate
            public Byte setSREnTx;//ByRate
            public Byte direction;//ByRate  
            public Byte setSREn;//ByRate 

            public Byte cllcWorkMode;//ByRate 
            public Byte loopRunMode;//ByRate 
            public Byte fanRunStatus;
            public Byte dcdcFaultLevel;
            public Byte resonantFreq;
           
            public Byte fanPwmDuty;//ByRate 

            public float vbusDeepFilt;
            public float cbusDeepFilt;
            public float cbusDeepFilt_inv;
            public float cbusRDeepFilt;
            public float vhvDeepFilt;

            public float chvDeepFilt;
            public float chvDeepFilt_inv;
            public float chvRDeepFilt;
            public float powerOut;//ByRate 
            public float cbus;//ByRate 

            public float chv;//ByRate 

            public UInt16 cllcFaultHistory;
            
            public UInt16 diagnosticTimeIndex;
            public Int16 diagnosticllcBusMosTemp;//ByRate 
            public Int16 diagnosticllcHvMosTemp;//ByRate 
            public Int16 diagnosticAmbTemp;//ByRate 
            public Int16 diagnosticPCBTemp;//ByRate 

            public UInt16 diagnosticLogTimeIndex;
            public UInt16 diagnosticTimeYear;
            public Byte diagnosticTimeMonth;
            public Byte diagnosticTimeDay;

            public Byte diagnosticTimeHour;
            public Byte diagnosticTimeMin;
            public Byte diagnosticTimeSec;
            public Byte diagnosticPacketIndex;
            public Byte diagnosticLogPacketIndex;

            public Byte diagnosticDirectSR;
            public Byte diagnosticStatusWorkMode;
            public float diagnosticCbus;
            public float diagnosticChv;
        }

        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public unsafe partial struct PS_DATA_U
        {
            /// <summary>
            /// Raw frame view of PSC_BUFF_MAX_LEN bytes. Every payload member starts at offset 5,
            /// so bytes 0 to 4 are reachable only through buff.
            /// </summary>
            [FieldOffset(0)]
            public fixed byte buff[PSC_BUFF_MAX_LEN];

            /// <summary>
            /// All payload members share offset 5, so writing one, such as mscTxLoopScanStart,
            /// overwrites the bytes every other member reads, including the received message of the
            /// same command. A received frame must be read out before the union is reused for
            /// sending.
            /// </summary>
            [FieldOffset(5)]
            public MSC_GUI2CLLC_LOOPSCAN_START_MSG mscTxLoopScanStart;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_LOOPSCAN_START_MSG mscRxLoopScanStart;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_LOOPSCAN_DATA_MSG mscTxLoopScanData;//no data in this cmd
            [FieldOffset(5)]
            public MSC_CLLC2GUI_LOOPSCAN_DATA_MSG mscRxLoopScanData;

            [FieldOffset(5)]

            public MSC_GUI2CLLC_LOOPSCAN_STOP_MSG mscTxLoopScanStop;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_LOOPSCAN_STOP_MSG mscRxLoopScanStop;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_DOWNLOAD_START_MSG mscTxDownloadStart;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_DOWNLOAD_START_MSG mscRxDownloadStart;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_DOWNLOAD_DATA_MSG mscTxDownloadData;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_DOWNLOAD_DATA_MSG mscRxDownloadData;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_DOWNLOAD_END_MSG mscTxDownloadEnd;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_DOWNLOAD_END_MSG mscRxDownloadEnd;


            [FieldOffset(5)]
            public MSC_GUI2CLLC_CONNECT_MSG mscTxConnect;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_CONNECT_MSG mscRxConnect;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_MSG mscTx;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_MSG mscRx;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_PARA_READ_MSG mscTxParaRead;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_PARA_READ_MSG mscRxParaRead;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_SW_VERSION_MSG mscTxSwVersion;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_SW_VERSION_MSG mscRxSwVersion;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_MEMORY_QUERY_MSG mscTxMemoryQuery;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_MEMORY_QUERY_MSG mscRxMemoryQuery;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_UNLOCK_MSG mscTxUnlock;//no data in this cmd
            [FieldOffset(5)]
            public MSC_CLLC2GUI_UNLOCK_MSG mscRxUnlock;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_RUN_MSG mscTxRun;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_RUN_MSG mscRxRun;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_PARA_UPDATE_MSG mscTxParaUpdate;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_PARA_UPDATE_MSG mscRxParaUpdate;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_DIAGNOSTIC_FAULT_MSG mscTxDiagnosticFault;
            [FieldOffset(5)]
            public MSC_CLLC2GUI_DIAGNOSTIC_FAULT_MSG mscRxDiagnosticFault;

            [FieldOffset(5)]
            public MSC_GUI2CLLC_DIAGNOSTIC_LOG_MSG mscTxDiagnosticLog;
            /// <summary>
            /// Largest member: placed at offset 5 with 246 bytes, it ends at byte 250, so the union
            /// is at least 251 bytes even if PSC_BUFF_MAX_LEN is smaller.
            /// </summary>
            [FieldOffset(5)]
            public MSC_CLLC2GUI_DIAGNOSTIC_LOG_MSG mscRxDiagnosticLog;
        }

        #region declare variables

        /// <summary>
        /// Starts all-zero. Because it is a struct held in a static field, assigning it to a local
        /// makes a copy, so updates must be made through g_feeDiagnosticFrame itself.
        /// </summary>
        public static FEE_DIAGNOSTIC_FRAME g_feeDiagnosticFrame = new FEE_DIAGNOSTIC_FRAME();
        /// <summary>
        /// Same value-type rule: g_PSComm.field = x updates the shared instance in place, while var
        /// s = g_PSComm gives a separate copy.
        /// </summary>
        public static PSC_COMM_S g_PSComm = new PSC_COMM_S();
        public static Byte m_testCnt = 0;
        /// <summary>
        /// Private to FMain, unlike the public buff above, and sized by OSCI_BUFFERSIZE.
        /// </summary>
        private static byte[] buffer = new byte[OSCI_BUFFERSIZE];

        #endregion

        #endregion
    }
}
