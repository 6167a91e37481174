/*
 * Runs the command exchange with the converter from the UI side. ConnectActive sends at most one
 * pending command per call through TransmitMessage. PSC_CmdParse decodes each received reply from
 * buff into shared global structures, which later ConnectActive calls and the oscilloscope and
 * loop-scan windows use. Button handlers only raise click counters or flags, so commands go out in
 * ConnectActive's fixed priority order rather than at click time. Diagnostic fault and log replies
 * are unpacked row by row into string tables, and DiagnosticCmdAction writes them to tab-separated
 * files once the row index passes the configured count. Small regex helpers validate typed hex,
 * octal, binary and decimal text.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Net.Sockets;

namespace BiDCDCConvertor
{
    public partial class FMain : Form
    {
        /// <summary>
        /// First reacts to a change of the connect flag, then, when the send and receive indexes
        /// match, sends the single highest-priority pending command. Each branch consumes one count
        /// or clears one flag, so a click counter of 3 produces three sends over three calls.
        /// </summary>
        private void ConnectActive()
        {
            // The two history copies make each change fire on two calls in a row. When the flag
            // goes 0 to 1, call one sees Flag=1 and Pre=0, and call two sees Pre=1 and Pre2=0.
            // Call three finds all three equal and skips.
            if ((g_btnConnectFlag != g_btnConnectFlagPre) || (g_btnConnectFlagPre != g_btnConnectFlagPre2))
            {
                if (g_btnConnectFlag == 1)
                {
                    // On connect, sends MSC_CONNECT directly and queues one software version
                    // request, which the chain below sends later. It also clears the communication
                    // error text and the start-flag and length error counters.
                    g_mscTxConnect.connectUI = 1;//connect active
                    TransmitMessage(PSC_CMD_ID_E.MSC_CONNECT);
                    g_PSComm.swVersionTxCnt++;
                    g_errorCommStr = null;
                    g_PSComm.startFlagErrCnt = 0;
                    g_PSComm.dataLenErrCnt = 0;
                }
                else
                {
                    // On disconnect, closes the socket and hands the closed socket to the Wi-Fi
                    // test form. Both connect buttons are re-enabled so a new connection can be
                    // made.
                    sock.Close();
                    formWifiTest.mySock = sock;
                    formWifiTest.lblError.Text = "Disconnect to the servicer。。。。";
                    btnConn.Enabled = true;
                    formWifiTest.btnConn.Enabled = true;
                }
            }
            // The history is shifted only after the comparison above, so the comparison always
            // sees the values from the two previous calls.
            g_btnConnectFlagPre2 = g_btnConnectFlagPre;
            g_btnConnectFlagPre = g_btnConnectFlag;

            // A new command goes out only while connected and while the receive index equals the
            // send index. Otherwise the else branch below counts the waiting calls.
            if (
                (g_btnConnectFlag == 1)
                &&
                (g_receiveIndex == g_sendIndex)
                )
            {
                // The order of this chain is the priority order: run set, download start, download
                // data frames, load end, read, update, unlock, loop-scan start/data/stop, memory
                // query, info exchange, software version, then idle diagnostics.
                if (g_PSComm.btnStartClickCnt > 0)
                {
                    g_PSComm.btnStartClickCnt--;
                    TransmitMessage(PSC_CMD_ID_E.MSC_RUN_SET);
                }
                else if (g_PSComm.btnDownloadStartClickCnt > 0)
                {
                    g_PSComm.btnDownloadStartClickCnt--;
                    TransmitMessage(PSC_CMD_ID_E.MSC_DOWNLOAD_START);
                }
                else if (
                    (g_frameId > g_mscTxDownloadData.frameId) && (g_mscTxDownloadStart.startFlag == 8192)
                    )
                {

                    // Data frames are sent only while the download start flag holds 8192 and the
                    // transmit frame id is still below the total g_frameId. This branch therefore
                    // repeats on every call until the download is complete.
                    TransmitMessage(PSC_CMD_ID_E.MSC_DOWNLOAD_DATA);
                    g_PSComm.btnDownloadStartRetryCnt = 0;
                    // The progress percentage is the sent frame id over the total, for example
                    // frame 50 of 200 gives (50*100)/200 = 25 and shows "25%".
                    progressBarDownload.Value = g_mscTxDownloadData.frameId;
                    lblDownloadProcessBar.Text = "Download percent : " + ((float)(g_mscTxDownloadData.frameId * 100) / g_frameId).ToString("f0") + "%";
                    // When the transmit frame id has reached the total after this send, one
                    // load-end request is queued. That request goes out once the data branch stops
                    // matching.
                    if (g_frameId == g_mscTxDownloadData.frameId)
                    {
                        g_PSComm.downloadEndCnt++;
                    }
                }
                else if (g_PSComm.downloadEndCnt > 0)
                {
                    g_PSComm.downloadEndCnt--;
                    TransmitMessage(PSC_CMD_ID_E.MSC_LOAD_END);
                }
                else if (g_PSComm.btnReadClickCnt > 0)
                {
                    g_PSComm.btnReadClickCnt--;
                    TransmitMessage(PSC_CMD_ID_E.MSC_PARA_READ);
                }
                else if (g_PSComm.btnUpdateClickCnt > 0)
                {
                    g_PSComm.btnUpdateClickCnt--;
                    TransmitMessage(PSC_CMD_ID_E.MSC_PARA_UPDATE);
                }
                else if (g_PSComm.btnUnlockClickCnt > 0)
                {
                    g_PSComm.btnUnlockClickCnt--;
                    TransmitMessage(PSC_CMD_ID_E.MSC_UNLOCK);
                }
                else if (LoopScanWindow.g_loopScanStartFlag == 1)
                {
                    // The loop-scan flags are set to 1 by the loop-scan window and cleared here,
                    // so each request is sent exactly once per setting.
                    LoopScanWindow.g_loopScanStartFlag = 0;
                    TransmitMessage(PSC_CMD_ID_E.MSC_LOOPSCAN_START);
                }
                else if (LoopScanWindow.g_loopScanDataFlag == 1)
                {
                    LoopScanWindow.g_loopScanDataFlag = 0;
                    TransmitMessage(PSC_CMD_ID_E.MSC_LOOPSCAN_DATA);
                }
                else if (LoopScanWindow.g_loopScanEndFlag == 1)
                {
                    LoopScanWindow.g_loopScanEndFlag = 0;
                    TransmitMessage(PSC_CMD_ID_E.MSC_LOOPSCAN_STOP);

                }
                else if (g_PSComm.txAddressRWClickCnt > 0)
                {
                    g_PSComm.txAddressRWClickCnt--;
                    TransmitMessage(PSC_CMD_ID_E.MSC_MEMORY_QUERY);
                }
                else if (g_PSComm.infoExchangeTxFlag == 1)
                {
                    g_PSComm.infoExchangeTxFlag = 0;
                    // pcTimeUpdateFlag is set just before each info-exchange request, so that
                    // message carries the PC time flag.
                    g_mscTx.pcTimeUpdateFlag = 1;
                    TransmitMessage(PSC_CMD_ID_E.MSC_INFO_MSG_EXCHANGE);
                }
                else if (g_PSComm.swVersionTxCnt > 0)
                {
                    // This count is raised by the connect branch above, so the version request
                    // follows the connect message once nothing with higher priority is pending.
                    g_PSComm.swVersionTxCnt--;
                    TransmitMessage(PSC_CMD_ID_E.MSC_SW_VERSION);
                }
                else
                {
                    // Only when nothing is queued do the diagnostic transfer step and the
                    // loop-scan state machine get a turn.
                    DiagnosticCmdAction();
                    LoopScanWindow.ScanLoopMachine();
                }

                if (
                    (OsciWindow.g_osciOnFlag == 1)
                    &&
                    (g_PSComm.infoExchangeRxFlag == 1)
                    )
                {
                    // Clearing infoExchangeRxFlag here means each info-exchange reply, which sets
                    // the flag in PSC_CmdParse, is plotted once only.
                    g_PSComm.infoExchangeRxFlag = 0;
                    OsciWindow.OsciDataReading(OsciWindow.g_osciValue);                    
                }
            }
            else
            {
                // While the indexes differ, this counter grows on each call. Once it exceeds 5,
                // the receive index is forced to the send index so sending can resume.
                g_receiveIndexResumeCnt++;
                if (g_receiveIndexResumeCnt > 5)
                {
                    g_receiveIndex = g_sendIndex;
                }
            }

            // 如果在CAN界面窗口被关闭的情况下，框框会同时被取消勾选
            if (formCAN.g_canOnFlag == 1 && formCAN.g_canCloseFlag == 1)
            {
                cbx_can.Checked = false;
            }
        }

        /// <summary>
        /// Moves diagnostic data along in steps. It writes the fault table when its row index
        /// passes storageFaultIndex, sends one log request per call while diagnosticLogCnt is above
        /// zero, and after the log table is complete, writes it and starts the fault request.
        /// </summary>
        public void DiagnosticCmdAction()
        {
            //store diagnostic
            if (g_PSComm.diagnosticTimeIndex == ((g_mscTxDiagnosticFault.storageFaultIndex) + 1))
            {
                // The fault reply handler advances diagnosticTimeIndex once per packet. With
                // storageFaultIndex 4, the export fires when the index reaches 5, and the index is
                // reset so the export does not repeat.
                g_PSComm.diagnosticTimeIndex = 0;
                DiagnosticExportToExcel(g_targetPathDiagnosticFaultDataFileStr, g_faultDataRowStr, FEE_DIAGNOSTIC_FAULT_PACKETS_MAX);
                
            }

            //diagnostic 
            if (g_mscTxDiagnosticLog.diagnosticLogCnt > 0)
            {
                // The log counter is decremented after each request, so a count of 3 sends three
                // MSC_DIAGNOSTIC_LOG requests over three calls.
                TransmitMessage(PSC_CMD_ID_E.MSC_DIAGNOSTIC_LOG);
                g_mscTxDiagnosticLog.diagnosticLogCnt--;

                lblDiagnosticMessageInfoShow();
            }
            
            if (g_PSComm.diagnosticLogTimeIndex == ( ( g_mscTxDiagnosticLog.StorageLogIndex) + 1))
            {

                // When the log table is complete it is exported first. Then the fault index is
                // reset and a fault transfer is requested, so fault data always follows the log
                // data.
                g_PSComm.diagnosticLogTimeIndex = 0;
                DiagnosticExportToExcel(g_targetPathDiagnosticLogDataFileStr, g_logDataRowStr, FEE_DIAGNOSTIC_LOG_PACKETS_MAX);
                g_PSComm.diagnosticTimeIndex = 0;


                // The text box must hold a decimal number within UInt16 range, because
                // Convert.ToUInt16 throws on other text.
                g_mscTxDiagnosticFault.storageFaultIndex = Convert.ToUInt16(tbxDiagnosticDataIndex.Text, 10);
                // Values above 9 are clamped to 9, and the box is rewritten so the user sees the
                // value that was actually used.
                if (g_mscTxDiagnosticFault.storageFaultIndex > 9)
                {
                    g_mscTxDiagnosticFault.storageFaultIndex = 9;
                    tbxDiagnosticDataIndex.Text = g_mscTxDiagnosticFault.storageFaultIndex.ToString();
                }
                TransmitMessage(PSC_CMD_ID_E.MSC_DIAGNOSTIC_FAULT);
            }
        }
        /// <summary>
        /// Accepts only two-digit hex bytes separated by single spaces, such as "0A FF 12". It
        /// rejects the empty string, three-digit groups and double spaces.
        /// </summary>
        private static bool IsHexadecimal(string str)
        {
            bool isHex = System.Text.RegularExpressions.Regex.IsMatch(str, "^[A-Fa-f0-9 ]+$");
            if (isHex)
            {
                // n bytes written as "XX XX" take 3n-1 characters, so the length plus one must be
                // divisible by 3. "0A FF 12" has length 8, and 9 % 3 == 0.
                if (((str.Length + 1) % 3) != 0)
                {
                    isHex = false;
                }
                else
                {
                    if (str.Length > 2)
                    {
                        string[] splitStr;
                        splitStr = str.Split(' ');
                        int splitStrLength = (splitStr.Length - 1);
                        // For "0A FF 12", the split gives 3 parts, so splitStrLength is 2. The
                        // expected count (8+1)/3-1 is also 2, and there are 2 spaces, so all three
                        // counts agree.
                        int splitStrLength_cal = ((str.Length + 1) / 3 - 1);

                        int emptyCnt = System.Text.RegularExpressions.Regex.Matches(str, " ").Count;


                        if ((splitStrLength != splitStrLength_cal) || (emptyCnt != splitStrLength))
                        {
                            isHex = false;
                        }
                        else
                        {
                            // The separators must sit at positions 2, 5, 8 and so on. Any other
                            // character there fails the check.
                            for (int i = 0; i < str.Length; i++)
                            {
                                if (((i + 1) % 3) == 0)
                                {
                                    if (str[i] != ' ')
                                    {
                                        isHex = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Strings of length 2 pass without the split checks. Shorter strings fail,
                        // since one hex digit is not a byte.
                        if (str.Length < 2)
                        {
                            isHex = false;
                        }
                    }
                }
            }//if isHex
            return isHex;
        }

        public bool StrIsHexadecimal(string str)
        {
            // Unlike IsHexadecimal, this accepts one unspaced number with an optional 0x or 0X
            // prefix, such as "0x1F" or "1f".
            bool isHex = System.Text.RegularExpressions.Regex.IsMatch(str, "^(0[xX])?[A-Fa-f0-9]+$");
            return isHex;
        }

        public bool IsOctal(string str)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(str, "^[0-7]+$");
        }

        public bool IsBinary(string str)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(str, "^[0-1]+$");
        }

        public bool IsDecimal(string str)
        {
            // Allows an optional minus sign and an optional fractional point, and requires at
            // least one digit at the end. "-.5" and "12.75" match, while "5." and "-" do not.
            return System.Text.RegularExpressions.Regex.IsMatch(str, "^-?[0-9]*\\.?[0-9]+$");
        }

        void btnSend_Click(object sender, EventArgs e)
        {
            SendMessage(tbxMessage.Text);
        }

        void btnClean_Click(object sender, EventArgs e)
        {
            tbxMessage.Text = "";
            // The label shows a timestamp with the word Clear, as a record of when the message box
            // was emptied.
            lblSend.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine + "Clear";
        }

        private void SendMessage(string str)
        {
            // bytes starts empty, so invalid input still reaches Data_sending, as a zero-length
            // array, after the warning box.
            byte[] bytes = Encoding.Default.GetBytes("");
            if (!IsHexadecimal(str))
            {
                MessageBox.Show("Enter valid hexadecimal data. Separate multiple data with a single space");
            }
            else
            {
                string[] splitStr;
                splitStr = str.Split(' ');
                // One byte per space-separated group. IsHexadecimal has already guaranteed that
                // each group is exactly two hex digits.
                bytes = new byte[splitStr.Length];
                for (int i = 0; i < splitStr.Length; i++)
                {
                    if (splitStr[i].Length > 2)
                    {
                        break;
                    }
                    else
                    {
                        // Each group is parsed as base 16, for example "FF" becomes 255.
                        bytes[i] = Convert.ToByte(splitStr[i], 16);
                    }
                }
            }
            Data_sending(bytes);
        }


        private void btnPowerStart_Click(object sender, EventArgs e)
        {
            PowerStartStopControl();
        }

        /// <summary>
        /// Toggles the run state shown on the button and in g_mscTxRun.setUIRun. The toggle is
        /// queued as a click count, so the MSC_RUN_SET message is sent later by ConnectActive.
        /// </summary>
        public void PowerStartStopControl()
        {
            // While any download state is set, forcing the flag to 1 sends the toggle below into
            // the stop branch. A click during or after a download therefore always requests stop.
            if (g_mscTxDownloadStart.startFlag != 0)
            {
                g_btnPowerStartFlag = 1;
            }
            if (g_btnPowerStartFlag == 0)
            {
                g_btnPowerStartFlag = 1;
                btnPowerStart.Text = "Power Stop";
                btnPowerStart.BackColor = System.Drawing.Color.Red;
                g_mscTxRun.setUIRun = 1;
            }
            else
            {
                g_btnPowerStartFlag = 0;
                btnPowerStart.Text = "Power Start";
                btnPowerStart.BackColor = System.Drawing.Color.SpringGreen;
                g_mscTxRun.setUIRun = 0;
            }


            // 8192 locks the button during a download. LOAD_END_CMD, set by the MSC_LOAD_END reply,
            // unlocks it.
            if (g_mscTxDownloadStart.startFlag == 8192)
            {
                btnPowerStart.Enabled = false;
                btnPowerStart.BackColor = System.Drawing.Color.Transparent;
            }
            else if (g_mscTxDownloadStart.startFlag == LOAD_END_CMD)
            {
                btnPowerStart.Enabled = true;
                btnPowerStart.BackColor = System.Drawing.Color.SpringGreen;
            }

            // Every call queues one run-set message, whichever way the toggle went.
            g_PSComm.btnStartClickCnt++;
        }

        /// <summary>
        /// Splits the stored status byte into four fields held in shared static strings, which
        /// DiagnosticRowStr reads straight afterwards. Bit 0 is the direction, bit 1 is the SR
        /// enable, bits 2-4 are the run status and bits 5-7 are the work mode. For example, 0x2D
        /// gives HV-&gt;BUS, Disable, B_RAMP and CV MODE.
        /// </summary>
        public static void DiagnosticCmdParse(byte statusStore)
        {
            if (((statusStore & 0x01)) == 0x01)
            {
                directionStr = "HV->BUS";
            }
            else
            {
                directionStr = "BUS->HV";
            }


            if (((statusStore & 0x02) >> 1) == 0x01)
            {
                srEnStr = "Enable";
            }
            else
            {
                srEnStr = "Disable";
            }

            // A 3-bit run status value of 0 or of 5 to 7 falls to "STOP".
            if (((statusStore & 0x1C) >> 2) == 0x01)
            {
                runStatusStr = "F_RAMP";
            }
            else if (((statusStore & 0x1C) >> 2) == 0x02)
            {
                runStatusStr = "F_RUN";
            }

            else if (((statusStore & 0x1C) >> 2) == 0x03)
            {
                runStatusStr = "B_RAMP";
            }
            else if (((statusStore & 0x1C) >> 2) == 0x04)
            {
                runStatusStr = "B_RUN";
            }
            else
            {
                runStatusStr = "STOP";
            }


            // A work-mode value other than 1 or 2 is shown as "ST MODE".
            if (((statusStore & 0xE0) >> 5) == 0x01)
            {
                workModeStr = "CV MODE";
            }
            else if (((statusStore & 0xE0) >> 5) == 0x02)
            {
                workModeStr = "CC MODE";
            }
            else
            {
                workModeStr = "ST MODE";
            }
        }


        /// <summary>
        /// Builds a list of the names of all set fault bits, each followed by a semicolon. For
        /// example, 0x0005 gives entries 0 and 2 of g_faultTableStr. The table must have 16
        /// entries.
        /// </summary>
        public static string DiagnosticFaultStr(ushort fault)
        {
            string faultStr = null;
            for (ushort i = 0; i < 16; i++)
            {
                if ((fault & (1 << i)) != 0)
                {
                    faultStr = faultStr + g_faultTableStr[i] + ";";
                }
            }
            // When no bit is set, the result stays null, and string concatenation by the callers
            // turns it into empty text.
            return faultStr;
        }


        //get diagnostic data

        public unsafe static void DiagnosticRowStr(int packetIndexOffset, string[,] row, ushort index)
        {
            // Copies one diagnostic packet out of buff, decodes it, and fills one row of the given
            // table. The decoded values are also left in the shared g_PSComm and
            // g_feeDiagnosticFrame fields, where the fault reply handler reads them for its label
            // text.
            FEE_DATA_U fee_data = new FEE_DATA_U();
            unsafe
            {

                // The packet is read at DIAGNOSTIC_DATA_OFFSET plus packetIndexOffset, which the
                // callers set to packet number times the packet size.
                for (int i = 0; i < FEE_DIAGNOSTIC_PACKET_DATA_SIZE; i++)
                {
                    fee_data.data[i] = (buff[i + DIAGNOSTIC_DATA_OFFSET + packetIndexOffset]);
                }
                // feeDate is packed as follows: bits 0-5 are the year offset from 2000, 6-9 the
                // month, 10-14 the day, 15-19 the hour, 20-25 the minute and 26-31 the second. For
                // example, a minute field of 45 gives minute 45.
                g_PSComm.diagnosticTimeYear = (ushort)(2000 + (fee_data.feeDiagnosticFrame.feeDate & 0x3F));
                g_PSComm.diagnosticTimeMonth = (byte)((fee_data.feeDiagnosticFrame.feeDate >> 6) & 0xF);
                g_PSComm.diagnosticTimeDay = (byte)((fee_data.feeDiagnosticFrame.feeDate >> 10) & 0x1F);
                g_PSComm.diagnosticTimeHour = (byte)((fee_data.feeDiagnosticFrame.feeDate >> 15) & 0x1F);
                g_PSComm.diagnosticTimeMin = (byte)((fee_data.feeDiagnosticFrame.feeDate >> 20) & 0x3F);
                g_PSComm.diagnosticTimeSec = (byte)((fee_data.feeDiagnosticFrame.feeDate >> 26) & 0x3F);


                g_feeDiagnosticFrame.cllcFault = fee_data.feeDiagnosticFrame.cllcFault;
                // The stored currents are in tenths, so a raw 123 becomes 12.3.
                g_PSComm.diagnosticCbus = fee_data.feeDiagnosticFrame.cbusFastFilt * 0.1f;
                g_PSComm.diagnosticChv = fee_data.feeDiagnosticFrame.chvDeepFilt * 0.1f;
                // Temperatures are stored with a +40 offset, so a raw 65 becomes 25.
                g_PSComm.diagnosticAmbTemp = (Int16)(fee_data.feeDiagnosticFrame.envTemp - 40);
                g_PSComm.diagnosticllcBusMosTemp = (Int16)(fee_data.feeDiagnosticFrame.llcBusMosTemp - 40);
                g_PSComm.diagnosticllcHvMosTemp = (Int16)(fee_data.feeDiagnosticFrame.llcHvMosTemp - 40);
                g_PSComm.diagnosticPCBTemp = (Int16)(fee_data.feeDiagnosticFrame.llcPCBTemp - 40);

                //cllc status parse
                DiagnosticCmdParse(fee_data.feeDiagnosticFrame.cllcStatus);


                // The fault text is built before the bounds check, so the shared fields are
                // updated even when no row is written.
                string diagnosticFaultSingleStr = DiagnosticFaultStr(g_feeDiagnosticFrame.cllcFault);

                // An index at or beyond the table's row count writes nothing, so a reply with too
                // large an index cannot overrun the table.
                if (index >= row.GetLength(0))
                {
                    return;
                }

                //write to the data pool
                row[index, 0] = index.ToString();
                row[index, 1] = g_PSComm.diagnosticTimeYear.ToString() + "/" + g_PSComm.diagnosticTimeMonth.ToString()
                    + "/" + g_PSComm.diagnosticTimeDay.ToString();
                row[index, 2] = g_PSComm.diagnosticTimeHour.ToString("d2") + ":" + g_PSComm.diagnosticTimeMin.ToString("d2")
                    + ":" + g_PSComm.diagnosticTimeSec.ToString("d2");
                // The fault word is written as four upper-case hex digits, for example 0x00A3.
                row[index, 3] = "0x" + fee_data.feeDiagnosticFrame.cllcFault.ToString("X4");
                row[index, 4] = directionStr;
                row[index, 5] = srEnStr;
                row[index, 6] = runStatusStr;
                row[index, 7] = workModeStr;
                row[index, 8] = fee_data.feeDiagnosticFrame.resonantFreq.ToString();
                row[index, 9] = fee_data.feeDiagnosticFrame.vbusFastFilt.ToString();
                row[index, 10] = g_PSComm.diagnosticCbus.ToString();
                row[index, 11] = fee_data.feeDiagnosticFrame.vhvFastFilt.ToString();
                row[index, 12] = g_PSComm.diagnosticChv.ToString();
                row[index, 13] = "0x" + fee_data.feeDiagnosticFrame.frameAddress.ToString("X4");

                row[index, 14] = g_PSComm.diagnosticllcBusMosTemp.ToString();
                row[index, 15] = g_PSComm.diagnosticllcHvMosTemp.ToString();
                row[index, 16] = g_PSComm.diagnosticAmbTemp.ToString();
                row[index, 17] = g_PSComm.diagnosticPCBTemp.ToString();
                // The last column repeats the fault code with the decoded fault names, in the same
                // format as the on-screen list.
                row[index, 18] = " Error code:[0x" + fee_data.feeDiagnosticFrame.cllcFault.ToString("X4") + "]:" + diagnosticFaultSingleStr;

            }
        }


        /// <summary>
        /// Decodes the reply that has just been received. It overlays the payload bytes on the
        /// PS_DATA_U union, then copies the fields for the command in g_PSComm.cmd into the global
        /// state. Any reply clears the communication timeout count.
        /// </summary>
        public unsafe void PSC_CmdParse()
        {


            PS_DATA_U ps_data;

            //clear the commune error to be 0
            g_PSComm.commTimeouts = 0;

            //transform the received hex data to struct by buff
            ps_data = new PS_DATA_U();
            unsafe
            {

                // Bytes are copied at the same index they hold in buff, starting at PSC_DATA. The
                // copy is limited both by the declared data length and by the union size, so a
                // long length cannot write past the union.
                for (int i = PSC_DATA; (i < g_PSComm.dataLen + PSC_DATA) && (i < sizeof(PS_DATA_U)); i++)
                {
                    ps_data.buff[i] = (buff[i]);
                }


                // Command ids without a case here are accepted, clearing the timeout count, but
                // change nothing else.
                switch (g_PSComm.cmd)
                {
                    case (byte)PSC_CMD_ID_E.MSC_LOOPSCAN_START:
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_LOOPSCAN_DATA:
                        if (ps_data.mscRxLoopScanData.loopScanDataStatus > 0)
                        {
                            LoopScanWindow.g_loopScanDataStatus = ps_data.mscRxLoopScanData.loopScanDataStatus;
                            LoopScanWindow.g_loopScanDataIndex = ps_data.mscRxLoopScanData.loopScanDataIndex;
                            LoopScanWindow.g_loopScanFrequency = ps_data.mscRxLoopScanData.loopScanFrequency;
                            LoopScanWindow.g_loopScanDftReal = ps_data.mscRxLoopScanData.loopScanDftReal;
                            LoopScanWindow.g_loopScanDftImage = ps_data.mscRxLoopScanData.loopScanDftImage;
                        }

                        break;

                    case (byte)PSC_CMD_ID_E.MSC_LOOPSCAN_STOP:
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_DOWNLOAD_START:

                        // The device's start flag is copied into the transmit structure, and that
                        // is what ConnectActive tests against 8192 to enable data frames.
                        g_mscTxDownloadStart.startFlag = ps_data.mscRxDownloadStart.startFlag;
                        g_mscRxDownloadStart.app = ps_data.mscRxDownloadStart.app;

                        // If app is not 1, the frame counters restart: the transmit id goes to 0
                        // and the receive id to 255.
                        if (g_mscRxDownloadStart.app == 1)
                        {
                            g_PSComm.btnDownloadStartFlag = 1;
                            g_PSComm.loadStartDly = 0;
                        }
                        else
                        {
                            g_mscTxDownloadData.frameId = 0;
                            g_mscRxDownloadData.frameId = 255;

                        }
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_DOWNLOAD_DATA:
                        g_mscRxDownloadData.dataFlag = ps_data.mscRxDownloadData.dataFlag;
                        g_mscRxDownloadData.frameId = ps_data.mscRxDownloadData.frameId;
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_LOAD_END:
                        g_mscRxDownloadEnd.endFlag = ps_data.mscRxDownloadEnd.endFlag;
                        g_mscRxDownloadEnd.checksum = ps_data.mscRxDownloadEnd.checksum;
                        // LOAD_END_CMD marks the download finished. ConnectActive stops sending data
                        // frames, and PowerStartStopControl re-enables the button.
                        g_mscTxDownloadStart.startFlag = LOAD_END_CMD;
                        // loadEndDly is reset here, at the moment the load-end reply arrives.
                        g_PSComm.loadEndDly = 0;
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_CONNECT:
                        g_mscRxConnect.reserved = ps_data.mscRxConnect.reserved;
                        // In cllcCmd, bit 0 is the direction and bit 1 is the SR enable. Both the
                        // shown and the transmit copies are loaded, so the next outgoing command
                        // repeats the device's current settings.
                        g_PSComm.direction = (byte)(ps_data.mscRxConnect.cllcCmd & 0x01);
                        g_PSComm.directionTx = (byte)(ps_data.mscRxConnect.cllcCmd & 0x01);
                        g_PSComm.setSREn = (byte)((ps_data.mscRxConnect.cllcCmd >> 1) & 0x01);
                        g_PSComm.setSREnTx = (byte)((ps_data.mscRxConnect.cllcCmd >> 1) & 0x01);
                        g_mscRxConnect.OutputFeaturePower = ps_data.mscRxConnect.OutputFeaturePower;
                        // Set-points read back from the device go into the update structure, so a
                        // later parameter update sends them back unchanged unless the user edits
                        // them.
                        g_mscTxParaUpdate.requiredVout = ps_data.mscRxConnect.requiredVout;
                        g_mscTxParaUpdate.requiredPout = ps_data.mscRxConnect.requiredPout;
                        g_mscTxParaUpdate.requiredIout = ps_data.mscRxConnect.requiredIout;
                        g_mscTxParaUpdate.reservedSet = ps_data.mscRxConnect.reservedSet;

                        // g_paraReadFlag is set to 1 here and after a parameter read.
                        g_paraReadFlag = 1;
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_INFO_MSG_EXCHANGE:


                        //word 6,7
                        g_mscRx.runTimeTotal = ps_data.mscRx.runTimeTotal;

                        //word 7
                        g_mscRx.runTime = ps_data.mscRx.runTime;

                        //word 8
                        g_PSComm.cllcState = (ps_data.mscRx.cllcState);
                        // cllcState is decoded as: bit 0 direction, bit 1 SR enable, bits 2-4 work
                        // mode, bits 5-7 loop mode, bit 8 fan on, bits 9-11 fault level, bits
                        // 16-23 resonant frequency and bits 24-31 fan PWM duty.
                        g_PSComm.direction = (byte)(g_PSComm.cllcState & 0x01);
                        g_PSComm.setSREn = (byte)((g_PSComm.cllcState >> 1) & 0x01);
                        g_PSComm.cllcWorkMode = (byte)((g_PSComm.cllcState >> 2) & 0x7);
                        g_PSComm.loopRunMode = (byte)((g_PSComm.cllcState >> 5) & 0x7);
                        g_PSComm.fanRunStatus = (byte)((g_PSComm.cllcState >> 8) & 0x1);
                        g_PSComm.dcdcFaultLevel = (byte)((g_PSComm.cllcState >> 9) & 0x7);
                        g_PSComm.resonantFreq = (byte)((g_PSComm.cllcState >> 16) & 0xFF);
                        g_PSComm.fanPwmDuty = (byte)((g_PSComm.cllcState >> 24) & 0xFF);


                        //word 9
                        g_PSComm.vbusDeepFilt = ps_data.mscRx.vbusDeepFilt;
                        // Live currents are in hundredths, so a raw 1234 becomes 12.34. Diagnostic
                        // records use tenths instead.
                        g_PSComm.cbusDeepFilt = ps_data.mscRx.cbusDeepFilt * 0.01f;
                        // The negated copies give the same current with the opposite sign.
                        g_PSComm.cbusDeepFilt_inv = -(g_PSComm.cbusDeepFilt);
                        g_PSComm.cbusRDeepFilt = ps_data.mscRx.cbusRDeepFilt * 0.01f;

                        //word10
                        g_PSComm.vhvDeepFilt = ps_data.mscRx.vhvDeepFilt;
                        g_PSComm.chvDeepFilt = ps_data.mscRx.chvDeepFilt * 0.01f;
                        g_PSComm.chvDeepFilt_inv = -(g_PSComm.chvDeepFilt);
                        g_PSComm.chvRDeepFilt = ps_data.mscRx.chvRDeepFilt * 0.01f;
                        g_mscRx.vcc3V3P = ps_data.mscRx.vcc3V3P;
                        g_mscRx.vgdBus = ps_data.mscRx.vgdBus;
                        g_mscRx.vgdHv = ps_data.mscRx.vgdHv;


                        //word 11 
                        g_mscRx.envTemp = ps_data.mscRx.envTemp;
                        g_mscRx.llcBusMosTemp = ps_data.mscRx.llcBusMosTemp;
                        g_mscRx.llcHvMosTemp = ps_data.mscRx.llcHvMosTemp;

                        //word 12 
                        g_mscRx.llcPCBTemp = ps_data.mscRx.llcPCBTemp;
                        g_mscRx.cllcFault = ps_data.mscRx.cllcFault;
                        g_mscRx.testReserved = ps_data.mscRx.testReserved;

                        //通讯正常的情况下，给历史记录负值
                        g_PSComm.cllcFaultHistory = (UInt16)(g_PSComm.cllcFaultHistory | g_mscRx.cllcFault);

                        // This flag lets ConnectActive pass the new values to the oscilloscope
                        // once.
                        g_PSComm.infoExchangeRxFlag = 1;

                        // The oscilloscope channel array is refreshed on every info reply, whether
                        // or not the oscilloscope is on.
                        OsciValueLoad();

                        break;

                    case (byte)PSC_CMD_ID_E.MSC_PARA_READ:
                        g_mscRxParaRead.reserved5 = ps_data.mscRxParaRead.reserved5;
                        g_mscRxParaRead.reserved6 = ps_data.mscRxParaRead.reserved6;
                        g_mscRxParaRead.reserved7 = ps_data.mscRxParaRead.reserved7;
                        g_mscRxParaRead.ManufactureDate = ps_data.mscRxParaRead.ManufactureDate;
                        g_mscRxParaRead.runTimeMinTotal = ps_data.mscRxParaRead.runTimeMinTotal;

                        // The direction and SR bits in the parameter read reply use the same
                        // layout as in the connect reply.
                        g_PSComm.direction = (byte)(ps_data.mscRxParaRead.cllcCmd & 0x01);
                        g_PSComm.directionTx = (byte)(ps_data.mscRxParaRead.cllcCmd & 0x01);
                        g_PSComm.setSREn = (byte)((ps_data.mscRxParaRead.cllcCmd >> 1) & 0x01);
                        g_PSComm.setSREnTx = (byte)((ps_data.mscRxParaRead.cllcCmd >> 1) & 0x01);
                        g_mscTxParaUpdate.requiredVout = ps_data.mscRxParaRead.requiredVout;
                        g_mscTxParaUpdate.requiredPout = ps_data.mscRxParaRead.requiredPout;
                        g_mscTxParaUpdate.requiredIout = ps_data.mscRxParaRead.requiredIout;
                        g_mscTxParaUpdate.reservedSet = ps_data.mscRxParaRead.reservedSet;

                        g_paraReadFlag = 1;
                        break;
                    case (byte)PSC_CMD_ID_E.MSC_SW_VERSION:
                        g_mscRxSwVersion = ps_data.mscRxSwVersion;
                        g_powerTypeCodeStr = null;
                        // The power type code is rebuilt from exactly 12 bytes, one character each
                        // through Chr.
                        for (int i = 0; i < 12; i++)
                        {
                            g_powerTypeCodeStr = g_powerTypeCodeStr + Chr((ps_data.mscRxSwVersion.checksumPage.powerTypeCode[i]));
                        }

                        break;

                    case (byte)PSC_CMD_ID_E.MSC_MEMORY_QUERY:

                        g_mscRxMemoryQuery.specifiedAddress = ps_data.mscRxMemoryQuery.specifiedAddress;
                        g_mscRxMemoryQuery.specifiedAddressData = ps_data.mscRxMemoryQuery.specifiedAddressData;
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_UNLOCK:

                        g_mscRxUnlock.reserved = ps_data.mscRxUnlock.reserved;
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_RUN_SET:
                        g_mscRxRun.setUIRun = ps_data.mscRxRun.setUIRun;
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_PARA_UPDATE:

                        g_mscRxParaUpdate.reserved = ps_data.mscRxParaUpdate.reserved;
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_DIAGNOSTIC_FAULT:


                        // The reply carries the row index of its first packet. Each packet in the
                        // frame takes the next row, so after a frame the index has advanced by
                        // FEE_DIAGNOSTIC_FAULT_PACKETS_PER_FRAME, ready for the export check in
                        // DiagnosticCmdAction.
                        g_PSComm.diagnosticTimeIndex = ps_data.mscRxDiagnosticFault.diagnosticTimeIndex;
                        for (int i = 0; i < FEE_DIAGNOSTIC_FAULT_PACKETS_PER_FRAME; i++)
                        {

                            //1.do the data convert to string
                            DiagnosticRowStr(i * FEE_DIAGNOSTIC_PACKET_DATA_SIZE, g_faultDataRowStr, g_PSComm.diagnosticTimeIndex);

                            //2.the strshow for the nomal client
                            if (g_PSComm.diagnosticTimeIndex == 0)
                            {
                                // Row 0 starts a new transfer, so the label text is replaced by a
                                // header naming the export files. Each later packet appends one
                                // line to it.
                                g_lblDiagnosticFaultDataShowStr = "Export diagnostic data sucessfully, data files path：" + Environment.NewLine + g_targetPathDiagnosticFaultDataFileStr
                                    + "       ( && the same path:  " + g_diagnosticLogDataFileNameStr + ")" + Environment.NewLine;
                            }

                            // This line uses the shared time and fault values that
                            // DiagnosticRowStr has just decoded for the same packet, which is why
                            // it must follow that call.
                            g_lblDiagnosticFaultDataShowStr = g_lblDiagnosticFaultDataShowStr + " Power stop @ " +
                                g_PSComm.diagnosticTimeYear.ToString() + "/" + g_PSComm.diagnosticTimeMonth.ToString()
                                    + "/" + g_PSComm.diagnosticTimeDay.ToString() + " " + g_PSComm.diagnosticTimeHour.ToString("d2") 
                                    + ":" + g_PSComm.diagnosticTimeMin.ToString("d2") + ":" + g_PSComm.diagnosticTimeSec.ToString("d2")
                                    + " Error code:[0x" + g_feeDiagnosticFrame.cllcFault.ToString("X4") + "]:" + DiagnosticFaultStr(g_feeDiagnosticFrame.cllcFault) + Environment.NewLine;

                            g_PSComm.diagnosticTimeIndex++;
                        }
                        break;

                    case (byte)PSC_CMD_ID_E.MSC_DIAGNOSTIC_LOG:

                        // Log frames fill g_logDataRowStr in the same way as fault frames fill the
                        // fault table, and DiagnosticCmdAction compares the resulting index with
                        // StorageLogIndex + 1.
                        g_PSComm.diagnosticLogTimeIndex = ps_data.mscRxDiagnosticLog.diagnosticTimeIndex;
                        for (int i = 0; i < FEE_DIAGNOSTIC_LOG_PACKETS_PER_FRAME; i++)
                        {

                            //1.do the data convert to string
                            DiagnosticRowStr(i * FEE_DIAGNOSTIC_PACKET_DATA_SIZE, g_logDataRowStr, g_PSComm.diagnosticLogTimeIndex);

                            //2.the show for the nomal client
                            if (g_PSComm.diagnosticLogTimeIndex == 0)
                            {
                                // Only row 0 sets the log label. Log packets add no per-row lines.
                                g_lblDiagnosticLogDataShowStr = "Export diagnostic data sucessfully, data path：" + Environment.NewLine + g_targetPathDiagnosticLogDataFileStr + Environment.NewLine;
                            }

                            g_PSComm.diagnosticLogTimeIndex++;
                        }
                        break;
                }//switch		
            }//unsafe
        }//PSC_CmdParse


        /// <summary>
        /// Fills the 20 oscilloscope channels, indexes 0 to 19, from the latest decoded values.
        /// Channels 16 and 17 are computed products of current and voltage, and channel 18 comes
        /// from the efficiency text box.
        /// </summary>
        public void OsciValueLoad()
        {
            OsciWindow.g_osciValue[0] = g_PSComm.vbusDeepFilt;
            OsciWindow.g_osciValue[1] = g_PSComm.vhvDeepFilt;
            OsciWindow.g_osciValue[2] = g_mscRx.vgdBus;
            OsciWindow.g_osciValue[3] = g_mscRx.vgdHv;
            OsciWindow.g_osciValue[4] = g_mscRx.vcc3V3P;
            OsciWindow.g_osciValue[5] = g_PSComm.cbus;
            OsciWindow.g_osciValue[6] = g_PSComm.chv;
            OsciWindow.g_osciValue[7] = g_PSComm.cbusRDeepFilt;
            OsciWindow.g_osciValue[8] = g_PSComm.chvRDeepFilt;
            OsciWindow.g_osciValue[9] = g_PSComm.fanPwmDuty;
            OsciWindow.g_osciValue[10] = g_PSComm.resonantFreq;
            OsciWindow.g_osciValue[11] = (short)(g_mscRx.cllcFault);
            OsciWindow.g_osciValue[12] = g_mscRx.envTemp;
            OsciWindow.g_osciValue[13] = g_mscRx.llcPCBTemp;
            OsciWindow.g_osciValue[14] = g_mscRx.llcBusMosTemp;
            OsciWindow.g_osciValue[15] = g_mscRx.llcHvMosTemp;
            // For example, a current of 2.5 and a voltage of 48 give 120 on channel 16.
            OsciWindow.g_osciValue[16] = g_PSComm.cbus * g_PSComm.vbusDeepFilt;
            OsciWindow.g_osciValue[17] = g_PSComm.chv * g_PSComm.vhvDeepFilt;
            // This runs inside reply parsing on the receive thread, which can read the box while
            // the UI timer rewrites it: text that does not parse keeps the last value.
            decimal efficiency;
            if (decimal.TryParse(tbxEfficiency.Text, out efficiency))
                OsciWindow.g_osciValue[18] = (float)efficiency;
            OsciWindow.g_osciValue[19] = g_mscRx.testReserved;
        }

        /// <summary>
        /// Overwrites the file at path with a tab-separated table in UTF-16 encoding. The file has
        /// a header row of column names, then blockSize rows, and each cell is cleared after it is
        /// copied so the next transfer starts with an empty table. row must have at least blockSize
        /// rows.
        /// </summary>
        public static void DiagnosticExportToExcel(string path, string[,] row, int blockSize)
        {
            // Excel instances are closed first, so that an open copy of the file does not block
            // the write.
            KillSpecialExcel();

			StreamWriter file_writer = null;
            try
            {
                // append is false, so each export replaces the previous file contents.
                file_writer = new StreamWriter(path, false, Encoding.Unicode);
                //先在文件中写入数据类型标头
                StringBuilder strRow = new StringBuilder();
                for (int i = 0; i < DIAGNOSTIC_COLUMN_SIZE; i++)
                {
                    strRow.Append(g_columnNameStr[i] + "\t");
                }

                strRow.Append(Environment.NewLine);
                //然后一行一行的拼接

                for (int i = 0; i < blockSize; i++)
                {
                    for (int j = 0; j < DIAGNOSTIC_COLUMN_SIZE; j++)
                    {
                        strRow.Append(row[i, j] + "\t");
                        row[i, j] = null;
                    }
                    strRow.Append(Environment.NewLine);
                }
                file_writer.Write(strRow.ToString());
                file_writer.Flush();
            }
            catch (IOException fileEx)
            {
                // Only IOException is reported here; other exceptions pass to the caller. The
                // writer is still closed in finally either way.
                MessageBox.Show("Close the Excel file..and try again\n\n" + fileEx);
            }

            finally
            {
                if (file_writer != null)
                {
                    file_writer.Close();
                    file_writer.Dispose();
                }
            }
        }//DiagnosticExportToExcel()


		/// <summary>
		/// Acts on every running process named EXCEL, not only on one that holds the export file.
		/// </summary>
		private static void KillSpecialExcel()  
		{  
			foreach (Process p in Process.GetProcessesByName("EXCEL"))  
			{  
				if (!p.HasExited)//如果Excel没有关闭  
				{  
					// CloseMainWindow returns false when the close request could not be posted,
					// for example when there is no main window. In that case the process is
					// killed.
					if (!p.CloseMainWindow())//如果没有关闭  
					{  
						p.Kill();//杀死Excel进程  
					}  
					// Close releases this Process object's handle; it does not end the process.
					p.Close();
				}  
			}  
		}
	}
}
