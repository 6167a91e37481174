/*
 * Drives FMain through M against Ui.Device. Each test connects, sets or reads fields of Ui.Device
 * and then waits for the form's boxes, buttons, charts and child windows to show the results. The
 * tests cover connect and disconnect, link loss, live status, power start and stop, setpoint
 * update and read-back, fault lock and unlock, manual frames, memory address access, charts and
 * the Wi-Fi test window. Ui.Device is static and shared, so tests that change its setpoints put
 * 700, 7000, 10, 0, 0 back before they end, and the next test starts from those values.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BiDCDCConvertor;
using ConverterStandIn;
using Xunit;

namespace BiDCDCConvertor.Tests
{
    /// <summary>What the program does over the link, driven through FMain's handlers and its timer against the stand-in.</summary>
    public class LinkTests
    {
        static FMain M { get { return Ui.Main; } }

        /// <summary>
        /// Writes the five setpoint fields inside one lock on Ui.Device, so code that also locks
        /// the device never sees a half-written set. After a read, direction 1 shows as &lt;-- and
        /// sr 1 as Enabled(on); 0 shows as --&gt; and Disabled(off).
        /// </summary>
        static void Setpoints(ushort vout, ushort pout, byte iout, byte direction, byte sr)
        {
            Assert.NotNull(M);
            lock (Ui.Device)
            {
                Ui.Device.requiredVout = vout; Ui.Device.requiredPout = pout; Ui.Device.requiredIout = iout;
                Ui.Device.direction = direction; Ui.Device.srEnable = sr;
            }
        }

        [Fact]
        public void ConnectFillsSetpointsAndDisconnectLocksTheButtons()
        {
            Ui.Connect();
            // Clicking btnConn while connected disconnects: the button reads Connect again and the
            // power and update buttons are disabled.
            Ui.Click(M, "btnConn");
            Assert.Equal("Connect", Ui.Text(M, "btnConn"));
            Ui.WaitFor(() => !Ui.Device.connected);
            Assert.False(Ui.Run(() => Ui.Get<Button>(M, "btnPowerStart").Enabled || Ui.Get<Button>(M, "btnUpdate").Enabled));
            Setpoints(680, 6000, 9, 1, 1);
            // Reconnecting fills the setpoint boxes from the device without a Read click.
            Ui.Connect();
            Ui.WaitFor(() => Ui.Text(M, "tbxUoutSet") == "680");
            Assert.Equal(new[] { "6000", "9", "<--", "Enabled(on)" }, new[] { "tbxPoutSet", "tbxIoutSet", "btnDirection", "btnSR" }.Select(c => Ui.Text(M, c)));
            Setpoints(700, 7000, 10, 0, 0);
            // btnRead fetches the changed values while the link stays up.
            Ui.Click(M, "btnRead");
            Ui.WaitFor(() => Ui.Text(M, "tbxUoutSet") == "700" && Ui.Text(M, "btnSR") == "Disabled(off)");
        }

        [Fact]
        public void LinkLossEndsReceivingAndAFailedConnectGoesBackToConnect()
        {
            Ui.Connect();
            // Shutting the device down ends the link from the device side.
            Ui.Device.Shutdown();
            Ui.WaitFor(() => !Ui.Device.connected);
            System.Threading.Thread.Sleep(1000);
            // The closed link is not read again and again as empty receives.
            Assert.DoesNotContain("Length:[0xFFFFFFF8]", Ui.Run(() => FMain.g_messLogListShowStr));
            // With the device still down, these two clicks end in a Failed to connect box and the
            // form stays disconnected.
            Ui.Click(M, "btnConn");
            Ui.Click(M, "btnConn");
            Assert.StartsWith("Failed to connect", Ui.MessageBoxText());
            Assert.Equal("Connect", Ui.Text(M, "btnConn"));
            Assert.False(Ui.Run(() => Ui.Get<Button>(M, "btnPowerStart").Enabled || Ui.Get<Button>(M, "btnUpdate").Enabled));
            // Once the device runs again, a single click connects and live status resumes.
            Ui.Device.Start();
            Ui.Click(M, "btnConn");
            Ui.WaitFor(() => Ui.Device.connected && Ui.Text(M, "tbxStatus") == "STOP");
        }

        [Fact]
        public void LiveStatusAndVersionsShowTheConverterState()
        {
            Ui.Connect();
            Ui.WaitFor(() => Ui.Text(M, "tbxUbus") == "400" && Ui.Text(M, "tbxStatus") == "STOP" && Ui.Text(M, "tbxTa") == "25");
            // The checksum is shown as 0x plus eight hex digits, and the length as the byte count
            // followed by a bracketed size.
            Assert.Equal("0x" + Ui.Device.appChecksum.ToString("X8"), Ui.Text(M, "tbxAPPChecksum"));
            Assert.StartsWith(Ui.Device.appLength + " (", Ui.Text(M, "txbAppLength"));
            Assert.Equal(new[] { "V1.1", "V1.0", "V1.3", "0x5A01", "33" }, new[] { "tbxPwrBrdVer", "tbxBootVer", "tbxAPPVer", "txbsoftID", "txbVcc3V3P" }.Select(c => Ui.Text(M, c)));
            Assert.StartsWith("BDC-7K0-HV01 GUI", Ui.Run(() => M.Text));
        }

        [Fact]
        public void PowerStartRunsWithReadingsFromTheSetpoints()
        {
            Setpoints(700, 7000, 10, 0, 0);
            Ui.Connect();
            Ui.PowerButton("Power Start");
            Ui.Click(M, "btnPowerStart");
            // At the 700 setpoint the output voltage reads 700, and the power of 4.900 matches 700
            // × 7.00 = 4900 W shown in thousands.
            Ui.WaitFor(() => Ui.Text(M, "tbxStatus") == "RUN" && Ui.Text(M, "tbxUhv") == "700");
            Assert.Equal(new[] { "7.00", "4.900", "CV MODE" }, new[] { "tbxIhv", "tbxPout", "tbxWorkMode" }.Select(c => Ui.Text(M, c)));
            // The same button stops the converter, and the output voltage then drops to 0.
            Ui.Click(M, "btnPowerStart");
            Ui.WaitFor(() => Ui.Text(M, "tbxStatus") == "STOP" && Ui.Text(M, "tbxUhv") == "0");
        }

        [Fact]
        public void SetpointsAreUpdatedAndReadBack()
        {
            Setpoints(700, 7000, 10, 0, 0);
            Ui.Connect();
            Ui.Click(M, "btnRead");
            // Waits until the read has settled, with no pending read click, every sent frame
            // answered and the read flag cleared, before the boxes are changed.
            Ui.WaitFor(() => FMain.g_PSComm.btnReadClickCnt == 0 && FMain.g_receiveIndex == FMain.g_sendIndex && FMain.g_paraReadFlag == 0 && Ui.Text(M, "btnDirection") == "-->");
            // Each click toggles: direction --> becomes <-- and SR off becomes on.
            Ui.Click(M, "btnDirection");
            Ui.Click(M, "btnSR");
            Ui.Type(M, "tbxUoutSet", "650");
            Ui.Type(M, "tbxIoutSet", "8");
            Ui.Type(M, "tbxPoutSet", "5000");
            Ui.Click(M, "btnUpdate");
            Ui.WaitFor(() => Ui.Device.requiredVout == 650);
            // btnDefault changes only the box here; the Read below brings back the 650 stored on
            // the device.
            Ui.Click(M, "btnDefault");
            Assert.Equal("700", Ui.Text(M, "tbxUoutSet"));
            Ui.Click(M, "btnRead");
            Ui.WaitFor(() => Ui.Text(M, "tbxUoutSet") == "650");
            Assert.Equal(new[] { "8", "5000", "<--", "Enabled(on)" }, new[] { "tbxIoutSet", "tbxPoutSet", "btnDirection", "btnSR" }.Select(c => Ui.Text(M, c)));
            Ui.Type(M, "tbxUoutSet", "12a");
            // Zeroing requiredVout first means the wait below can pass only once a new update
            // frame sets it again.
            lock (Ui.Device) { Ui.Device.requiredVout = 0; }
            Ui.Click(M, "btnUpdate");
            Assert.Equal("Enter valid decimal data", Ui.MessageBoxText());
            // The frame still goes out, with the last valid values.
            Ui.WaitFor(() => Ui.Device.requiredVout == 650);
            // 70000 exceeds 65535, the largest value of the ushort vout setpoint, so it is refused
            // and the box returns to 650.
            Ui.Type(M, "tbxUoutSet", "70000");
            lock (Ui.Device) { Ui.Device.requiredVout = 0; }
            Ui.Click(M, "btnUpdate");
            Assert.Equal("Enter valid decimal data", Ui.MessageBoxText());
            Ui.WaitFor(() => Ui.Device.requiredVout == 650 && Ui.Text(M, "tbxUoutSet") == "650");
            // Restores the default setpoints on the device and in the boxes for later tests.
            Setpoints(700, 7000, 10, 0, 0);
            Ui.Click(M, "btnRead");
            Ui.WaitFor(() => Ui.Text(M, "tbxUoutSet") == "700");
        }

        [Fact]
        public void OverloadFaultLightsLocksAndUnlocks()
        {
            Setpoints(700, 8000, 10, 0, 0);
            Ui.Connect();
            Ui.Click(M, "btnRead");
            // The read must show 8000 in tbxPoutSet before the start.
            Ui.WaitFor(() => Ui.Text(M, "tbxPoutSet") == "8000");
            Ui.PowerButton("Power Start");
            Ui.Click(M, "btnPowerStart");
            // Overload turns LoadOver and FaultLock red, the realtime text names it as bit 3
            // (value 0x08), and the converter stays in STOP.
            Ui.WaitFor(() => Ui.Get<Button>(M, "btnLoadOver").BackColor == Color.Red && Ui.Get<Button>(M, "btnFaultLock").BackColor == Color.Red);
            Assert.Contains("3 bit:LoadOver", Ui.Text(M, "lblRealtimeFaultNews"));
            Assert.Contains("FaultLock", Ui.Text(M, "lblFaultHistoryNews"));
            Assert.Equal("STOP", Ui.Text(M, "tbxStatus"));
            // Unlock clears only the realtime fault; the history keeps LoadOver until
            // btnHistoryFaultClear is clicked.
            Ui.Click(M, "btnFaultUnlock");
            Ui.WaitFor(() => Ui.Text(M, "lblRealtimeFaultNews") == "" && Ui.Text(M, "tbxRealtimeFault") == "0x00");
            Assert.Contains("LoadOver", Ui.Text(M, "lblFaultHistoryNews"));
            Ui.Click(M, "btnHistoryFaultClear");
            Ui.WaitFor(() => Ui.Text(M, "lblFaultHistoryNews") == "" && Ui.Text(M, "tbxHistoryFault") == "0x00");
            Ui.PowerButton("Power Start");
            // Puts the power button text and the setpoints back for later tests.
            Setpoints(700, 7000, 10, 0, 0);
        }

        [Fact]
        public void ManualSendGetsItsReplyAndRefusesBadText()
        {
            Ui.Connect();
            // Builds a parameter-read frame and types it as space-separated two-digit hex bytes.
            byte[] frame = Converter.Frame(FMain.PSC_CMD_ID_E.MSC_PARA_READ, 0x33, new byte[] { 8 });
            Ui.Type(M, "tbxMessage", string.Join(" ", frame.Select(b => b.ToString("X2"))));
            Ui.Click(M, "btnSend");
            // The reply appears in the log as a 0x20-byte receive that starts 7E 08 33.
            Ui.WaitFor(() => Ui.Text(M, "tbxMessageLog").Contains("Receive Length:[0x20] 7E 08 33 20 00"));
            // A truncated entry is refused with the hexadecimal format message.
            Ui.Type(M, "tbxMessage", "7E 0");
            Ui.Click(M, "btnSend");
            Assert.Equal("Enter valid hexadecimal data. Separate multiple data with a single space", Ui.MessageBoxText());
            Ui.Click(M, "btnClean");
            Assert.Equal("", Ui.Text(M, "tbxMessage"));
        }

        /// <summary>
        /// Writes value at 0x20000010 as the given value type, then switches to read and returns
        /// the read box in decimal. Each wait needs no pending address click and every sent frame
        /// answered, so the read starts only after the write's reply, and the result is taken only
        /// after the read's reply.
        /// </summary>
        static string WriteAndReadBack(string type, string value)
        {
            Ui.Check(M, "rbtAddressWrite");
            Ui.Check(M, type);
            Ui.Type(M, "tbxAddress", "0x20000010");
            Ui.Key(M, "tbxAddress");
            Ui.Check(M, "rbtValueWriteDec");
            Ui.Type(M, "tbxValueWrite", value);
            Ui.Key(M, "tbxValueWrite");
            Ui.WaitFor(() => FMain.g_PSComm.txAddressRWClickCnt == 0 && FMain.g_receiveIndex == FMain.g_sendIndex);
            Ui.Check(M, "rbtAddressRead");
            Ui.WaitFor(() => FMain.g_PSComm.txAddressRWClickCnt == 0 && FMain.g_receiveIndex == FMain.g_sendIndex);
            Ui.Check(M, "rbtValueReadDec");
            Ui.Key(M, "tbxValueRead");
            return Ui.Text(M, "tbxValueRead");
        }

        [Fact]
        public void AddressValueIsWrittenAndReadBackByType()
        {
            Ui.Connect();
            Assert.Equal("1234", WriteAndReadBack("rbtAddressValueTypeU16", "1234"));
            Assert.Equal("0x20000010", Ui.Text(M, "tbxAddress"));
            Ui.Check(M, "rbtValueReadHex");
            Ui.Key(M, "tbxValueRead");
            // 1234 read back in hex shows as 0x4D2, because 4×256 + 13×16 + 2 = 1234, with no zero
            // padding.
            Assert.Equal("0x4D2", Ui.Text(M, "tbxValueRead"));
            // The same address also takes a 32-bit float.
            Assert.Equal("2.5", WriteAndReadBack("rbtAddressValueTypeF32", "2.5"));
            // 300 does not fit a U8, whose range ends at 255, so it is refused.
            Ui.Check(M, "rbtAddressValueTypeU8");
            Ui.Type(M, "tbxValueWrite", "300");
            Ui.Key(M, "tbxValueWrite");
            Assert.Equal("Enter valid decimal data", Ui.MessageBoxText());
        }

        [Fact]
        public void RealtimeChartAndOscilloscopePlotTheReadings()
        {
            Ui.Connect();
            Chart chart = Ui.Get<Chart>(M, "Messagechart");
            // The realtime chart has four series, and each fills as replies arrive.
            Ui.WaitFor(() => chart.Series.Count == 4 && chart.Series.All(s => s.Points.Count > 2));
            Ui.Click(M, "btn_ClearChart");
            // Clearing leaves exactly one point in each series.
            Ui.WaitFor(() => chart.Series.All(s => s.Points.Count == 1));
            LoggerWindow osci = Ui.Get<LoggerWindow>(M, "OsciWindow");
            Ui.Click(M, "btn_osci");
            Ui.WaitFor(() => osci.LoggerChart.Series[0].Points.Count > 2);
            // The oscilloscope's Vbus series ends at the bus voltage of 400.
            Assert.Equal(400, Ui.Run(() => osci.LoggerChart.Series["Vbus"].Points.Last().YValues[0]));
            // Reply parsing may read the efficiency box while the timer rewrites it.
            Ui.Run(() => { M.tbxEfficiency.Text = ""; M.OsciValueLoad(); });
            // After closing, the window is hidden and its point count stays the same over 1.5 s,
            // so plotting stops with the window.
            Ui.Run(() => osci.Close());
            Assert.False(Ui.Run(() => osci.Visible));
            int count = Ui.Run(() => osci.LoggerChart.Series[0].Points.Count);
            System.Threading.Thread.Sleep(1500);
            Assert.Equal(count, Ui.Run(() => osci.LoggerChart.Series[0].Points.Count));
        }

        [Fact]
        public void WifiTestWindowShowsLinkStatusAndLog()
        {
            Ui.Connect();
            Ui.Click(M, "btnWifiTest");
            // The Wi-Fi test window opens already connected and logs the converter's replies.
            Assert.True(Ui.Run(() => FMain.formWifiTest.Visible));
            Assert.StartsWith("Success to connect", Ui.Run(() => FMain.formWifiTest.lblError.Text));
            Ui.WaitFor(() => FMain.formWifiTest.tbxMessageLog.Text.Contains(": Receive Length:[0x23] 7E 07"));
            Ui.Run(() => FMain.formWifiTest.Close());
        }
    }
}
