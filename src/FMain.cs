/*
 * Holds the single main window of the converter GUI: protocol and storage constants, one outgoing
 * and one incoming message structure per command, the status and fault controls, and the TCP link
 * to the converter unit. The constructor builds the controls, shows the version, collects the
 * sub-form singletons, puts seventeen buttons into an indexable fault table and seeds the outgoing
 * message fields. The connect button drives the link: it enables the controls, opens a TCP socket,
 * sends the connect command through TransmitMessage and then starts an asynchronous receive that
 * calls ReceiveMessage. A second click disables the same controls and sends that command again
 * with the connect flag cleared. Much of the state sits in public or static fields, reachable from
 * outside the form through GetInstance.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace BiDCDCConvertor
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Single shared main form. It is created on the first read of GetInstance and the same
        /// object is returned after that. Other forms reach the main form through this property.
        /// </summary>
        private static FMain formInstance;
        public static FMain GetInstance
        {
            get
            {
                if (formInstance == null)
                {
                    formInstance = new FMain();
                }
                return formInstance;
            }
        }
        public Object lockObj = new Object();
        public Boolean formSwitchFlag = false;

        private LoggerWindow OsciWindow;
        private FNote fmNote;
        private FCodeMap CodeMap;
        private FPWMLogic PWMLogic;
        /// <summary>
        /// Starting converter address. Each connect attempt overwrites it from the BIDCDC_SERVER_IP
        /// environment variable, which falls back to the same literal, so this value only matters
        /// before the first connect.
        /// </summary>
        IPAddress serverIP = IPAddress.Parse("10.10.100.254");
        /// <summary>
        /// Rebuilt from serverIP on every connect attempt, so a changed environment variable takes
        /// effect on the next click.
        /// </summary>
        private IPEndPoint serverFullAddr;
        /// <summary>
        /// A new socket is created on each connect attempt. It is also handed to the Wi-Fi test
        /// form as mySock and passed as the state object of BeginReceive.
        /// </summary>
        private Socket sock;
        private Form currentForm;
        private FCAN formCAN;

        #region GUI param
        /// <summary>
        /// Both version bytes are shown as hex digits by the constructor, so a value of 0x0A here
        /// would appear as "A" in the version text.
        /// </summary>
        public const byte GUI_VERSION = 0x02;
        public const byte GUI_SVN_VERSION = 0x00;
        public const byte SOFT_RUNNING_STATUS = 0x01;
        #endregion

        #region MSC Param
        /// <summary>
        /// Size of the receive buffer that is allocated on each connect. One BeginReceive call can
        /// fill at most this many bytes.
        /// </summary>
        public const int OSCI_BUFFERSIZE = 4096;                                // 0x1000
        public const int OSCI_BLOCKSIZE = 1024;                                 // OSCI_BUFFERSIZE / 4
        public const int FEE_DIAGNOSTIC_PACKET_DATA_SIZE = 20;                  // 20 Bytes
        public const int FEE_DIAGNOSTIC_FAULT_PACKETS_PER_FRAME = 10;           // 10 * 20 = 200Byte
        /// <summary>
        /// Fault storage holds 10 packets per frame times 1 frame, which gives 10 packets. The
        /// constructor starts storageFaultIndex at the last of them, index 9.
        /// </summary>
        public const int FEE_DIAGNOSTIC_FAULT_PACKETS_MAX = 10;                 // FEE_DIAGNOSTIC_FAULT_PACKETS_PER_FRAME * FEE_DIAGNOSTIC_FAULT_FRAME_SIZE
        public const int FEE_DIAGNOSTIC_FAULT_FRAME_SIZE = 1;
        public const int FEE_DIAGNOSTIC_LOG_PACKETS_PER_FRAME = 12;             // 12 * 20 = 240Byte
        /// <summary>
        /// Log storage holds 12 packets per frame times 125 frames, which gives 1500 packets of 20
        /// bytes each, or 30,000 bytes. The constructor starts StorageLogIndex at 1499.
        /// </summary>
        public const int FEE_DIAGNOSTIC_LOG_PACKETS_MAX = 1500;                 // FEE_DIAGNOSTIC_LOG_PACKETS_PER_FRAME * FEE_DIAGNOSTIC_LOG_FRAME_SIZE
        public const int FEE_DIAGNOSTIC_LOG_FRAME_SIZE = 125;
        public const int DIAGNOSTIC_COLUMN_SIZE = 19;                           // 19Byte
        public const int DIAGNOSTIC_DATA_OFFSET = 11;                           // The first 11 bytes are time index
        public const int MESS_LOG_CNT = 10;                                     // Design 10 types of messages for OSCI

        /// <summary>
        /// Tick counts for a 50 ms period: 1, 10 and 600 ticks give 50 ms, 500 ms and 30 s.
        /// </summary>
        public const int CNT_50_MS_50_MS = 1;                                   // 1 * 50ms
        public const int CNT_500_MS_50_MS = 10;                                 // 10 * 50ms
        public const int CNT_30000_MS_50_MS = 600;                              // 600 * 50ms

        /// <summary>
        /// Sets the length of g_btnFaultTable and of both fault string tables, so their indexes run
        /// from 0 to 16.
        /// </summary>
        public const int TABLE_FAULT_CNT = 17;                                  // Fault Cnt

        public const int FRAME_DATA_LEN = 256;                                  // Frame Length defined(Not include HEADER + CMD)

        #region FSC Parameter
        public const int PSC_BUFF_MAX_LEN                               = 512;  // One Package's Maximum
        /// <summary>
        /// A frame has 8 control bytes: flag, command, sync number, two length bytes, two CRC bytes
        /// and the end byte. With the 512-byte package limit this leaves 512 - 8 = 504 data bytes.
        /// </summary>
        public const int PSC_CTRL_LEN                                   = 8;    // Frame's Minimal Length

        /// <summary>
        /// Byte offsets of the frame header. The five header bytes come first, so the data starts
        /// at offset 5.
        /// </summary>
        public const int PSC_FLAG                                       = 0;
        public const int PSC_CMD                                        = 1;
        public const int PSC_SYNC_NUM                                   = 2;
        /// <summary>
        /// The length goes low byte first: a length of 300 (0x012C) is sent as 2C at offset 3 and
        /// 01 at offset 4.
        /// </summary>
        public const int PSC_LEN_L_BYTE                                 = 3;
        public const int PSC_LEN_H_BYTE                                 = 4;
        public const int PSC_DATA                                       = 5;
        public const int PSC_DATA_MAX_LEN                               = 504;  // = PSC_BUFF_MAX_LEN - PSC_CTRL_LEN

        /// <summary>
        /// These offsets match a frame with no data: CRC high, CRC low and the end byte at 5, 6 and
        /// 7 fill the 8-byte minimum. Unlike the length, the CRC is placed high byte first.
        /// </summary>
        public const int PSC_CRC_H_BYTE_OFFSET                          = 5;
        public const int PSC_CRC_L_BYTE_OFFSET                          = 6;
        public const int PSC_EOI_OFFSET                                 = 7;

        /// <summary>
        /// 0x7E opens a frame and 0x0D closes it, as seen in the sample frame that the connect
        /// handler puts in tbxMessage.
        /// </summary>
        public const int MSC_MASTER_FRAME_HEAD                          = 0x7E;
        public const int MSC_FRAME_HEAD_EOI                             = 0x0D;

        public const ushort LOAD_START_CMD                              = 0x0400;// The header of APP
        public const ushort LOAD_END_CMD                                = 0x4000;// The end of APP
        public const ushort LOAD_INIT_CMD                               = 0x0;  // Initial boot APP length

        /// <summary>
        /// 0x60000 is 393,216 bytes, which is 384 × 1024.
        /// </summary>
        public const int LOAD_BUFF_MAX_LEN                              = 0x60000;// 384KByte APP Length

        /// <summary>
        /// 0x10 gives 16 entries, one for each possible 4-bit value.
        /// </summary>
        public const int CRC_TABLE16_LEN                                = 0x10; // 4bit Crc Table
        #endregion
        #endregion

        #region MSC Transfer Frame
        /// <summary>
        /// Each command has a pair of structures: GUI2CLLC, stored in a g_mscTx field, and
        /// CLLC2GUI, stored in a g_mscRx field. The constructor and the connect handler set fields
        /// in several outgoing ones before a TransmitMessage call.
        /// </summary>
        public MSC_GUI2CLLC_LOOPSCAN_START_MSG g_mscTxLoopScanStart;
        public MSC_CLLC2GUI_LOOPSCAN_START_MSG g_mscRxLoopScanStart;

        public MSC_GUI2CLLC_LOOPSCAN_DATA_MSG g_mscTxLoopScanData;
        public MSC_CLLC2GUI_LOOPSCAN_DATA_MSG g_mscRxLoopScanData;

        public MSC_GUI2CLLC_LOOPSCAN_STOP_MSG g_mscTxLoopScanStop;
        public MSC_CLLC2GUI_LOOPSCAN_STOP_MSG g_mscRxLoopScanStop;

        public MSC_GUI2CLLC_DOWNLOAD_START_MSG g_mscTxDownloadStart;
        public MSC_CLLC2GUI_DOWNLOAD_START_MSG g_mscRxDownloadStart;

        public MSC_GUI2CLLC_DOWNLOAD_DATA_MSG g_mscTxDownloadData;
        public MSC_CLLC2GUI_DOWNLOAD_DATA_MSG g_mscRxDownloadData;

        public MSC_GUI2CLLC_DOWNLOAD_END_MSG g_mscTxDownloadEnd;
        public MSC_CLLC2GUI_DOWNLOAD_END_MSG g_mscRxDownloadEnd;

        public MSC_GUI2CLLC_CONNECT_MSG g_mscTxConnect;
        public MSC_CLLC2GUI_CONNECT_MSG g_mscRxConnect;

        public MSC_GUI2CLLC_MSG g_mscTx;
        public MSC_CLLC2GUI_MSG g_mscRx;

        public MSC_GUI2CLLC_PARA_READ_MSG g_mscTxParaRead;
        public MSC_CLLC2GUI_PARA_READ_MSG g_mscRxParaRead;

        public MSC_GUI2CLLC_SW_VERSION_MSG g_mscTxSwVersion;
        public MSC_CLLC2GUI_SW_VERSION_MSG g_mscRxSwVersion;

        public MSC_GUI2CLLC_MEMORY_QUERY_MSG g_mscTxMemoryQuery;
        public MSC_CLLC2GUI_MEMORY_QUERY_MSG g_mscRxMemoryQuery;

        public MSC_GUI2CLLC_UNLOCK_MSG g_mscTxUnlock;
        public MSC_CLLC2GUI_UNLOCK_MSG g_mscRxUnlock;

        public MSC_GUI2CLLC_RUN_MSG g_mscTxRun;
        public MSC_CLLC2GUI_RUN_MSG g_mscRxRun;

        /// <summary>
        /// Declared static, unlike the other message structures, so it exists once for the type and
        /// can be reached without an FMain instance.
        /// </summary>
        public static MSC_GUI2CLLC_PARA_UPDATE_MSG g_mscTxParaUpdate;
        public MSC_CLLC2GUI_PARA_UPDATE_MSG g_mscRxParaUpdate;

        public MSC_GUI2CLLC_DIAGNOSTIC_FAULT_MSG g_mscTxDiagnosticFault;
        public MSC_CLLC2GUI_DIAGNOSTIC_FAULT_MSG g_mscRxDiagnosticFault;

        public MSC_GUI2CLLC_DIAGNOSTIC_LOG_MSG g_mscTxDiagnosticLog;
        public MSC_CLLC2GUI_DIAGNOSTIC_LOG_MSG g_mscRxDiagnosticLog;
        #endregion

        public static string directionStr;
        public static string srEnStr;
        public static string runStatusStr;
        public static string workModeStr;

        /// <summary>
        /// Filled in the constructor so a fault can be reached by its index. The assignment order
        /// there fixes which index belongs to which button.
        /// </summary>
        public Button[] g_btnFaultTable = new Button[TABLE_FAULT_CNT];
        /// <summary>
        /// Both string tables are set to empty strings in the constructor, so no entry is null
        /// after construction.
        /// </summary>
        public string[] g_btnFaultHistoryTableStr = new string[TABLE_FAULT_CNT];
        public string[] g_btnFaultRealtimeTableStr = new string[TABLE_FAULT_CNT];

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private Timer timer1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private TabPage tabPage2;
        private System.Windows.Forms.DataVisualization.Charting.Chart Messagechart;
        private TabPage tabPage1;
        private GroupBox groupBox4;
        public TextBox tbxMessageLog;
        private GroupBox groupBox12;
        private Label label51;
        private Label label1;
        public TextBox tbxDiagnosticLogDataIndex;
        private Button btnDiagnosticCmd;
        public TextBox tbxDiagnosticDataIndex;
        private GroupBox groupBox5;
        public Label lblDiagnosticFaultData;
        public TextBox tbxHistoryFault;
        public TextBox tbxRealtimeFault;
        private Button btnHistoryFaultClear;
        private GroupBox groupBox11;
        private Label label55;
        private Button btnFaultUnlock;
        private Button btnFaultLock;
        private GroupBox groupBox9;
        private Label lblFaultHistoryNews;
        private GroupBox groupBox8;
        private Label label49;
        private Button btnUvpVhv;
        private Label label50;
        private Button btnOvpVhv;
        private Label label43;
        private Button btnPCBOTP;
        private Label label44;
        private Button btnMosOTP;
        private Label label45;
        private Button btnAmbOTP;
        private Label label46;
        private Button btnLoadOver;
        private Label label47;
        private Button btnOcp_RVhv;
        private Label label48;
        private Button btnOcpVhv;
        private Label label41;
        private Button btnComError;
        private Label label42;
        private Button btnFanError;
        private Label label39;
        private Button btnVgateError;
        private Label label40;
        private Button btnSRError;
        private Label label38;
        private Button btnOcp_RVbus;
        private Label label37;
        private Button btnOcpVbus;
        private Label label35;
        private Button btnUvpVbus;
        private Button btnOvpVbus;
        private Label label36;
        private GroupBox groupBox7;
        private Button btnUpdate;
        private Button btnDefault;
        private Button btnRead;
        private Label label33;
        private TextBox tbxPoutSet;
        private Label label34;
        private Label label32;
        public Button btnSR;
        private Label label31;
        private Label label30;
        private Label label29;
        private TextBox tbxIoutSet;
        private Label label27;
        private TextBox tbxUoutSet;
        private Label label28;
        public Button btnDirection;
        private TextBox tbxReservedSet;
        private Label label25;
        private Label label26;
        private GroupBox groupBox6;
        public TextBox tbxHistoryWorkTime;
        private Label label52;
        public TextBox tbxEfficiency;
        private Label label22;
        public TextBox tbxPout;
        private Label label23;
        public TextBox tbxPin;
        private Label label24;
        public TextBox tbxFanSp;
        private Label label19;
        public TextBox tbxIhv_R;
        private Label label20;
        public TextBox tbxIbus_R;
        private Label label21;
        public TextBox tbxTpcb;
        private Label label16;
        public TextBox tbxIhv;
        private Label label17;
        public TextBox tbxIbus;
        private Label label18;
        public TextBox tbxThvMos;
        private Label label13;
        public TextBox tbxUhv;
        private Label label14;
        public TextBox tbxUbus;
        private Label label15;
        public TextBox tbxTbusMos;
        private Label label10;
        public TextBox tbxTa;
        private Label label11;
        public TextBox tbxF_llc;
        private Label label12;
        public TextBox tbxDirection;
        private Label label9;
        public TextBox tbxSR;
        private Label label7;
        public TextBox tbxStatus;
        private Label label8;
        public TextBox tbxWorkTime;
        private Label label5;
        public TextBox tbxWorkMode;
        private Label label6;
        private GroupBox groupBox3;
        public Label lblSend;
        private GroupBox groupBox1;
        private GroupBox groupBox13;
        private CheckBox cbx_wifi;
        private CheckBox cbx_can;
        private Button btnConn;
        private Button btnPowerStart;
        private Button btnLoopScan;
        private Button btn_osci;
        private GroupBox groupBox2;
        public TextBox tbxMessage;
        private Button btnSend;
        private Button btnClean;
        private GroupBox groupBox10;
        private Label lblRealtimeFaultNews;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private Label label3;
        private Button btnNotePWMLogic;
        private Button btnNoteCodeMap;
        private Panel pnlCenter;
        private SplitContainer splitContainer1;
        private TabPage tabPage4;
        private Button btn_ClearChart;
        private SplitContainer splitContainer2;
        private GroupBox groupBox14;
        private GroupBox groupBox17;
        private TextBox tbxValueRead;
        private GroupBox groupBox16;
        private TextBox tbxValueWrite;
        private GroupBox groupBox15;
        private TextBox tbxAddress;
        private RadioButton rbtAddressValueTypeU64;
        private RadioButton rbtAddressValueTypeU32;
        private RadioButton rbtAddressValueTypeU16;
        private RadioButton rbtAddressValueTypeU8;
        private TabControl tabControl2;
        private TabPage tabPage7;
        private RadioButton rbtAddressValueTypeF64;
        private RadioButton rbtAddressValueTypeF32;
        private RadioButton rbtAddressRead;
        private RadioButton rbtAddressWrite;
        private TabPage tabPage6;
        private RadioButton rbtValueWriteDec;
        private RadioButton rbtValueWriteHex;
        private RadioButton rbtValueReadDec;
        private RadioButton rbtValueReadHex;
        private TabPage tabPage9;
        private Label label4;
        private Button btnAbout;
        private Button btnCodeMapOpen;
        private TabPage tabPage5;
        public TextBox tbxGUIVer;
        private Label label58;
        public TextBox tbxAPPVer;
        private Label label57;
        public TextBox tbxPwrBrdVer;
        private Label label56;
        public TextBox tbxCtlBrdVer;
        private Label label2;
        private TabPage tabPage8;
        private Button btnDownload;
        private Label lblDownloadPathStatus;
        private TextBox txbFilePath;
        private Button btnOpenFile;
        private ProgressBar progressBarDownload;
        private Label lblDownloadProcessBar;
        public TextBox tbxAPPChecksum;
        private Label label60;
        public TextBox tbxBootVer;
        private Label label59;
        private GroupBox groupBox18;
        private PictureBox pictureBox2;
        public Label lblFanSp;
        public Label lblEfficiency;
        public Label lblIhv;
        public Label lblUhv;
        public Label lblSR;
        public Label lblIhv_R;
        public Label lblIbus_R;
        public Label lblThvMos;
        public Label lblTpcb;
        public Label lblTa;
        public Label lblDirection;
        public Label lblTbusMos;
        public Label lblF_llc;
        public Label lblStatus;
        public Label lblIbus;
        public Label lblUbus;
        private PictureBox pictureBox1;
        public TextBox txbVgdHv;
        private Label label61;
        public TextBox txbVgdBus;
        private Label label62;
        public TextBox txbVcc3V3P;
        private Label label63;
        public Label lblVcc3V3P;
        public Label lblVgdHv;
        public Label lblVgdBus;
        public TextBox txbsoftID;
        private Label label64;
        public TextBox txbAppLength;
        private Label label65;
        private Button btnDiagnosticNote;
        private Button btnPWMLogicOpen;
        private Button btnWifiTest;
        private Label label66;
        private Label label67;
        private Label label53;
        private Label label69;
        private Label label68;
        private Label label54;
        private Label label70;
        #endregion

        /// <summary>
        /// MainForm Init function
        /// </summary>
        public FMain()
        {
            #region MainForm Initialize
            // Creates every control declared above. Each later step touches those controls, so
            // this call must come first.
            InitializeComponent();
            // Must run after InitializeComponent, which creates tbxGUIVer. GUI_VERSION 0x02 and
            // GUI_SVN_VERSION 0x00 give "V2.0".
            tbxGUIVer.Text = "V" + GUI_VERSION.ToString("X") + "." + GUI_SVN_VERSION.ToString("X");
            // The title starts with the disconnected wording, because no socket exists yet.
            this.Text = "ION_BiDCDC_Converter GUI" + "  [ Version -- GUI: " + tbxGUIVer.Text + " ]  [Communication is disconnected!!!]";
            #endregion

            #region SubForm Initialize
            // Each sub-form comes from its GetInstance property, so the same objects are reused
            // for the life of the program. formWifiTest must be set before initButton runs,
            // because initButton's error path writes to its lblError.
            formWifiTest = FWifiTest.GetInstance;
            formNote = FNote.GetInstance;
            formCodeMap = FCodeMap.GetInstance;
            formPWMLogic = FPWMLogic.GetInstance;
            LoopScanWindow = OpenLoopScanWindow.GetInstance;
            // The PWM-logic form is the one passed to ShowForm together with pnlCenter when the
            // main form is built.
            ShowForm(pnlCenter, formPWMLogic);
            // At this point sock has not been created, so the Wi-Fi test form receives null. A
            // successful connect later gives it the live socket.
            formWifiTest.mySock = sock;
            #endregion

            #region Button Assignment
            initButton();
            // The three tables share the length TABLE_FAULT_CNT (17). Entries 0 to 15 are fault
            // indicator buttons, and entry 16 is btnFaultLock.
            g_btnFaultTable[0] = btnPCBOTP;
            g_btnFaultTable[1] = btnMosOTP;
            g_btnFaultTable[2] = btnAmbOTP;
            g_btnFaultTable[3] = btnLoadOver;
            g_btnFaultTable[4] = btnOcp_RVhv;
            g_btnFaultTable[5] = btnOcpVhv;
            g_btnFaultTable[6] = btnUvpVhv;
            g_btnFaultTable[7] = btnOvpVhv;
            g_btnFaultTable[8] = btnComError;
            g_btnFaultTable[9] = btnFanError;
            g_btnFaultTable[10] = btnVgateError;
            g_btnFaultTable[11] = btnSRError;
            g_btnFaultTable[12] = btnOcp_RVbus;
            g_btnFaultTable[13] = btnOcpVbus;
            g_btnFaultTable[14] = btnUvpVbus;
            g_btnFaultTable[15] = btnOvpVbus;
            g_btnFaultTable[16] = btnFaultLock;
            // Clears both string tables so each of the 17 entries starts as an empty string.
            for (UInt16 i = 0; i < TABLE_FAULT_CNT; i++)
            {
                g_btnFaultHistoryTableStr[i] = "";
                g_btnFaultRealtimeTableStr[i] = "";
            }
            #endregion

            #region Parameter Initialize

            // The fault history and the two receive error counters in g_PSComm start at zero
            // before any frame arrives.
            g_PSComm.cllcFaultHistory = 0;
            g_PSComm.startFlagErrCnt = 0;
            g_PSComm.dataLenErrCnt = 0;

            // Memory queries default to 32-bit values until the user picks another type.
            g_mscTxMemoryQuery.addressDataType = (byte)DATATYPE.DATATYPE_U32;
            // connectUI stays 0 until a connect attempt sets it to 1. It is set back to 0 on
            // disconnect.
            g_mscTxConnect.connectUI = 0;

            g_PSComm.directionTx = 0;   // default forward
            g_PSComm.setSREnTx = 0;     // default off
            g_mscTxRun.setUIRun = 0;    // default off
            // Both storage indexes start at the last slot: 10 - 1 = 9 for faults and 1500 - 1 =
            // 1499 for the log.
            g_mscTxDiagnosticFault.storageFaultIndex = FEE_DIAGNOSTIC_FAULT_PACKETS_MAX - 1;
            g_mscTxDiagnosticLog.StorageLogIndex = FEE_DIAGNOSTIC_LOG_PACKETS_MAX - 1;
            #endregion
        }
        /// <summary>
        /// WinForms reads this property when the window handle is created. It adds the 0x02000000
        /// extended style bit to what the base Form returns and leaves every other style as it is.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// MainForm Initialize button backcolor
        /// </summary>
        /// <returns>Operation success: true Operation failure: false</returns>
        #region 
        private Boolean initButton()                                    
        {
            // An exception while setting the colours is caught. Its text, which Exception.ToString
            // gives with the type and stack trace, is written to the Wi-Fi test form, and the
            // method returns false.
            try
            {
                btnLoopScan.BackColor = System.Drawing.Color.LightGray;
                btn_osci.BackColor = System.Drawing.Color.LightGray;
            }
            catch (Exception ex)
            {
                formWifiTest.lblError.Text = "initButton not OK\n\n" + ex;
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Connect button slot function.
        /// is_clicked  : Connect to the device and send the connect message
        /// not_clicked : Disable the controls and send the disconnect message
        /// </summary>
        #region 
        private void btnConn_Click(object sender, EventArgs e)
        {
            // g_btnConnectFlag toggles between connect (0) and disconnect (1). The flag and the
            // controls switch to the connected state before the socket connect is attempted, and
            // back if it fails.
            if (g_btnConnectFlag == 0)
            {
                g_btnConnectFlag = 1;
                btnConn.Text = "Disconnect";
                btnConn.BackColor = System.Drawing.Color.Yellow;
                // Sample frame traced against the layout constants: 7E is the head, 03 the
                // command, 01 the sync number, 02 00 a data length of 2, 1F 00 the data, 9A 94 the
                // CRC and 0D the end. That makes 8 + 2 = 10 bytes.
                tbxMessage.Text = "7E 03 01 02 00 1F 00 9A 94 0D";

                // A new connection starts with the download start flag cleared and the download
                // frame id taken from g_frameId.
                g_mscTxDownloadStart.startFlag = 0;
                g_mscTxDownloadData.frameId = g_frameId;

                btnOpenFile.Enabled = true;
                btnPowerStart.Enabled = true;
                btnPowerStart.BackColor = System.Drawing.Color.SpringGreen;
                btnSend.Enabled = true;
                tbxUoutSet.Enabled = true;
                tbxIoutSet.Enabled = true;
                tbxPoutSet.Enabled = true;
                tbxReservedSet.Enabled = true;
                btnDirection.Enabled = true;
                btnSR.Enabled = true;
                btnRead.Enabled = true;
                btnDefault.Enabled = true;
                btnUpdate.Enabled = true;
                btnDiagnosticCmd.Enabled = true;
                LoopScanWindow.btnLoopScanStart.Enabled = true;
                // Both diagnostic time indexes restart at 0 on every connect.
                g_PSComm.diagnosticTimeIndex = 0;
                g_PSComm.diagnosticLogTimeIndex = 0;

                // A fresh buffer is allocated for each connection. The BeginReceive call below
                // fills it.
                buffer = new Byte[OSCI_BUFFERSIZE];
                // BIDCDC_SERVER_IP points the program at another converter address.
                serverIP = IPAddress.Parse(Environment.GetEnvironmentVariable("BIDCDC_SERVER_IP") ?? "10.10.100.254");
                try
                {
                    // The unit is reached at TCP port 8899.
                    serverFullAddr = new IPEndPoint(serverIP, 8899);
                    sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // Connect blocks the calling UI thread until the connection succeeds or fails.
                    // A refusal or timeout throws a SocketException into the catch below.
                    sock.Connect(serverFullAddr);
                    btnConn.Enabled = true;
                    formWifiTest.btnConn.Enabled = true;
                    formWifiTest.btnClose.Enabled = false;
                    formWifiTest.lblError.Text = "Success to connect to the servicer。。。。";
                    formWifiTest.mySock = sock;

                    // connectUI is set to 1 before MSC_CONNECT is sent, so TransmitMessage sees
                    // the connect request. The disconnect branch sends the same command with 0.
                    g_mscTxConnect.connectUI = 1;
                    TransmitMessage(PSC_CMD_ID_E.MSC_CONNECT);

                    // The receive starts only after the connect command has been sent.
                    // ReceiveMessage is the callback, and it gets the socket back as the result's
                    // AsyncState.
                    sock.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, ReceiveMessage, sock);
                }
                catch (Exception ex)
                {
                    // A failed connect releases its socket and puts the flag and the controls back
                    // to the disconnected state before the message is shown.
                    if (sock != null) sock.Close();
                    g_btnConnectFlag = 0;
                    btnConn.Text = "Connect";
                    btnConn.BackColor = System.Drawing.Color.SpringGreen;
                    btnPowerStart.BackColor = System.Drawing.Color.Transparent;
                    // These three chained assignments disable exactly the fourteen controls that
                    // the connect branch enabled.
                    btnOpenFile.Enabled = btnPowerStart.Enabled = btnSend.Enabled = btnDirection.Enabled = btnSR.Enabled = false;
                    tbxUoutSet.Enabled = tbxIoutSet.Enabled = tbxPoutSet.Enabled = tbxReservedSet.Enabled = false;
                    btnRead.Enabled = btnDefault.Enabled = btnUpdate.Enabled = btnDiagnosticCmd.Enabled = LoopScanWindow.btnLoopScanStart.Enabled = false;
                    // The exception text is first shown in a message box, which waits for the
                    // user, and then copied to the Wi-Fi test form's label.
                    System.Windows.Forms.MessageBox.Show("Failed to connect to  the servicer...please check whether the servicer is open!!\n\n" + ex);
                    formWifiTest.lblError.Text = "Failed to connect to  the servicer...please check whether the servicer is open!!\n\n" + ex;
                }
            }
            else
            {
                // Disconnect also clears the power-start flag and button text. Besides the
                // fourteen controls the connect branch enabled, it disables btnDownload.
                g_btnConnectFlag = 0;
                btnConn.Text = "Connect";
                btnConn.BackColor = System.Drawing.Color.SpringGreen;

                g_btnPowerStartFlag = 0;
                btnPowerStart.Text = "Power Start";
                btnPowerStart.BackColor = System.Drawing.Color.Transparent;
                btnPowerStart.Enabled = false;
                btnDownload.Enabled = false;
                btnOpenFile.Enabled = false;
                btnSend.Enabled = false;
                tbxUoutSet.Enabled = false;
                tbxIoutSet.Enabled = false;
                tbxPoutSet.Enabled = false;
                tbxReservedSet.Enabled = false;
                btnDirection.Enabled = false;
                btnSR.Enabled = false;
                btnRead.Enabled = false;
                btnDefault.Enabled = false;
                btnUpdate.Enabled = false;
                btnDiagnosticCmd.Enabled = false;
                LoopScanWindow.btnLoopScanStart.Enabled = false;


                // The device learns of the disconnect from the MSC_CONNECT command with connectUI
                // at 0, sent through TransmitMessage like the connect request.
                g_mscTxConnect.connectUI = 0;
                TransmitMessage(PSC_CMD_ID_E.MSC_CONNECT);
            }
        }
        #endregion
    }
}
