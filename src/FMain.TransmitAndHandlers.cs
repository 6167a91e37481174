/*
 * Builds and sends the framed commands that talk to the device over a socket, and handles the main
 * form's UI events around them. TransmitMessage fills a per-command payload, mostly from the
 * shared g_ state that the button, radio and key handlers update. It then wraps that payload with
 * header, length, CRC and end byte and passes it to Data_sending, which writes it to the socket
 * and logs a hex dump. Once timer1_Tick has run, it repeats about every 50 ms, and
 * EosSysTickHandler raises 50 ms and 500 ms flags that TimerTask consumes and clears. The
 * memory-query handlers set request bits in g_mscTxMemoryQuery.addressOperatedStatus, which the
 * next MSC_MEMORY_QUERY frame carries and then clears. btnOpenFile_Click parses an Intel HEX file
 * into g_loadbuff, a byte count, a checksum and a frame count, which the download frames later
 * read.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;     //正则表达式
using System.IO;
using System.Text;

namespace BiDCDCConvertor
{
    public partial class FMain : Form           //派生自父类Form
    {
        /// <summary>
        /// Builds one command frame and sends it. The length from CommandSendLength decides how
        /// many payload bytes are taken from c, so the fields set in the switch must fall inside
        /// that many bytes. Anything the switch does not set keeps the zero value of a fresh
        /// PS_DATA_U, so commands that are not listed send an all-zero payload.
        /// </summary>
        public unsafe void TransmitMessage(PSC_CMD_ID_E cmd)
        {
            PS_DATA_U c = new PS_DATA_U();
            ushort len = CommandSendLength(cmd);
            uint i;
            byte[] sendData;
            // Scratch buffer for the CRC input: the len payload bytes plus 4 more frame bytes, all
            // following sendData[0].
            byte[] u8DataSet = new byte[len + 4];
            ushort crc;
            #region
            switch (cmd)
            {
                case PSC_CMD_ID_E.MSC_LOOPSCAN_START:                           //做openloopscan
                    c.mscTxLoopScanStart.loopScanFreqStart = LoopScanWindow.m_fFreqStart;      //掃描從多小頻率開始
                    c.mscTxLoopScanStart.loopScanFreqEnd = LoopScanWindow.m_fFreqEnd;          //掃描到多大頻率
                    c.mscTxLoopScanStart.loopScanSmallAmp = LoopScanWindow.m_fAmplitude;
                    c.mscTxLoopScanStart.loopScanMode = LoopScanWindow.m_loopScanMode;
                    break;

                case PSC_CMD_ID_E.MSC_LOOPSCAN_DATA:
                    c.mscTxLoopScanData.reserved = 1;
                    break;

                case PSC_CMD_ID_E.MSC_LOOPSCAN_STOP:
                    c.mscTxLoopScanStop.reserved = 2;
                    break;

                case PSC_CMD_ID_E.MSC_DOWNLOAD_START:                              //開始下載檔案
                    c.mscTxDownloadStart.startFlag = LOAD_START_CMD;
                    c.mscTxDownloadStart.app = 3;                                
                    break;

                case PSC_CMD_ID_E.MSC_DOWNLOAD_DATA:                               //下載檔案期間
                   
                    // The frame carries the id as it is before the increment below, matching the
                    // block whose bytes are copied next.
                    c.mscTxDownloadData.frameId = g_mscTxDownloadData.frameId;
                    for (i = 0; i < FRAME_DATA_LEN; i++)                           //FRAME_DATA_LEN = 256
                    {
                        // Block frameId covers FRAME_DATA_LEN bytes of g_loadbuff starting at
                        // frameId * FRAME_DATA_LEN. With 256 per frame, frameId 3 copies bytes 768
                        // to 1023. A partial last block is padded with whatever g_loadbuff holds
                        // there, which the HEX import clears to zero beforehand.
                        c.mscTxDownloadData.data[i] = g_loadbuff[i + g_mscTxDownloadData.frameId * FRAME_DATA_LEN];
                    }
                    // The check runs while the frame is being built, so it compares the latest
                    // reply id with the id being sent now. With a sent id of 5 and a reply of 5,
                    // this frame sends block 5 and the next call moves on to 6. With a reply of 4,
                    // the id stays at 5 and the next call sends block 5 again.
                    if (g_mscRxDownloadData.frameId == g_mscTxDownloadData.frameId)//判斷幀號
                    {
                        g_mscTxDownloadData.frameId++;                             //如果不加，就會一直重複傳同一比資料
                    }
                    break;

                case PSC_CMD_ID_E.MSC_LOAD_END:                                    //%下載檔案結束
                    c.mscTxDownloadEnd.endFlag = LOAD_END_CMD;                     //檢查下載的檔案是否Ok
                    // g_checksum and g_loadByteLength are the totals computed by the HEX import in
                    // btnOpenFile_Click.
                    c.mscTxDownloadEnd.checksum = g_checksum;
                    c.mscTxDownloadEnd.length = (uint)g_loadByteLength;
                    break;

                case PSC_CMD_ID_E.MSC_CONNECT:                                     //對應主控
                    c.mscTxConnect.connectUI = g_mscTxConnect.connectUI;
                    c.mscTxConnect.UI_Version = GUI_VERSION;                      //主控Version
                    break;

                case PSC_CMD_ID_E.MSC_INFO_MSG_EXCHANGE:                                   //對應主控
                    c.mscTx.pcTimeYear = (ushort)DateTime.Now.Year;
                    c.mscTx.pcTimeMonth = (byte)DateTime.Now.Month;
                    c.mscTx.pcTimeDay = (byte)DateTime.Now.Day;
                    c.mscTx.pcTimeHour = (byte)DateTime.Now.Hour;
                    c.mscTx.pcTimeMinute = (byte)DateTime.Now.Minute;
                    c.mscTx.pcTimeSecond = (byte)DateTime.Now.Second;
                    c.mscTx.pcTimeUpdateFlag = g_mscTx.pcTimeUpdateFlag;
                    break;

                case PSC_CMD_ID_E.MSC_PARA_READ:
                    c.mscTxParaRead.reserved = 8;
                    break;

                case PSC_CMD_ID_E.MSC_SW_VERSION:                                   //對應主控
                    c.mscTxSwVersion.UI_Version = GUI_VERSION;
                    break;

                case PSC_CMD_ID_E.MSC_MEMORY_QUERY:                                 //對應主控
                    c.mscTxMemoryQuery.addressDataType = g_mscTxMemoryQuery.addressDataType;
                    c.mscTxMemoryQuery.addressOperatedStatus = g_mscTxMemoryQuery.addressOperatedStatus;
                    c.mscTxMemoryQuery.writedAddress = g_mscTxMemoryQuery.writedAddress;
                    c.mscTxMemoryQuery.writedAddressData = g_mscTxMemoryQuery.writedAddressData;
                    // Clearing the status right after copying makes each write request go out in
                    // one query frame only. That covers bit 0x01 from tbxAddress_KeyUp and bit
                    // 0x02 from tbxValueWrite_KeyUp. Later query frames carry 0 until the user
                    // presses Enter again.
                    g_mscTxMemoryQuery.addressOperatedStatus = 0;
                    break;

                case PSC_CMD_ID_E.MSC_UNLOCK:                                       //對應主控
                    c.mscTxUnlock.unlockCmd = g_mscTxUnlock.unlockCmd;
                    break;

                case PSC_CMD_ID_E.MSC_RUN_SET:                                     //對應主控
                    c.mscTxRun.setUIRun = g_mscTxRun.setUIRun;
                    break;

                case PSC_CMD_ID_E.MSC_PARA_UPDATE:
                    // These reserved fields are filled with the same constants on every parameter
                    // update.
                    c.mscTxParaUpdate.reserved4 = 255;
                    c.mscTxParaUpdate.reserved5 = 47;
                    c.mscTxParaUpdate.reserved6 = 28;
                    c.mscTxParaUpdate.reserved7 = 56;
                    c.mscTxParaUpdate.reserved8 = 2;
                    c.mscTxParaUpdate.reserved9 = 110;
                    c.mscTxParaUpdate.reserved10 = 80;
                    c.mscTxParaUpdate.reserved11 = 229;
                    c.mscTxParaUpdate.reserved12 = 31;
                    c.mscTxParaUpdate.reserved13 = 17;
                    c.mscTxParaUpdate.reserved14 = 34;
                    c.mscTxParaUpdate.reserved15 = 51;
                    c.mscTxParaUpdate.reserved16 = 0;
                    c.mscTxParaUpdate.reserved17 = 6;
                    c.mscTxParaUpdate.reserved18 = 1;
                    c.mscTxParaUpdate.reserved19 = 134;
                    c.mscTxParaUpdate.reserved20 = 160;
                    // Bit 0 carries directionTx and bit 1 carries setSREnTx, so direction 1 with
                    // SR enable 1 gives 1 + 2 = 3. This relies on each source being 0 or 1, since
                    // a larger value would spill into the other bit.
                    c.mscTxParaUpdate.cllcCmd = (byte)(g_PSComm.directionTx + (g_PSComm.setSREnTx << 1));
                    // If any of the four boxes fails the check, only a message is shown, and the
                    // frame is still sent with the values previously stored in g_mscTxParaUpdate.
                    if (IsDecimal(tbxUoutSet.Text) == false ||             //Textbox輸入判斷
                        IsDecimal(tbxPoutSet.Text) == false ||
                        IsDecimal(tbxIoutSet.Text) == false ||
                        IsDecimal(tbxReservedSet.Text) == false)
                    {
                        MessageBox.Show("Enter valid decimal data");
                    }
                    else
                    {
                        // Casting from decimal truncates toward zero and throws OverflowException
                        // when the value is out of range. 12.7 becomes 12, while 70000 for a ushort
                        // field or 256 for a byte field is refused with the message, and from that
                        // field on the last valid values stay. The write-back below shows the user
                        // the value that is actually sent.
                        try
                        {
                            g_mscTxParaUpdate.requiredVout = (ushort)Convert.ToDecimal(tbxUoutSet.Text);       //Textbox 轉換
                            g_mscTxParaUpdate.requiredPout = (ushort)Convert.ToDecimal(tbxPoutSet.Text);
                            g_mscTxParaUpdate.requiredIout = (byte)Convert.ToDecimal(tbxIoutSet.Text);
                            g_mscTxParaUpdate.reservedSet = (byte)Convert.ToDecimal(tbxReservedSet.Text);
                        }
                        catch (OverflowException)
                        {
                            MessageBox.Show("Enter valid decimal data");
                        }
                        tbxUoutSet.Text = g_mscTxParaUpdate.requiredVout.ToString();                       //存回Textbox
                        tbxPoutSet.Text = g_mscTxParaUpdate.requiredPout.ToString();
                        tbxIoutSet.Text = g_mscTxParaUpdate.requiredIout.ToString();
                        tbxReservedSet.Text = g_mscTxParaUpdate.reservedSet.ToString();
                    }
                    // The payload always takes the stored values, so text that was refused never
                    // reaches the frame.
                    c.mscTxParaUpdate.requiredVout = g_mscTxParaUpdate.requiredVout;
                    c.mscTxParaUpdate.requiredPout = g_mscTxParaUpdate.requiredPout;
                    c.mscTxParaUpdate.requiredIout = g_mscTxParaUpdate.requiredIout;
                    c.mscTxParaUpdate.reservedSet = g_mscTxParaUpdate.reservedSet;
                    c.mscTxParaUpdate.reserved29 = 0;                                                      //暫時設定為0
                    c.mscTxParaUpdate.reserved30 = 100;
                    c.mscTxParaUpdate.reserved31 = 0;
                    c.mscTxParaUpdate.reserved32 = 100;
                    c.mscTxParaUpdate.reserved33 = 0;
                    c.mscTxParaUpdate.reserved34 = 100;
                    c.mscTxParaUpdate.reserved35 = 0;
                    c.mscTxParaUpdate.reserved36 = 100;
                    break;

                case PSC_CMD_ID_E.MSC_DIAGNOSTIC_FAULT:                                                //對應主控
                    c.mscTxDiagnosticFault.storageFaultIndex = g_mscTxDiagnosticFault.storageFaultIndex;
                    break;

                case PSC_CMD_ID_E.MSC_DIAGNOSTIC_LOG:                                                           //對應主控
                    c.mscTxDiagnosticLog.StorageLogIndex = g_mscTxDiagnosticLog.StorageLogIndex;
                    c.mscTxDiagnosticLog.diagnosticLogCnt = g_mscTxDiagnosticLog.diagnosticLogCnt;
                    c.mscTxDiagnosticLog.diagnosticLogDataTestCnt = g_mscTxDiagnosticLog.diagnosticLogDataTestCnt;
                    break;

                default:
                    break;
            }
            #endregion
            //FMain實際傳輸部分！！！！！！！！！！！！！！！！！initial
            g_sendIndex++;

            // The frame is len payload bytes plus PSC_CTRL_LEN control bytes. The header fields
            // sit before PSC_DATA, and CRC high, CRC low and the end byte sit at fixed offsets
            // after the payload.
            sendData = new byte[len + PSC_CTRL_LEN];
            sendData[PSC_FLAG] = MSC_MASTER_FRAME_HEAD;
            sendData[PSC_CMD] = (byte)cmd;
            // g_sendIndex, incremented just above, is assigned to a byte without a cast, so it is
            // a byte-sized sequence number that wraps from 255 to 0.
            sendData[PSC_SYNC_NUM] = g_sendIndex;
            // The length is split into two bytes: the low byte by a truncating cast, the high byte
            // by dividing by FRAME_DATA_LEN. The second is a true high byte when that constant is
            // 256; len 300 then gives 44 and 1.
            sendData[PSC_LEN_L_BYTE] = (byte)len;
            sendData[PSC_LEN_H_BYTE] = (byte)(len / FRAME_DATA_LEN);
            for (i = PSC_DATA; i < len + PSC_DATA; i++)
            {
                // The payload is read straight from the memory of struct c, byte by byte through a
                // pointer, so the field order and packing of PS_DATA_U decide the wire layout. The
                // byte at frame index i is taken from the same offset i of c.
                sendData[i] = ((byte*)&c)[i];               //結構記憶體「運算」方式
            }
            // The CRC input spans len + 4 bytes starting at sendData[1], so sendData[0] is left
            // out.
            for (i = 0; i < (len + 4); i++)
            {
                u8DataSet[i] = sendData[i + 1];
            }
            crc = AlgCrc16(u8DataSet, (uint)(len + 4));
            // The CRC, computed with seed 0, is stored high byte first.
            sendData[len + PSC_CRC_H_BYTE_OFFSET] = (byte)(crc >> 8);            //高
            sendData[len + PSC_CRC_L_BYTE_OFFSET] = (byte)(crc);                 //低
            sendData[len + PSC_EOI_OFFSET] = MSC_FRAME_HEAD_EOI;
            // Data_sending handles its own failures, so TransmitMessage never reports a send error
            // to its caller.
            Data_sending(sendData);     //FMain實際傳輸部分！！！
        }

        /// <summary>
        /// Writes a finished frame to the socket and records it. It appends a millisecond-stamped
        /// hex dump to g_messLogSingleSendTempStr. It also fills lblSend with this frame, the
        /// previous frame and the receive error counters.
        /// </summary>
        private void Data_sending(byte[] byteSend)
        {
            string sendDataStr = "";
            string time = "";
            int framelen = 0;

            try
            {
                // An empty array is not sent, but it still goes through the logging below.
                if (byteSend.Length == 0)
                {
                }
                else
                {
                    sock.Send(byteSend);               //socket發送
                }

                //我要觀看結構各個數值
                for (int i = 0; i < (byteSend.Length); i++)
                    sendDataStr += byteSend[i].ToString("X2") + " ";                //ToString("X2")兩位數16進位數字
                // Subtracting the control bytes gives the payload length; a frame built for len
                // 300 logs 0x12C.
                framelen = byteSend.Length - PSC_CTRL_LEN;
                g_messLogSingleSendTempStr += DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.ffff") + " : " + "--> Write Length:[0x" + framelen.ToString("X2") + "] " +
                    sendDataStr + Environment.NewLine;
                time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " : " + "--> Write Length:[0x" + framelen.ToString("X2") + "] " + Environment.NewLine + sendDataStr + Environment.NewLine;
                if (g_errorCommStr != null)
                    lblSend.Text = time + g_lblSendSinglePreStr + "Error start:" + g_PSComm.startFlagErrCnt.ToString()
                                                                   + "   Error length:" + g_PSComm.dataLenErrCnt.ToString() + "   Unknown data:" + g_errorCommStr;
                else
                    lblSend.Text = time + g_lblSendSinglePreStr + "Error start:" + g_PSComm.startFlagErrCnt.ToString()
                                                                   + "   Error length:" + g_PSComm.dataLenErrCnt.ToString() + "   Unknown data: none" + g_errorCommStr;
                // Saving this frame's text makes the next call show it under the newer one, so
                // after each successful send lblSend lists the newest two frames.
                g_lblSendSinglePreStr = time;                   //lblSend專屬的額外字串
            }
            catch (Exception error)
            {
                // An exception from sock.Send or from the logging skips the rest of the try. The
                // log string is then not appended, and the full exception text goes to
                // formWifiTest.
                lblSend.Text = "Failed to connect to  the servicer...\nplease check whether the servicer is open!!!";
                formWifiTest.lblError.Text = "Failed to connect to the servicer...please check whether the servicer is open!!!\n\n" + error;
            }
        }

        //FMAIN每0.5秒更新資訊***************************
        public void OtherFormShow()
        {
            // Called from Timer500msTask. While btnConn is disabled, the WiFi test form shows text
            // from its own messageShow; otherwise it shows g_messLogListShowStr. Both are preceded
            // by g_timerShowStr.
            if (btnConn.Enabled == false)
                formWifiTest.tbxMessageLog.Text = g_timerShowStr + Environment.NewLine + formWifiTest.messageShow();
            else
                formWifiTest.tbxMessageLog.Text = g_timerShowStr + Environment.NewLine + g_messLogListShowStr;
        }
        //FMAIN每0.5秒更新資訊***************************

        //每0.5秒更新資訊***************************
        private void EosSysTickHandler()                                            //由timer1_Tick所呼叫
        {
            // Each call counts one tick. TimerTask consumes and clears the flags set below, so a
            // flag set twice before it is read still runs its task once.
            g_eosTickCnt++;
            // CNT_50_MS_50_MS is 1, so the 50 ms flag is set on every tick. The 500 ms flag is
            // set on every tenth tick, which relies on the 50 ms interval set in timer1_Tick.
            if ((g_eosTickCnt % CNT_50_MS_50_MS) == 0)
            {
                g_eosTick50msFlag = 1;
            }

            if ((g_eosTickCnt % CNT_500_MS_50_MS) == 0)
            {
                g_eosTick500msFlag = 1;
            }
        }
        //每0.5秒更新資訊***************************

        //每0.05秒更新資訊***************************
        private void Timer50msTask()                                                            //每0.05秒都會執行
        {
            // Both run once per 50 ms flag, so their timing follows the interval set in
            // timer1_Tick.
            ConnectActive();                                                                    //連結至IP
            PSC_TimeoutCheck();
        }
        //每0.05秒更新資訊***************************

        //有關CAN****************
        private void cbx_can_CheckedChanged(object sender, EventArgs e)
        {
            // g_canOnFlag and g_canCloseFlag are always set as an opposite pair as the CAN window
            // is shown or hidden. Hiding keeps the form instance, so it can be shown again.
            if (cbx_can.Checked == true)
            {
                formCAN.Show();
                formCAN.g_canOnFlag = 1;
                formCAN.g_canCloseFlag = 0;
            }
            else
            {
                formCAN.Hide();
                formCAN.g_canOnFlag = 0;
                formCAN.g_canCloseFlag = 1;
            }
        }
        //有關CAN****************

        private void btnAbout_Click(object sender, EventArgs e)
        {
            // A new about window is created on every click, so repeated clicks open several.
            new FAbout().Show();
        }
        /// <summary>
        /// Embeds frm in panel, replacing whatever the panel held. Asking for the form already
        /// shown returns at once, so repeated clicks do not rebuild the panel.
        /// </summary>
        public void ShowForm(Panel panel, Form frm)
        {
             // lock(this) serializes callers on this form instance. The button handlers wrap their
             // call in their own lockObj and formSwitchFlag guard as well.
             lock (this)                                             //專屬Form的執行序鎖
            {
                try
                {
                    if (currentForm != null && currentForm == frm)
                        return;

                    if (currentForm != null)
                    {
                        // Only an MDI child is hidden here; a form embedded earlier is instead
                        // removed from the panel by the Clear below.
                        if (this.ActiveMdiChild != null)
                            this.ActiveMdiChild.Hide();
                    }

                    currentForm = frm;
                    // A form must stop being top-level before it can be added to another control's
                    // Controls, otherwise Add throws.
                    frm.TopLevel = false;                   //設置嗎為非巔峰視窗
                    // Clear only detaches the previous form; it is not disposed, so it can be
                    // embedded again later.
                    panel.Controls.Clear();                 //把panel元件裡的控制元件清空
                    panel.Controls.Add(frm);                //把frm元件加入panel
                    frm.Show();                             //同步控制頁面，從選單上控制頁面載入也要指定於此處
                    frm.Dock = DockStyle.Fill;              //把frm元件依照拖曳使其全部填滿空間
                    this.Refresh();                         //重製窗口大小等
                    // The loop breaks after one pass, so only the first control in frm.Controls
                    // gets focus, and a form with no controls gets none.
                    foreach (System.Windows.Forms.Control c in frm.Controls)//讓滑鼠焦點自動移到第一個控制項
                    {
                        c.Focus();
                        break;
                    }
                }
                catch (System.Exception ex)
                {
                    // Errors are written to label3 rather than thrown to the caller.
                    label3.Text = "ShowForm not OK\n\n" + ex;
                }
            }
        }

        /// <summary>
        /// Highlights its own button, clears the other two, then embeds formPWMLogic in pnlCenter.
        /// formSwitchFlag is raised around ShowForm while lockObj is held, and a call that finds it
        /// already raised returns without switching. On that return path the finally still releases
        /// lockObj.
        /// </summary>
        private void btnNotePWMLogic_Click(object sender, EventArgs e)
        {
            try                        //用try確保出問題的時候鎖一定開的開
            {
                initButton();
                btnNotePWMLogic.BackColor = Color.FromArgb(95, 129, 174);               //按鈕打開之後的狀態
                btnNoteCodeMap.BackColor = Color.Transparent;
                btnDiagnosticNote.BackColor = Color.Transparent;

                Monitor.Enter(lockObj);         //開啟鎖
                if (formSwitchFlag == false)
                {
                    formSwitchFlag = true;
                    ShowForm(pnlCenter, formPWMLogic);
                    formSwitchFlag = false;
                }
                else
                    return;
            }
            catch (System.Exception ex)
            {
                label3.Text = "btnNotePWMLogic_Click not OK\n\n" + ex;
            }
            finally
            {
                Monitor.Exit(lockObj);         //關閉鎖
            }
        }

        /// <summary>
        /// Same sequence as btnNotePWMLogic_Click, but it embeds formCodeMap and highlights
        /// btnNoteCodeMap.
        /// </summary>
        private void btnNoteCodeMap_Click(object sender, EventArgs e)
        {
            try                        //用try確保出問題的時候鎖一定開的開
            {
                initButton();
                btnNotePWMLogic.BackColor = Color.Transparent;
                btnNoteCodeMap.BackColor = Color.FromArgb(95, 129, 174);
                btnDiagnosticNote.BackColor = Color.Transparent;

                Monitor.Enter(lockObj);         //開啟鎖
                if (formSwitchFlag == false)
                {
                    formSwitchFlag = true;
                    ShowForm(pnlCenter, formCodeMap);
                    formSwitchFlag = false;
                }
                else
                    return;
            }
            catch (System.Exception ex)
            {
                label3.Text = "btnNoteCodeMap_Click not OK\n\n" + ex;
            }
            finally
            {
                Monitor.Exit(lockObj);         //關閉鎖
            }
        }


        /// <summary>
        /// Same sequence as btnNotePWMLogic_Click, but it embeds formNote and highlights
        /// btnDiagnosticNote.
        /// </summary>
        private void btnDiagnosticNote_Click(object sender, EventArgs e)
        {
            try                        //用try確保出問題的時候鎖一定開的開
            {
                initButton();
                btnNotePWMLogic.BackColor = Color.Transparent;
                btnNoteCodeMap.BackColor = Color.Transparent;
                btnDiagnosticNote.BackColor = Color.FromArgb(95, 129, 174);
                Monitor.Enter(lockObj);         //開啟鎖
                if (formSwitchFlag == false)
                {
                    formSwitchFlag = true;
                    ShowForm(pnlCenter, formNote);
                    formSwitchFlag = false;
                }
                else
                    return;
            }
            catch (System.Exception ex)
            {
                label3.Text = "btnNoteCodeMap_Click not OK\n\n" + ex;
            }
            finally
            {
                Monitor.Exit(lockObj);         //關閉鎖
            }
        }

        /// <summary>
        /// Removes the points of every series but keeps the series themselves, so plotting can
        /// continue in the same chart.
        /// </summary>
        private void btn_ClearChart_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Messagechart.Series.Count; i++)
            {
                Messagechart.Series[i].Points.Clear();
            }
        }

        private void rbtAddressReadWrite_CheckedChanged(object sender, EventArgs e)
        {
            g_PSComm.txAddressRWClickCnt++;
            // Any change of the read/write choice bumps txAddressRWClickCnt and shows the address
            // last reported by the device, as lowercase hex with a 0x prefix; 31 shows as 0x1f.
            tbxAddress.Text = "0x" + g_mscRxMemoryQuery.specifiedAddress.ToString("x");
        }

        private void tbxAddress_KeyUp(object sender, KeyEventArgs e)
        {
            string address;
            // Only Enter acts. In write mode a valid entry sets bit 0x01 of addressOperatedStatus,
            // which the next MSC_MEMORY_QUERY frame sends and then clears. In read mode the box is
            // reset to the device's address.
            if (e.KeyCode == Keys.Enter)
            {
                address = tbxAddress.Text;
                if (rbtAddressWrite.Checked)
                {
                    if (StrIsHexadecimal(address) == false)
                    {
                        MessageBox.Show("Enter valid hexadecimal data");
                    }
                    else
                    {
                        // Convert.ToUInt32 with base 16 accepts an optional 0x prefix, so "0x1F"
                        // and "1F" both give 31. More than 8 hex digits is refused.
                        try
                        {
                            g_mscTxMemoryQuery.writedAddress = Convert.ToUInt32(address, 16);
                        }
                        catch (OverflowException)
                        {
                            MessageBox.Show("Enter valid hexadecimal data");
                            return;
                        }
                        g_mscTxMemoryQuery.addressOperatedStatus = (byte)(g_mscTxMemoryQuery.addressOperatedStatus | 0x01);
                        g_PSComm.txAddressRWClickCnt++;
                    }
                }
                else
                {
                    tbxAddress.Text = "0x" + g_mscRxMemoryQuery.specifiedAddress.ToString("x");
                }
            }
        }

        /// <summary>
        /// Turns the typed value into the 64-bit writedAddressData and sets bit 0x02 of
        /// addressOperatedStatus for the next memory query frame. Hex input is taken as a raw
        /// 64-bit pattern. Decimal input is converted to the type picked by the value-type radio
        /// buttons.
        /// </summary>
        private unsafe void tbxValueWrite_KeyUp(object sender, KeyEventArgs e)
        {
            string value;
            decimal dValue;
            TYPE_DATA_U tmpData = new TYPE_DATA_U();
            if (e.KeyCode == Keys.Enter)
            {
                if (rbtValueWriteHex.Checked)
                {
                    value = tbxValueWrite.Text;
                    if (StrIsHexadecimal(value) == false)
                    {
                        MessageBox.Show("Enter valid hexadecimal data");
                    }
                    else
                    {
                        // The hex path writes all 64 bits exactly as typed, whatever value type is
                        // selected. More than 16 hex digits is refused.
                        try
                        {
                            g_mscTxMemoryQuery.writedAddressData = Convert.ToUInt64(value, 16);
                        }
                        catch (OverflowException)
                        {
                            MessageBox.Show("Enter valid hexadecimal data");
                            return;
                        }
                        g_mscTxMemoryQuery.addressOperatedStatus = (byte)(g_mscTxMemoryQuery.addressOperatedStatus | 0x02);
                        g_PSComm.txAddressRWClickCnt += 1;
                    }
                }
                else
                {
                    value = tbxValueWrite.Text;
                    if (IsDecimal(value) == false)
                    {
                        MessageBox.Show("Enter valid decimal data");
                    }
                    else
                    {
                        // Zeroing the whole union first leaves every byte the chosen type does not
                        // cover at 0 when dataU64 is read at the end. If no type button is
                        // checked, 0 is sent.
                        tmpData.dataU64 = 0;
                        try
                        {
                            dValue = Convert.ToDecimal(value);
                            if (rbtAddressValueTypeU8.Checked)
                            {
                                // For the integer types, converting from decimal truncates fractions
                                // and a value outside the type's range is refused. The float and double
                                // conversions round instead.
                                tmpData.dataU8[0] = (byte)dValue;
                            }
                            else if (rbtAddressValueTypeU16.Checked)
                            {
                                tmpData.dataU16[0] = (ushort)dValue;
                            }
                            else if (rbtAddressValueTypeU32.Checked)
                            {
                                tmpData.dataU32[0] = (uint)dValue;
                            }
                            else if (rbtAddressValueTypeU64.Checked)
                            {
                                tmpData.dataU64 = (ulong)dValue;
                            }
                            else if (rbtAddressValueTypeF32.Checked)
                            {
                                tmpData.dataF32[0] = (float)dValue;
                            }
                            else if (rbtAddressValueTypeF64.Checked)
                            {
                                tmpData.dataF64 = (double)dValue;
                            }
                        }
                        catch (OverflowException)
                        {
                            MessageBox.Show("Enter valid decimal data");
                            return;
                        }
                        g_mscTxMemoryQuery.writedAddressData = tmpData.dataU64;
                        g_mscTxMemoryQuery.addressOperatedStatus = (byte)(g_mscTxMemoryQuery.addressOperatedStatus | 0x02);
                        g_PSComm.txAddressRWClickCnt += 1;
                    }
                }
            }
        }

        /// <summary>
        /// On Enter, shows the 64-bit value last reported by the device. Hex mode shows it as
        /// uppercase hex with 0x. Otherwise the bits are reinterpreted through TYPE_DATA_U as the
        /// selected type, reading its lowest-index element. For F32 and F64 the same bits are read
        /// as floating point, not converted from an integer.
        /// </summary>
        private unsafe void tbxValueRead_KeyUp(object sender, KeyEventArgs e)
        {
            TYPE_DATA_U rcvAddressData = new TYPE_DATA_U();
            string specifiedAddressData = null;
            if (e.KeyCode == Keys.Enter)
            {
                if (rbtValueReadHex.Checked)
                {
                    tbxValueRead.Text = "0x" + g_mscRxMemoryQuery.specifiedAddressData.ToString("X");
                }
                else
                {
                    rcvAddressData.dataU64 = g_mscRxMemoryQuery.specifiedAddressData;
                    if (rbtAddressValueTypeU8.Checked)
                    {
                        specifiedAddressData = rcvAddressData.dataU8[0].ToString();

                    }
                    else if (rbtAddressValueTypeU16.Checked)
                    {
                        specifiedAddressData = rcvAddressData.dataU16[0].ToString();
                    }
                    else if (rbtAddressValueTypeU32.Checked)
                    {
                        specifiedAddressData = rcvAddressData.dataU32[0].ToString();
                    }
                    else if (rbtAddressValueTypeU64.Checked)
                    {
                        specifiedAddressData = rcvAddressData.dataU64.ToString();
                    }
                    else if (rbtAddressValueTypeF32.Checked)
                    {
                        specifiedAddressData = rcvAddressData.dataF32[0].ToString();
                    }
                    else if (rbtAddressValueTypeF64.Checked)
                    {
                        specifiedAddressData = rcvAddressData.dataF64.ToString();
                    }
                    // With no type button checked, specifiedAddressData is still null here.
                    tbxValueRead.Text = specifiedAddressData;
                }
            }
        }

        private void rbtAddressValueType_CheckedChanged(object sender, EventArgs e)
        {
            // Maps the selected value type to the code sent in addressDataType: U8 0, U16 1, U32
            // 2, U64 3, F32 4, F64 5. With none checked, the previous code is kept.
            if (rbtAddressValueTypeU8.Checked)
            {
                g_mscTxMemoryQuery.addressDataType = 0;
            }
            else if (rbtAddressValueTypeU16.Checked)
            {
                g_mscTxMemoryQuery.addressDataType = 1;
            }
            else if (rbtAddressValueTypeU32.Checked)
            {
                g_mscTxMemoryQuery.addressDataType = 2;
            }
            else if (rbtAddressValueTypeU64.Checked)
            {
                g_mscTxMemoryQuery.addressDataType = 3;
            }
            else if (rbtAddressValueTypeF32.Checked)
            {
                g_mscTxMemoryQuery.addressDataType = 4;
            }
            else if (rbtAddressValueTypeF64.Checked)
            {
                g_mscTxMemoryQuery.addressDataType = 5;
            }

        }

        //AlgCrc16Base（計算CRC訊號的函數）
        private ushort AlgCrc16Base(byte[] data, uint len, ushort[] crcTable, ushort crcSeed)
        {
            // Table-driven CRC-16 that works four bits at a time: for each byte the high nibble is
            // folded in, then the low nibble. Each step XORs the top 4 bits of the running value
            // with the nibble, shifts left 4 and XORs in the table entry. The index is always 0 to
            // 15, so crcTable needs 16 entries. len 0 returns crcSeed unchanged, and data must
            // hold at least len bytes.
            uint i = 0;
            byte tableIndex = 0;

            while (len > 0u)
            {
                // Precedence: >> binds tighter than ^, so this is (crcSeed >> 12) ^ (data[i] >>
                // 4).
                tableIndex = (byte)(crcSeed >> 12 ^ (data[i] >> 4));
                crcSeed <<= 4;
                crcSeed ^= crcTable[tableIndex];

                tableIndex = (byte)(crcSeed >> 12 ^ (data[i] & 0x0F));
                crcSeed <<= 4;
                crcSeed ^= crcTable[tableIndex];
                i++;
                len--;
            }
            return crcSeed;
        }

     //AlgCrc16實際用於負責計算CRC的函數
        private ushort AlgCrc16(byte[] data, uint len)
        {
            // Fixes the seed at 0 and the table at G_ALG_CRC_TABLE16; TransmitMessage uses it for
            // every frame.
            return AlgCrc16Base(data, len, G_ALG_CRC_TABLE16, 0x0000);
        }

        private void btnPWMLogicOpen_Click(object sender, EventArgs e)
        {
            // Shows the same form instance on every click instead of creating a new one.
            formPWMLogicOpen.Show();
        }

        private void btnCodeMapOpen_Click(object sender, EventArgs e)
        {
            formCodeMapOpen.Show();
        }

//***** 程式下載的按鈕 *****************************
        
// Start下載檔案
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Resets the download counters and the progress display, then arms the start request
            // with three retries and no delay. It sends nothing itself.
            g_PSComm.btnDownloadStartClickCnt = 0;
            // The frame id and the progress maximum both start from g_frameId, the frame count
            // worked out by the last HEX import.
            g_mscTxDownloadData.frameId = g_frameId;            //global  256byte
            lblDownloadProcessBar.Text = "Download waiting ...";
            lblDownloadProcessBar.ForeColor = Color.Black;
            progressBarDownload.Value = 0;
            progressBarDownload.Maximum = g_frameId;
            g_PSComm.downloadEndCnt = 0;
            g_mscTxDownloadStart.startFlag = LOAD_START_CMD;
            PowerStartStopControl();
            g_PSComm.btnDownloadStartClickCnt++;                //加1
            g_PSComm.infoExchangeTxFlag = 0;
            g_PSComm.btnDownloadStartRetryCnt = 3;              //連線最大3次
            g_PSComm.btnDownloadStartRetryDly = 0;
        }
//將下載檔案顯示於FMain     .hex file***********************************
 
        private void btnOpenFile_Click(object sender, EventArgs e)
        {

            // Loads an Intel HEX file into g_loadbuff and fills g_loadByteLength, g_checksum and
            // g_frameId for the download. Only data records add bytes. They are packed one after
            // another in file order from index 0, and the record addresses do not pick their place
            // in the buffer.
            lblDownloadProcessBar.Text = "Download percent : ...";
            progressBarDownload.Value = 0;
            progressBarDownload.Maximum = LOAD_BUFF_MAX_LEN;
            StreamReader reader = null;
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = "Open a hex file";
                openFileDialog.Filter = "hex file(*.hex)|*.hex";
                openFileDialog.CheckFileExists = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txbFilePath.Text = openFileDialog.FileName;
                    try
                    {
                        int i;
                        string result = "";
                        int addr = 0;
                        int addr2 = 0;
                        int curLen;                                     //每行的length
                        string strPath = txbFilePath.Text;
                        if (strPath == "")
                        {
                            MessageBox.Show("Please select the hex file to convert!         ", "Tips");
                            return;
                        }
                        reader = new StreamReader(strPath);    //逐行讀取hex檔
                        // The totals and the buffer are reset before reading, so an import that
                        // fails partway leaves only what this file supplied before the error.
                        g_frameId = 0;
                        g_loadByteLength = 0;
                        g_checksum = 0;
                        Array.Clear(g_loadbuff, 0, LOAD_BUFF_MAX_LEN);      //清空記憶體
                        while ((result = reader.ReadLine()) != null)
                        {
                            // Lines not starting with ':' are ignored. An empty line makes
                            // Substring throw, and the catch below then reports the file as
                            // invalid.
                            if (result.Substring(0, 1) == ":")                                                          //判斷是否為hex檔開頭:
                            {
                                // Characters 1 to 8 hold the byte count, address and record type.
                                // 00000001 is the end record, and reading stops there, ignoring
                                // any lines after it.
                                if (result.Substring(1, 8) == "00000001")                                               //End of hex file
                                {
                                    break;
                                }
                                else
                                {
                                    // Record layout: count at characters 1-2, address at 3-6, type
                                    // at 7-8, and data from 9 onward, two hex characters per byte.
                                    curLen = Int32.Parse(result.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);      //轉換HEX成DEC
                                    addr = Int32.Parse(result.Substring(3, 4), System.Globalization.NumberStyles.HexNumber);       //轉換HEX成DEC
                                    if (result.Substring(7, 2) == "00")                                                             //資料記錄
                                    {
                                        addr += g_lineAddr ;                                                                        //g_lineAddr:擴展線性位址
                                        if (curLen > 0)
                                        {
                                            for (i = 0; i < curLen; i++)                                                            //byte轉換
                                            {
                                                // A bad hex pair, or a line shorter than its count,
                                                // throws here and ends the import as invalid.
                                                g_loadbuff[g_loadByteLength] = (byte)Int32.Parse(result.Substring(9 + i * 2, 2), System.Globalization.NumberStyles.HexNumber);    //取的實際8bit資料拿來傳送
                                                // g_checksum is a running sum of every data byte
                                                // loaded.
                                                g_checksum += g_loadbuff[g_loadByteLength];
                                                g_loadByteLength++;
                                                // g_frameId is the byte count divided by
                                                // FRAME_DATA_LEN, rounded up: with 256 per frame,
                                                // 512 bytes give 2 frames and 513 give 3.
                                                if (g_loadByteLength % FRAME_DATA_LEN == 0)
                                                {
                                                    g_frameId = (ushort)(g_loadByteLength / FRAME_DATA_LEN);
                                                }
                                                else
                                                {
                                                    g_frameId = (ushort)(g_loadByteLength / FRAME_DATA_LEN + 1);
                                                }
                                            }
                                        }
                                        // The progress bar counts bytes against LOAD_BUFF_MAX_LEN,
                                        // which was set as its maximum at the start.
                                        progressBarDownload.Value = g_loadByteLength;
                                    }
                                    else if (result.Substring(7, 2) == "04")                                                                                //擴展線性位址
                                    {
                                        // Multiplying by 65536 moves the parsed value into the
                                        // upper 16 bits of the address used for later data
                                        // records.
                                        g_lineAddr = Int32.Parse(result.Substring(9, curLen), System.Globalization.NumberStyles.HexNumber) * 65536;     //65536 = 2^16
                                        addr += g_lineAddr;
                                    }
                                    else if (result.Substring(7, 2) == "05")                                                                                //實際開始執行的位址
                                    {
                                        addr += Int32.Parse(result.Substring(9, curLen), System.Globalization.NumberStyles.HexNumber);
                                    }
                                    addr2 = addr + curLen;
                                }
                            }
                        }
                        // An empty file, or one without data records, leaves g_loadByteLength at 0
                        // and keeps Download disabled.
                        if (g_loadByteLength > 0)
                        {
                            lblDownloadPathStatus.Text = "Valid HEX imported! Checksum: 0x" + g_checksum.ToString("X8");
                            lblDownloadPathStatus.ForeColor = Color.Blue;
                            btnDownload.Enabled = true;
                        }
                        else
                        {
                            lblDownloadPathStatus.Text = "Invalid HEX file!!!";
                            lblDownloadPathStatus.ForeColor = Color.Red;
                            btnDownload.Enabled = false;
                        }
                        reader.Close();
                        // Filling the bar marks the import as finished.
                        progressBarDownload.Value = LOAD_BUFF_MAX_LEN;
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show(error.ToString());
                        lblDownloadPathStatus.Text = "Invalid HEX file!!!";
                        lblDownloadPathStatus.ForeColor = Color.Red;
                        btnDownload.Enabled = false;
                    } //end try
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.ToString());
                lblDownloadPathStatus.Text = "Invalid HEX file!!!";
                lblDownloadPathStatus.ForeColor = Color.Red;
                btnDownload.Enabled = false;
            }
            finally
            {
                // A file that fails to parse is closed too.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
//***** 程式下載的按鈕 *****************************

//500ms timer功能啟動**********************************
        private void Timer500msTask()
        {
                        //FMAIN每0.5秒更新資訊***************************
            OtherFormShow();             //MDI頁面的訊息和FMAIN每0.5秒更新的messege同時show在
            // Runs once per 500 ms flag, refreshing the message logs first and then the other
            // displays and checks, in this order.
            InformationShow();           //自定義funtion
            //FMAIN每0.5秒更新資訊***************************

            OscilloscopeShow();
            bt_ReadMessageCheck();
        }
//500ms timer功能啟動**********************************

        private void TimerTask()
        {
            //50ms
            if (g_eosTick50msFlag == 1)
            {
                // Each flag is cleared before its task runs, so one setting runs the task once.
                // When both flags are set on the same tick, the 50 ms task goes first.
                g_eosTick50msFlag = 0;
                Timer50msTask();
            }

            //500ms
            if (g_eosTick500msFlag == 1)
            {
                g_eosTick500msFlag = 0;
                Timer500msTask();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The interval is reapplied on every tick, so the 50 ms period that EosSysTickHandler
            // counts on holds from the second tick on.
            timer1.Interval = 50;
            // With the timer off while the work runs, the next tick is counted from the end of
            // this handler, so a slow pass stretches the period beyond 50 ms.
            timer1.Enabled = false;
            EosSysTickHandler();
            TimerTask();
            // The main message log is scrolled back to its top on every tick.
            tbxMessageLog.SelectionStart = 0;
            tbxMessageLog.ScrollToCaret();
            // formCAN.Receive_Tick runs on every tick, whether or not the CAN window is shown.
            formCAN.Receive_Tick();
            timer1.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, when disposing is true; the
            // base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
