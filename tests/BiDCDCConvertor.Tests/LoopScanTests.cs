/*
 * Runs Bode loop scans from the open-loop scan window while the converter is running. The tests
 * check input validation, the phase and gain margin labels, the chart, the exported BodeData.txt,
 * one JPEG per loop mode and the mouse readout. Scan clears earlier JPEGs, starts a scan for one
 * mode radio button and waits for the success label. The test runs Scan for all four loop modes
 * and stops the converter at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BiDCDCConvertor;
using Xunit;

namespace BiDCDCConvertor.Tests
{
    public class LoopScanTests
    {
        static FMain M { get { return Ui.Main; } }
        static OpenLoopScanWindow W { get { return FMain.LoopScanWindow; } }

        static void Scan(string mode)
        {
            Ui.Check(W, mode);
            // Earlier Bode images are removed so that each scan's JPEG can be found as the only
            // match.
            foreach (string f in Directory.GetFiles(Environment.CurrentDirectory, "Bode*.jpeg")) File.Delete(f);
            Ui.Click(W, "btnLoopScanStart");
            // A scan needs a larger wait limit than the default, here 120.
            Ui.WaitFor(() => Ui.Text(W, "lblLoopScanRetry").StartsWith("Loop Scan succeed!!!"), 120);
        }

        [Fact]
        public void BodeScanFindsBothMarginsAndExportsItsFiles()
        {
            Ui.Connect();
            Ui.PowerButton("Power Start");
            Ui.Click(M, "btnPowerStart");
            Ui.WaitFor(() => Ui.Text(M, "tbxStatus") == "RUN");
            Ui.Click(M, "btnLoopScan");
            Ui.Type(W, "tbxFreqStart", "10");
            // An end of 1 below a start of 10 is refused before any scan runs.
            Ui.Type(W, "tbxFreqEnd", "1");
            Ui.Click(W, "btnLoopScanStart");
            Assert.StartsWith("FreqEnd is not bigger than FreqStart", Ui.MessageBoxText());
            Ui.Type(W, "tbxFreqStart", "1");
            Ui.Type(W, "tbxFreqEnd", "10000");
            // A non-numeric amplitude is refused as well.
            Ui.Type(W, "tbxAmplitude", "x");
            Ui.Click(W, "btnLoopScanStart");
            Assert.Equal("Please entry numbers!!", Ui.MessageBoxText());
            Ui.Type(W, "tbxAmplitude", "0.1");

            Scan("rbtChargeCLLCCurrentLoop");
            // The phase margin must fall at 150 to 159 Hz and 60 to 69°, and the gain margin at
            // 340 to 349 Hz and -10 to -19 dB.
            Assert.Matches(@"^BodePhaseMargin = \( 15\d\.\d\dHz, 0\.00dB, 6\d\.\d\d° \)$", Ui.Text(W, "lblPm"));
            Assert.Matches(@"^BodeGainMargin    = \( 34\d\.\d\dHz, -1\d\.\d\ddB, 0\.00° \)$", Ui.Text(W, "lblGm"));
            Chart chart = Ui.Get<Chart>(W, "LoggerChart");
            Assert.Equal(43, Ui.Run(() => chart.Series[0].Points.Count));
            string[] rows = File.ReadAllLines(Path.Combine(Environment.CurrentDirectory, "BodeData.txt"), Encoding.Unicode);
            // BodeData.txt holds 41 gain rows of 16 tab-separated fields and two rows of 5 fields.
            Assert.Equal(41, rows.Count(r => r.Contains("\tG=\t") && r.Split('\t').Length == 16));
            Assert.Equal(2, rows.Count(r => r.Split('\t').Length == 5));
            string image = Directory.GetFiles(Environment.CurrentDirectory, "BodeCharge_CLLC_CurrentLoop_*.jpeg").Single();
            using (var bitmap = new System.Drawing.Bitmap(image)) Assert.True(bitmap.Width > 100);

            // Mouse over the chart: the label shows the frequency and value under it.
            Ui.Run(() => Ui.Call(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, chart.Width / 2, chart.Height / 2, 0)));
            Assert.Matches(@"^MousePosion: \(\d+\.\d\d , -?\d+\.\d\d\)$", Ui.Text(W, "lblMousePosition"));

            foreach (var mode in new[] { "ChargeCLLCVoltage", "DischargeCLLCVoltage", "DischargeCLLCCurrent" })
            {
                Scan("rbt" + mode + "Loop");
                // Turns the mode into the title and file stem, for example ChargeCLLCVoltage into
                // Charge_CLLC_VoltageLoop, which matches BodeCharge_CLLC_VoltageLoop_*.jpeg.
                string name = mode.Replace("CLLC", "_CLLC_") + "Loop";
                Assert.StartsWith(name, Ui.Run(() => chart.Titles[1].Text));
                Assert.Single(Directory.GetFiles(Environment.CurrentDirectory, "Bode" + name + "_*.jpeg"));
            }
            Ui.Run(() => W.Close());
            // Stops the converter that was started for the scans.
            Ui.Click(M, "btnPowerStart");
            Ui.WaitFor(() => Ui.Text(M, "tbxStatus") == "STOP");
        }
    }
}
