/*
 * Reassembles converter frames from TCP reads byte by byte and turns the stored state into the
 * form's status display. ReceiveMessage is the socket callback: it copies each read, passes it
 * through Data_Reading and Data_Checked to PSC_RecvProc, logs it as hex and re-arms the receive.
 * PSC_RecvProc keeps its position in g_PSComm.rxLen across calls, checks the length with
 * PSC_CheckParam, then checks the end byte and AlgCrc16 before handing a whole frame to
 * PSC_CmdParse. PSC_TimeoutCheck drops a frame that stalls part way. InformationShow paints
 * g_PSComm and g_mscRx values onto the controls, steps the download start and end sequences, and
 * lights the fault buttons through FaultLedCheck. Most of the remaining handlers set flags and
 * counters in g_PSComm.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Drawing.Drawing2D;



namespace BiDCDCConvertor
{
    public partial class FMain : Form
    {
        //============================================PSC===============================================================

        public unsafe UInt16 PSC_CheckParam()
        {
            // Returns 1 only when g_PSComm.cmd is a known command and the 16-bit length from the
            // header equals the size of that command's converter-to-GUI struct; an unknown command
            // or any other length gives 0. Taking sizeof of these structs is why the method is
            // unsafe. MSC_LOAD_END is checked against the download-end struct.
            switch ((PSC_CMD_ID_E)g_PSComm.cmd)
            {
                case PSC_CMD_ID_E.MSC_LOOPSCAN_START: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_LOOPSCAN_START_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_LOOPSCAN_DATA: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_LOOPSCAN_DATA_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_LOOPSCAN_STOP: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_LOOPSCAN_STOP_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_DOWNLOAD_START: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_DOWNLOAD_START_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_DOWNLOAD_DATA: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_DOWNLOAD_DATA_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_LOAD_END: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_DOWNLOAD_END_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_CONNECT: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_CONNECT_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_INFO_MSG_EXCHANGE: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_PARA_READ: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_PARA_READ_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_SW_VERSION: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_SW_VERSION_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_MEMORY_QUERY: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_MEMORY_QUERY_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_UNLOCK: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_UNLOCK_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_RUN_SET: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_RUN_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_PARA_UPDATE: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_PARA_UPDATE_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_DIAGNOSTIC_FAULT: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_DIAGNOSTIC_FAULT_MSG)) return 0; break;
                case PSC_CMD_ID_E.MSC_DIAGNOSTIC_LOG: if (g_PSComm.dataLen != sizeof(MSC_CLLC2GUI_DIAGNOSTIC_LOG_MSG)) return 0; break;
                default: return 0;
            }
            return 1;
        }

        /// <summary>
        /// Runs once per received byte as a state machine whose position is g_PSComm.rxLen, so a
        /// frame may arrive spread over several reads. Byte 1 is the head, byte 2 the command, byte
        /// 3 an index kept in g_receiveIndex, and bytes 4 and 5 the data length, low byte first;
        /// the data and the end byte follow. Any path that does not return early falls through to
        /// the reset at the bottom, so a bad head, a refused length or a completed frame all
        /// restart the search at the next byte.
        /// </summary>
        public void PSC_RecvProc(Byte ch)
        {
            // Any arriving byte clears the gap counter that PSC_TimeoutCheck uses to drop a
            // stalled frame.
            g_PSComm.rxSpaceTimeouts = 0;

            buff[g_PSComm.rxLen] = ch; g_PSComm.rxLen++;
            if (g_PSComm.rxLen == 1)
            {
                // A byte that is not the head is logged in hex and counted, then dropped by the
                // reset below; only a head byte keeps rxLen at 1.
                if (ch != MSC_MASTER_FRAME_HEAD)
                {
                    g_errorCommStr += ch.ToString("X2") + " ";
                    g_PSComm.startFlagErrCnt++;
                }
                else return;
            }
            else if (g_PSComm.rxLen == 2)
            {
                g_PSComm.cmd = ch;
                return;
            }
            else if (g_PSComm.rxLen == 3)
            {
                g_receiveIndex = ch;
                return;
            }
            else if (g_PSComm.rxLen == 4)
            {
                g_PSComm.dataLen = ch;
                return;
            }
            else if (g_PSComm.rxLen == 5)
            {
                // Adds the high byte: 0x10 then 0x00 gives dataLen 16, and 0x00 then 0x01 gives
                // 256.
                g_PSComm.dataLen += (UInt16)(ch << 8);
                // The frame is refused if its length does not match the command or if data plus
                // control bytes would reach PSC_BUFF_MAX_LEN; the command and length are logged
                // and dataLenErrCnt counts it.
                if (PSC_CheckParam() != 1 || (g_PSComm.dataLen + PSC_CTRL_LEN >= PSC_BUFF_MAX_LEN))
                {
                    g_errorCommStr += "cmd: " + g_PSComm.cmd.ToString("X2") + " length:" + g_PSComm.dataLen.ToString("X2") + " ";
                    g_PSComm.dataLenErrCnt++;
                }
                else return;
            }
            else if (g_PSComm.rxLen < (g_PSComm.dataLen + PSC_CTRL_LEN)) return;

            else if (g_PSComm.rxLen == (g_PSComm.dataLen + PSC_CTRL_LEN))
            {
                // The last byte of the frame must be the end marker; otherwise the frame counts as
                // a CRC error without the CRC being run.
                if (ch != MSC_FRAME_HEAD_EOI) g_PSComm.crcCheckErrCnt += 1;
                else
                {
                    // The CRC covers dataLen + 6 bytes starting right after the head: the command,
                    // the index, the two length bytes, the data and the two bytes after it.
                    // Example: dataLen 16 gives 22 bytes, buff[1] through buff[22].
                    Byte[] buffCRC = new Byte[g_PSComm.dataLen + 6];
                    for (int i = 0; i < g_PSComm.dataLen + 6; i++)
                    {
                        buffCRC[i] = buff[i + 1];
                    }
                    // A frame is accepted only when AlgCrc16 over these bytes returns zero. Only
                    // then does PSC_CmdParse run, while buff and the header fields in g_PSComm
                    // still hold this frame.
                    if (AlgCrc16(buffCRC, (UInt32)g_PSComm.dataLen + 6) != 0) g_PSComm.crcCheckErrCnt += 1;
                    else PSC_CmdParse();
                }
            }
            // This reset is reached after a bad head, a refused length or the end byte, whether
            // the CRC passed or not; the next byte is then expected to be a head.
            g_PSComm.rxLen = 0;
        }
        /// <summary>
        /// Feeds each byte of one read through PSC_RecvProc in order. Because the parser keeps its
        /// state in g_PSComm, a read can hold several frames, or a frame can be split across reads.
        /// </summary>
        public void Data_Checked(Byte[] dataReadList)
        {
            foreach (var item in dataReadList)
            {
                PSC_RecvProc(item);
            }
        }
        /// <summary>
        /// ReceiveMessage uses this entry point; it only forwards to Data_Checked.
        /// </summary>
        public void Data_Reading(Byte[] data)
        {
            Data_Checked(data);
        }

        //============================================Network Format===============================================================

        public void ReceiveMessage(IAsyncResult ar)
        {
            // Callback for BeginReceive on the socket passed as state. The data sits in the shared
            // field buffer, which the next BeginReceive reuses, so it is copied first. This method
            // updates only strings; lblDiagnosticMessageInfoShow later puts them on the form.
            try
            {
                string messLogSingleTempStr = null, messLogListStr = null;
                Socket socket = ar.AsyncState as System.Net.Sockets.Socket;

                int receivedLength = socket.EndReceive(ar);           //读取客户端发送的数据
                // Zero bytes means the converter closed the link: receiving ends here.
                if (receivedLength == 0) return;
                // The reported length is the bytes of this read minus PSC_CTRL_LEN, which equals
                // the data length when one read carries exactly one frame.
                g_recvlength = receivedLength - PSC_CTRL_LEN;//输出长度

                byte[] temp = new byte[receivedLength];
                Array.Copy(buffer, temp, receivedLength);//将接收到的数据拷贝到temp

                // A fault while parsing is logged and receiving goes on; only a socket error ends it.
                try
                {
                    Data_Reading(temp);
                }
                catch (Exception parseError)
                {
                    Console.WriteLine(parseError.Message);
                }
                //处理报文

                messLogSingleTempStr = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.ffff") + " : Receive " + "Length:[0x" + g_recvlength.ToString("X2") + "] ";

                // Each byte of the read is appended as two hex digits and a space, so bytes 1 and
                // 162 log as "01 A2 ".
                for (int n = 0; n < receivedLength; n++)
                {
                    messLogSingleTempStr = messLogSingleTempStr + buffer[n].ToString("X2") + " ";
                }
                messLogSingleTempStr += System.Environment.NewLine;

                // The text of the last send, held in g_messLogSingleSendTempStr, is attached under
                // this receive. It is cleared below so that it is shown only once.
                messLogSingleTempStr = messLogSingleTempStr + g_messLogSingleSendTempStr;

                // Shifts the history up one slot and puts the new entry in slot 9. The display
                // string is built by prepending each slot, so slot 9, the newest, ends up at the
                // top.
                for (int n = 0; n < MESS_LOG_CNT; n++)
                {
                    if (n == 9)
                    {
                        g_messLogSingleStr[9] = messLogSingleTempStr;
                    }
                    else
                    {
                        g_messLogSingleStr[n] = g_messLogSingleStr[n + 1];
                    }
                    messLogListStr = g_messLogSingleStr[n] + messLogListStr;

                }
                g_messLogListShowStr = messLogListStr;
                g_messLogSingleSendTempStr = null;
                // Receiving is re-armed only on the success path. A socket exception above ends
                // this callback without issuing another BeginReceive.
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, new AsyncCallback(ReceiveMessage), socket);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return;
            }

        }




        private void PSC_TimeoutCheck()
        {
            // Increments on every call. While connected, going past CNT_30000_MS_50_MS holds the
            // counter at that value and raises bPSCCommFail, which lights fault bit 8 in
            // InformationShow. Any call that does not meet both conditions clears the flag,
            // including every call while disconnected.
            if (++g_PSComm.commTimeouts > CNT_30000_MS_50_MS && g_btnConnectFlag == 1)
            {
                g_PSComm.commTimeouts = CNT_30000_MS_50_MS;
                g_PSComm.bPSCCommFail = 1;
            }
            else
            {
                g_PSComm.bPSCCommFail = 0;
            }

            /* Reset receive status if expected number of bytes not received within expected time */
            if (g_PSComm.rxLen > 0)
            {
                g_PSComm.rxSpaceTimeouts++;
                // Once no byte has come for more than 4 ticks, a partly received frame is counted
                // as a timeout and dropped.
                if (g_PSComm.rxSpaceTimeouts > 4)
                {
                    g_PSComm.timeoutErrCnt++;
                    g_PSComm.rxLen = 0; /* reset packet reassembly */
                }
            }
        }



        /// <summary>
        /// Writes the message log to tbxMessageLog under a header with this refresh time, the
        /// previous refresh time and the latest reported length, then keeps this time for the next
        /// call.
        /// </summary>
        public void lblDiagnosticMessageInfoShow()
        {
            g_timerNowStr = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.ffff");
            g_timerShowStr = g_timerNowStr + " " + g_timerPreStr + " : Receive " + "Length:[0x" + g_recvlength.ToString("X2") + "] " + "list as below";
            g_timerPreStr = g_timerNowStr;
            tbxMessageLog.Text = g_timerShowStr + System.Environment.NewLine + g_messLogListShowStr;
            lblDiagnosticFaultData.Text = g_lblDiagnosticFaultDataShowStr;
        }

        /// <summary>
        /// Refreshes the whole status page from the stored receive state and also advances the
        /// download sequences. Its step counters therefore assume repeated calls. The first
        /// if/else-if chain branches on g_mscTxDownloadStart.startFlag.
        /// </summary>
        public void InformationShow()
        {
            String realtimeFaultStr = "", historyFaultStr = "";
            m_testCnt++;
            // While connected and with no download active, it requests a routine info exchange by
            // setting infoExchangeTxFlag.
            if (g_btnConnectFlag == 1 && g_mscTxDownloadStart.startFlag == 0)
            {
                g_PSComm.infoExchangeTxFlag = 1;
            }
            else if (g_mscTxDownloadStart.startFlag == 4096 && g_PSComm.btnDownloadStartFlag == 1)
            {
                // loadStartDly steps once per call. At 2 the label reports flash erasing; at 3 it
                // resets and clears btnDownloadStartFlag, which ends this branch. Trace from 0:
                // calls give 1, 2 and 3, and after the reset the increment below leaves it at 1.
                if (g_PSComm.loadStartDly == 2)
                {
                    g_btnConnectFlagPre2 = 0;
                    lblDownloadProcessBar.Text = "Download connected!! (Erasing flash...)";
                }
                else if (g_PSComm.loadStartDly == 3)
                {
                    g_PSComm.loadStartDly = 0;
                    g_PSComm.btnDownloadStartClickCnt++;
                    g_PSComm.btnDownloadStartFlag = 0;
                }
                g_PSComm.loadStartDly++;
            }
            else if (g_mscTxDownloadStart.startFlag == LOAD_END_CMD)
            {
                // Uses the same stepping for the end of a download. At 2 it calls
                // PowerStartStopControl and compares the checksum the converter returned with
                // g_checksum, then shows a modal box that blocks the UI thread until it is closed.
                // At 3 it clears startFlag, which leaves the chain.
                if (g_PSComm.loadEndDly == 2)
                {
                    PowerStartStopControl();
                    g_btnConnectFlagPre2 = 0;
                    if (g_mscRxDownloadEnd.checksum == g_checksum)
                    {
                        lblDownloadProcessBar.Text = "Download successfully!!";
                        lblDownloadProcessBar.ForeColor = Color.Blue;
                        MessageBox.Show("Download successfully!!\n" + "\n" + "0x" + g_checksum.ToString("X8") + " (checksum of hex file)" + "\n" + "0x" + g_mscRxDownloadEnd.checksum.ToString("X8") + " (checksum of app flash code)");
                    }
                    else
                    {
                        lblDownloadProcessBar.Text = "Download failed!! Try again!!";
                        lblDownloadProcessBar.ForeColor = Color.Red;
                        MessageBox.Show("Download failed!!...please try to download again!!\n" + "\n" + "0x" + g_checksum.ToString("X8") + " (checksum of hex file)" + "\n" + "0x" + g_mscRxDownloadEnd.checksum.ToString("X8") + " (checksum of app flash code)");
                    }
                }
                else if (g_PSComm.loadEndDly == 3)
                {
                    g_PSComm.loadEndDly = 0;
                    g_mscTxDownloadStart.startFlag = 0;

                }
                g_PSComm.loadEndDly++;
            }

            //retry 3 times when start download fail
            if (g_PSComm.btnDownloadStartRetryCnt > 0)
            {
                // While retries remain, a new start is requested every 21 calls: the delay counts
                // from 0 to 20, fires on the next call and restarts. Example: a count of 3 drops
                // to 2, and the label shows attempt 1.
                if (g_PSComm.btnDownloadStartRetryDly >= 20)
                {
                    g_PSComm.btnDownloadStartRetryCnt--;
                    g_PSComm.btnDownloadStartRetryDly = 0;
                    lblDownloadProcessBar.Text = "Download connect again!! " + (3 - g_PSComm.btnDownloadStartRetryCnt).ToString();
                    g_PSComm.btnDownloadStartFlag = 1;
                    g_PSComm.loadStartDly = 0;
                }
                else
                {
                    g_PSComm.btnDownloadStartRetryDly++;
                }
            }

            /*** Status 2 ***/
            if (g_PSComm.loopRunMode == 1)
            {
                tbxWorkMode.Text = "CV MODE";
            }
            else if (g_PSComm.loopRunMode == 2)
            {
                tbxWorkMode.Text = "CC MODE";
            }
            else
            {
                tbxWorkMode.Text = "ST MODE";
            }
            // runTime packs three fields, bits 0–19, bits 20–25 and bits 26–31, shown in that
            // order. Example: (5 << 26) | (30 << 20) | 12 shows as 12:30:5.
            tbxWorkTime.Text = (g_mscRx.runTime & 0x000fffff).ToString() + ":" + (g_mscRx.runTime >> 20 & 0x3fu).ToString() + ":" + (g_mscRx.runTime >> 26 & 0x3fu).ToString();
            tbxHistoryWorkTime.Text = (g_mscRx.runTimeTotal & 0x000fffff).ToString() + ":" + (g_mscRx.runTimeTotal >> 20 & 0x3fu).ToString() + ":" + (g_mscRx.runTimeTotal >> 26 & 0x3fu).ToString();

            // Work modes 2 and 4 count as running and 1 and 3 as ramping. Any other value shows
            // STOP and also clears the loop-scan window's start flag.
            if (g_PSComm.cllcWorkMode == 2 || g_PSComm.cllcWorkMode == 4)
            {
                tbxStatus.Text = "RUN";
            }
            else if (g_PSComm.cllcWorkMode == 1 || g_PSComm.cllcWorkMode == 3)
            {
                tbxStatus.Text = "RAMP";
            }
            else
            {
                tbxStatus.Text = "STOP";
                LoopScanWindow.g_scanStartFlag = false;
            }

            lblStatus.Text = tbxStatus.Text;

            if (g_PSComm.setSREn == 1)
            {
                tbxSR.Text = "Enabled";
            }
            else
            {
                tbxSR.Text = "Disabled";
            }
            lblSR.Text = tbxSR.Text;

            if (g_PSComm.direction == 1)
            {
                // Reported direction 1 shows a left arrow, matching the "<--" button text used for
                // directionTx 1.
                tbxDirection.Text = "HV->BUS";
                lblDirection.Text = "<-";
            }
            else
            {
                tbxDirection.Text = "BUS->HV";
                lblDirection.Text = "->";
            }

            /*** Status 3 ***/
            txbVcc3V3P.Text = g_mscRx.vcc3V3P.ToString();

            lblVcc3V3P.Text = txbVcc3V3P.Text;

            txbVgdBus.Text = g_mscRx.vgdBus.ToString();
            lblVgdBus.Text = txbVgdBus.Text;
            txbVgdHv.Text = g_mscRx.vgdHv.ToString();
            lblVgdHv.Text = txbVgdHv.Text;

            /*** Temperature ***/

            tbxF_llc.Text = g_PSComm.resonantFreq.ToString();
            // Temperatures carry a +40 offset, so a raw 65 shows as 25 and raw values below 40 show
            // negative.
            tbxTa.Text = (g_mscRx.envTemp - 40).ToString();
            tbxTbusMos.Text = (g_mscRx.llcBusMosTemp - 40).ToString();
            tbxUbus.Text = g_PSComm.vbusDeepFilt.ToString();

            lblF_llc.Text = tbxF_llc.Text;
            lblTa.Text = tbxTa.Text;
            lblTbusMos.Text = tbxTbusMos.Text;
            lblUbus.Text = tbxUbus.Text;

            tbxUhv.Text = g_PSComm.vhvDeepFilt.ToString();
            tbxThvMos.Text = (g_mscRx.llcHvMosTemp - 40).ToString();
            tbxTpcb.Text = (g_mscRx.llcPCBTemp - 40).ToString();

            lblUhv.Text = tbxUhv.Text;
            lblThvMos.Text = tbxThvMos.Text;
            lblTpcb.Text = tbxTpcb.Text;

            tbxFanSp.Text = g_PSComm.fanPwmDuty.ToString();
            lblFanSp.Text = tbxFanSp.Text;

            // Version fields are filled only while connected. When SoftwareRunningStatus differs
            // from SOFT_RUNNING_STATUS, the title shows the boot version and the work mode is
            // overwritten with BOOT MODE.
            if (g_btnConnectFlag == 1)
            {
                txbsoftID.Text = "0x" + (g_mscRxSwVersion.checksumPage.softID).ToString("X4");
                // Hardware versions are stored in tenths, so a raw 12 shows as V1.2.
                tbxCtlBrdVer.Text = "V" + (((double)g_mscRxSwVersion.CHW_Version) / 10).ToString("F1");
                tbxPwrBrdVer.Text = "V" + (((double)g_mscRxSwVersion.PHW_Version) / 10).ToString("F1");
                // Boot and app versions are printed as hex digits, so major 0x10 and sub 0x2 show
                // as V10.2.
                tbxBootVer.Text = "V" + g_mscRxSwVersion.checksumPage.cllcBootSwVersion.ToString("X") + "." + g_mscRxSwVersion.checksumPage.cllcBootSubSvnVersion.ToString("X");

                if (g_mscRxSwVersion.SoftwareRunningStatus == SOFT_RUNNING_STATUS)
                {
                    tbxAPPVer.Text = "V" + g_mscRxSwVersion.cllcAppSwVersion.ToString("X") + "." + g_mscRxSwVersion.cllcAppSubSvnVersion.ToString("X");
                    tbxAPPChecksum.Text = "0x" + g_mscRxSwVersion.checksumPage.cllcAppChecksum.ToString("X8");
                    // The app length is shown in bytes and in KB: 51200 gives "51200 (50.00 KB)".
                    txbAppLength.Text = g_mscRxSwVersion.checksumPage.cllcAppLength.ToString() + " (" + ((double)g_mscRxSwVersion.checksumPage.cllcAppLength / 1024).ToString("f2") + " KB)";
                    this.Text = g_powerTypeCodeStr + " GUI [Version-- " + "GUI: " + tbxGUIVer.Text + "  " + "ControlBoard: " + tbxCtlBrdVer.Text + "  " + "PowerBoard: " + tbxPwrBrdVer.Text + "  " + "App: " + tbxAPPVer.Text + "  " + "APP_checksum: " + tbxAPPChecksum.Text + " ] Communication is connected!!!";

                }
                else
                {
                    this.Text = "BRIRARA_BiDCDC_Converter GUI [Version-- " + "GUI: " + tbxGUIVer.Text + "  " + "ControlBoard: " + tbxCtlBrdVer.Text + "  " + "PowerBoard: " + tbxPwrBrdVer.Text + "  " + "Boot: " + tbxBootVer.Text + " ] Communication is connected!!!";
                    tbxWorkMode.Text = "BOOT MODE";

                }

            }
            else
            {
                this.Text = "BRIRARA_BiDCDC_Converter GUI  [Version-- " + "GUI: " + tbxGUIVer.Text + " ] Communication is disconnected!!!";
            }

            lblDiagnosticMessageInfoShow();


            /*** Output ***/
            float pin, pout;

            // In the HV to bus direction the inverse-direction filtered currents are used. pin is
            // the HV-side product and pout the bus-side product, both shown scaled by 0.001.
            // Efficiency is capped at 100.00 when output exceeds input and is 0.0 unless both are
            // positive; example: pin 1000 and pout 950 give 95.00.
            if (g_PSComm.direction == 1)
            {
                g_PSComm.cbus = g_PSComm.cbusDeepFilt_inv;
                g_PSComm.chv = g_PSComm.chvDeepFilt_inv;
                pin = g_PSComm.vhvDeepFilt * g_PSComm.chv;
                pout = g_PSComm.vbusDeepFilt * g_PSComm.cbus;

                tbxPin.Text = (pin * 0.001f).ToString("f3");
                tbxPout.Text = (pout * 0.001f).ToString("f3");
                g_PSComm.powerOut = pout;
                if (pout > 0.0 && pin > 0.0)
                {
                    if (pout > pin)
                    {
                        tbxEfficiency.Text = "100.00";
                    }
                    else
                    {
                        tbxEfficiency.Text = (100f * pout / pin).ToString("f2");
                    }
                }
                else
                {
                    tbxEfficiency.Text = "0.0";
                }
            }
            else
            {

                // In the other direction the same HV and bus products are computed, but their
                // roles swap. The bus-side value named pout is shown as input, and the HV-side
                // value named pin is shown as output and stored in powerOut. Efficiency is pin
                // over pout.
                g_PSComm.cbus = g_PSComm.cbusDeepFilt;
                g_PSComm.chv = g_PSComm.chvDeepFilt;
                pin = g_PSComm.vhvDeepFilt * g_PSComm.chv;
                pout = g_PSComm.vbusDeepFilt * g_PSComm.cbus;

                tbxPin.Text = (pout * 0.001f).ToString("f3");
                tbxPout.Text = (pin * 0.001f).ToString("f3");
                g_PSComm.powerOut = pin;

                if (pout > 0.0 && pin > 0.0)
                {
                    if (pin > pout)
                    {
                        tbxEfficiency.Text = "100.00";
                    }
                    else
                    {
                        tbxEfficiency.Text = (100f * pin / pout).ToString("f2");
                    }
                }
                else
                {
                    tbxEfficiency.Text = "0.0";
                }
            }

            tbxIbus.Text = g_PSComm.cbus.ToString("f2");
            tbxIhv.Text = g_PSComm.chv.ToString("f2");
            tbxIbus_R.Text = g_PSComm.cbusRDeepFilt.ToString("f2");
            tbxIhv_R.Text = g_PSComm.chvRDeepFilt.ToString("f2");

            lblIbus.Text = tbxIbus.Text;
            lblIhv.Text = tbxIhv.Text;
            lblIbus_R.Text = tbxIbus_R.Text;
            lblIhv_R.Text = tbxIhv_R.Text;
            lblEfficiency.Text = tbxEfficiency.Text;


            /*** Fault & Warning ***/
            tbxRealtimeFault.Text = "0x" + g_mscRx.cllcFault.ToString("X2");
            tbxHistoryFault.Text = "0x" + (g_PSComm.cllcFaultHistory).ToString("X2");

            // Bits 0–15 of cllcFault each drive one fault button, and bit 8 is also lit by
            // bPSCCommFail. FaultLedCheck runs before the text tables are read, so the realtime
            // list matches this call's lights. The history list keeps every bit seen until
            // btnHistoryFaultClear_Click.
            for (UInt16 cnt = 0; cnt < 16; cnt++)
            {
                if (cnt == 8)
                {
                    FaultLedCheck(g_btnFaultTable[cnt], cnt, (UInt16)(g_mscRx.cllcFault & (1 << cnt) | g_PSComm.bPSCCommFail));
                }
                else
                {
                    FaultLedCheck(g_btnFaultTable[cnt], cnt, (UInt16)(g_mscRx.cllcFault & (1 << cnt)));
                }

                if (g_btnFaultRealtimeTableStr[cnt] != "")
                {
                    realtimeFaultStr = realtimeFaultStr + cnt.ToString() + " " + "bit:" + g_btnFaultRealtimeTableStr[cnt] + "\n";
                }
                if (g_btnFaultHistoryTableStr[cnt] != "")
                {
                    historyFaultStr = historyFaultStr + cnt.ToString() + " " + "bit:" + g_btnFaultHistoryTableStr[cnt] + "\n";
                }

            }



            // Fault level 2 adds a 17th entry, index 16 of the tables, to both lists and lights
            // its button; any other level turns it off.
            if (g_PSComm.dcdcFaultLevel == 2)
            {
                lblRealtimeFaultNews.Text = realtimeFaultStr + g_faultTableStr[16];
                lblFaultHistoryNews.Text = historyFaultStr + g_faultTableStr[16];
                FaultLedCheck(g_btnFaultTable[16], 16, 1);
            }
            else
            {
                lblRealtimeFaultNews.Text = realtimeFaultStr;
                lblFaultHistoryNews.Text = historyFaultStr;
                FaultLedCheck(g_btnFaultTable[16], 16, 0);
            }

        }

        /// <summary>
        /// Turns a code from 0 to 255 into a one-character string with ASCIIEncoding, which decodes
        /// codes above 127 as '?'. Any other value throws.
        /// </summary>
        public static string Chr(int asciiCode)
        {
            if (asciiCode >= 0 && asciiCode <= 255)
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                return asciiEncoding.GetString(byteArray);
            }
            else
            {
                throw new Exception("ASCII Code is not valid.");
            }
        }


        /// <summary>
        /// Appends one point, stamped with the current time, to each of the chart's first four
        /// series: bus voltage, HV voltage, bus current and HV current. The currents are the values
        /// InformationShow last chose for the direction.
        /// </summary>
        public void OscilloscopeShow()
        {
            Messagechart.Series[0].Points.AddXY(DateTime.Now, g_PSComm.vbusDeepFilt);
            Messagechart.Series[1].Points.AddXY(DateTime.Now, g_PSComm.vhvDeepFilt);
            Messagechart.Series[2].Points.AddXY(DateTime.Now, g_PSComm.cbus);
            Messagechart.Series[3].Points.AddXY(DateTime.Now, g_PSComm.chv);
        }

        /// <summary>
        /// Paints one fault button. A nonzero temp turns it red with an X and copies the fault text
        /// into both the realtime and history tables. Zero clears only the realtime entry, so the
        /// history survives, and shows green when btnConn reads Disconnect and transparent
        /// otherwise.
        /// </summary>
        private void FaultLedCheck(Button btn, UInt16 index, UInt16 temp)
        {
            if (temp == 0)
            {
                if (btnConn.Text == "Disconnect")
                {
                    btn.BackColor = Color.SpringGreen;
                }
                else
                {
                    btn.BackColor = Color.Transparent;
                }
                btn.Text = "";
                g_btnFaultRealtimeTableStr[index] = "";
            }
            else
            {
                btn.BackColor = Color.Red;
                btn.Text = "X";
                g_btnFaultRealtimeTableStr[index] = g_faultTableStr[index];
                g_btnFaultHistoryTableStr[index] = g_faultTableStr[index];
            }

        }

        /// <summary>
        /// Creates the logger, note and CAN windows and starts timer1 with a 50 ms interval.
        /// </summary>
        private void FMain_Load(object sender, EventArgs e)
        {
            OsciWindow = new LoggerWindow(this);
            fmNote = new FNote();
            formCAN = new FCAN();
            timer1.Interval = 50;
            timer1.Start();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedTabForm(sender, e);
        }

        /// <summary>
        /// Only tab index 3 embeds a form, FAbout. Every other index returns before GenerateForm,
        /// so the FWifiTest instance fetched first is not embedded.
        /// </summary>
        private void ShowSelectedTabForm(object sender, EventArgs e)
        {
            Form form = FWifiTest.GetInstance;
            switch (tabControl1.SelectedIndex)
            {
                case 3:
                    form = FAbout.GetInstance;
                    break;
                default:
                    return;
            }

            GenerateForm(form, sender);
        }

        /// <summary>
        /// Embeds a form inside the selected page of the TabControl passed as sender, with no
        /// border and filling the page. TopLevel must be false before Parent is set, because
        /// WinForms refuses to place a top-level form inside a control.
        /// </summary>
        public void GenerateForm(Form form, Object sender)
        {
            form.FormBorderStyle = FormBorderStyle.None;
            form.TopLevel = false;
            form.Parent = (TabPage)((TabControl)sender).SelectedTab;
            form.ControlBox = false; form.Dock = DockStyle.Fill;
            form.Show();
        }

        //================================================================================================================


        private void btnWifiTest_Click(object sender, EventArgs e)
        {
            // Shows the test window even if the code below fails. lockObj guards formSwitchFlag;
            // when the flag is already set the handler returns, and the finally block releases the
            // lock on that path too. Errors go to the test window's error label.
            formWifiTest.Show();
            try
            {
                initButton();
                btnLoopScan.BackColor = Color.White;
                Monitor.Enter(lockObj);
                if (!formSwitchFlag)
                {




                    formSwitchFlag = true;

                    formSwitchFlag = false;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                formWifiTest.lblError.Text = "btnWifiTest_Click not OK\n\n" + ex;

            }
            finally
            {
                Monitor.Exit(lockObj);
            }
        }


        private void btnLoopScan_Click(object sender, EventArgs e)
        {
            // Follows the same pattern as btnWifiTest_Click for the loop-scan window; its errors
            // also go to the Wi-Fi test window's label.
            LoopScanWindow.Show();
            try
            {
                initButton();

                btn_osci.BackColor = Color.White;
                Monitor.Enter(lockObj);
                if (!formSwitchFlag)
                {




                    formSwitchFlag = true;

                    formSwitchFlag = false;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                formWifiTest.lblError.Text = "btn_osci_Click not OK\n\n" + ex;

            }
            finally
            {
                Monitor.Exit(lockObj);
            }
        }
        private void btn_osci_Click(object sender, EventArgs e)
        {
            // Shows the logger window and sets its g_osciOnFlag to 1.
            OsciWindow.Show();
            OsciWindow.g_osciOnFlag = 1;

        }

        private void bt_Default_Click(object sender, EventArgs e)
        {
            // Fills the set-point boxes with default text only; nothing is sent from here.
            tbxUoutSet.Text = "700";
            tbxIoutSet.Text = "10";
            tbxPoutSet.Text = "7000";
            tbxReservedSet.Text = "0";
        }

        private void bt_Direction_Click(object sender, EventArgs e)
        {
            // Toggles the requested direction between 0 and 1. Only directionTx and the button
            // arrow change; the reported direction in g_PSComm.direction is left alone.
            if (g_PSComm.directionTx == 0)
            {
                g_PSComm.directionTx = 1;
                btnDirection.Text = "<--";
            }
            else
            {
                g_PSComm.directionTx = 0;
                btnDirection.Text = "-->";
            }
        }




        private void btnSR_Click(object sender, EventArgs e)
        {
            // Toggles the requested SR enable between 0 and 1 and relabels the button to match.
            if (g_PSComm.setSREnTx == 0)
            {
                g_PSComm.setSREnTx = 1;
                btnSR.Text = "Enabled(on)";
            }
            else
            {
                g_PSComm.setSREnTx = 0;
                btnSR.Text = "Disabled(off)";
            }
        }

        private void bt_ReadMessageCheck()
        {
            // Acts once each time g_paraReadFlag is set. It clears the flag and relabels the SR
            // and direction buttons from the requested values, folding any value other than 1 to
            // 0. It then fills the set-point boxes from g_mscTxParaUpdate.
            if (g_paraReadFlag == 1)
            {
                g_paraReadFlag = 0;
                if (g_PSComm.setSREnTx == 1)
                {
                    g_PSComm.setSREnTx = 1;
                    btnSR.Text = "Enabled(on)";
                }
                else
                {
                    g_PSComm.setSREnTx = 0;
                    btnSR.Text = "Disabled(off)";
                }

                if (g_PSComm.directionTx == 1)
                {
                    g_PSComm.directionTx = 1;
                    btnDirection.Text = "<--";
                }
                else
                {
                    g_PSComm.directionTx = 0;
                    btnDirection.Text = "-->";
                }

                tbxUoutSet.Text = g_mscTxParaUpdate.requiredVout.ToString();
                tbxPoutSet.Text = g_mscTxParaUpdate.requiredPout.ToString();
                tbxIoutSet.Text = g_mscTxParaUpdate.requiredIout.ToString();
                tbxReservedSet.Text = g_mscTxParaUpdate.reservedSet.ToString();
            }
        }

        private void btnHistoryFaultClear_Click(object sender, EventArgs e)
        {
            // Clears the realtime and history fault texts and the history bits. The buttons and
            // the realtime list rebuild from cllcFault on the next InformationShow.
            for (UInt16 cnt = 0; cnt < 16; cnt++)
            {


                g_btnFaultRealtimeTableStr[cnt] = "";
                g_btnFaultHistoryTableStr[cnt] = "";

                g_PSComm.cllcFaultHistory = 0;

            }
            lblRealtimeFaultNews.Text = "";
            lblFaultHistoryNews.Text = "";
        }

        private void btnFaultUnlock_Click(object sender, EventArgs e)
        {
            // Sets the unlock command to 0x01 and counts the click; the request is left as state
            // rather than sent here.
            g_mscTxUnlock.unlockCmd = 0x01;
            g_PSComm.btnUnlockClickCnt++;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // Read and update requests are recorded only as click counts in g_PSComm.
            g_PSComm.btnReadClickCnt++;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            g_PSComm.btnUpdateClickCnt++;
        }

        private void btnDiagnosticCmd_Click(object sender, EventArgs e)
        {
            // Starts a diagnostic log export. It clears the receive error text and the head and
            // length error counters, counts the request, resets the log time index and sets the
            // frame count. g_errorCommStr becomes null, and PSC_RecvProc can still append to it
            // because string concatenation treats null as empty.
            g_lblDiagnosticFaultDataShowStr = "data exporting ...";
            g_errorCommStr = null;
            g_PSComm.startFlagErrCnt = 0;
            g_PSComm.dataLenErrCnt = 0;


            g_mscTxDiagnosticLog.diagnosticLogDataTestCnt++;
            KillSpecialExcel();
            g_PSComm.diagnosticLogTimeIndex = 0;
            g_mscTxDiagnosticLog.diagnosticLogCnt = FEE_DIAGNOSTIC_LOG_FRAME_SIZE;
            // Convert.ToUInt16 throws on text that is not a base-10 number from 0 to 65535. A
            // valid value above 1499 is cut to 1499 and written back, so 2000 becomes 1499.
            g_mscTxDiagnosticLog.StorageLogIndex = System.Convert.ToUInt16(tbxDiagnosticLogDataIndex.Text, 10);

            if (g_mscTxDiagnosticLog.StorageLogIndex > 1499)
            {
                g_mscTxDiagnosticLog.StorageLogIndex = 1499;
                tbxDiagnosticLogDataIndex.Text = g_mscTxDiagnosticLog.StorageLogIndex.ToString();
            }
        }

        public unsafe UInt16 CommandSendLength(PSC_CMD_ID_E cmd)
        {
            // Gives the size of the GUI-to-converter struct for a command, the send-side
            // counterpart of the lengths PSC_CheckParam expects. Unknown commands give 0.
            switch (cmd)
            {
                case PSC_CMD_ID_E.MSC_LOOPSCAN_START: return (UInt16)sizeof(MSC_GUI2CLLC_LOOPSCAN_START_MSG);
                case PSC_CMD_ID_E.MSC_LOOPSCAN_DATA: return (UInt16)sizeof(MSC_GUI2CLLC_LOOPSCAN_DATA_MSG);
                case PSC_CMD_ID_E.MSC_LOOPSCAN_STOP: return (UInt16)sizeof(MSC_GUI2CLLC_LOOPSCAN_STOP_MSG);
                case PSC_CMD_ID_E.MSC_DOWNLOAD_START: return (UInt16)sizeof(MSC_GUI2CLLC_DOWNLOAD_START_MSG);
                case PSC_CMD_ID_E.MSC_DOWNLOAD_DATA: return (UInt16)sizeof(MSC_GUI2CLLC_DOWNLOAD_DATA_MSG);
                case PSC_CMD_ID_E.MSC_LOAD_END: return (UInt16)sizeof(MSC_GUI2CLLC_DOWNLOAD_END_MSG);
                case PSC_CMD_ID_E.MSC_CONNECT: return (UInt16)sizeof(MSC_GUI2CLLC_CONNECT_MSG);
                case PSC_CMD_ID_E.MSC_INFO_MSG_EXCHANGE: return (UInt16)sizeof(MSC_GUI2CLLC_MSG);
                case PSC_CMD_ID_E.MSC_PARA_READ: return (UInt16)sizeof(MSC_GUI2CLLC_PARA_READ_MSG);
                case PSC_CMD_ID_E.MSC_SW_VERSION: return (UInt16)sizeof(MSC_GUI2CLLC_SW_VERSION_MSG);
                case PSC_CMD_ID_E.MSC_MEMORY_QUERY: return (UInt16)sizeof(MSC_GUI2CLLC_MEMORY_QUERY_MSG);
                case PSC_CMD_ID_E.MSC_UNLOCK: return (UInt16)sizeof(MSC_GUI2CLLC_UNLOCK_MSG);
                case PSC_CMD_ID_E.MSC_RUN_SET: return (UInt16)sizeof(MSC_GUI2CLLC_RUN_MSG);
                case PSC_CMD_ID_E.MSC_PARA_UPDATE: return (UInt16)sizeof(MSC_GUI2CLLC_PARA_UPDATE_MSG);
                case PSC_CMD_ID_E.MSC_DIAGNOSTIC_FAULT: return (UInt16)sizeof(MSC_GUI2CLLC_DIAGNOSTIC_FAULT_MSG);
                case PSC_CMD_ID_E.MSC_DIAGNOSTIC_LOG: return (UInt16)sizeof(MSC_GUI2CLLC_DIAGNOSTIC_LOG_MSG);
                default: return 0;
            }
        }



    }
}
