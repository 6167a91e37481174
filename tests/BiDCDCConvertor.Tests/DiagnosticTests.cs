/*
 * Puts the converter into an overload fault, unlocks it and lets it run at a lower power. It then
 * exports the diagnostic log and the fault records and checks both UTF-16 text files and the
 * form's summary label. The fault comes first so that the exported records hold a LoadOver entry
 * dated today.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using BiDCDCConvertor;
using Xunit;

namespace BiDCDCConvertor.Tests
{
    public class DiagnosticTests
    {
        static FMain M { get { return Ui.Main; } }

        [Fact]
        public void ExportWritesTheLogAndFaultRecords()
        {
            Ui.Connect();
            Ui.RunFor(3);
            // A required power of 8000 makes the start end in fault 0x08; the later value of 7000
            // lets the converter run.
            lock (Ui.Device) { Ui.Device.requiredPout = 8000; }
            Ui.Click(M, "btnPowerStart");
            Ui.WaitFor(() => Ui.Text(M, "tbxRealtimeFault") == "0x08");
            Ui.Click(M, "btnFaultUnlock");
            Ui.WaitFor(() => Ui.Text(M, "tbxRealtimeFault") == "0x00");
            lock (Ui.Device) { Ui.Device.requiredPout = 7000; }
            Ui.RunFor(1);
            // The old exports are removed so the reads below see only this run's files.
            File.Delete(FMain.g_targetPathDiagnosticLogDataFileStr);
            File.Delete(FMain.g_targetPathDiagnosticFaultDataFileStr);
            Ui.Type(M, "tbxDiagnosticLogDataIndex", "5000");
            Ui.Click(M, "btnDiagnosticCmd");
            // An index of 5000 is out of range and is clamped to 1499, the last of 1500 log
            // entries.
            Assert.Equal("1499", Ui.Text(M, "tbxDiagnosticLogDataIndex"));
            Ui.WaitFor(() => Ui.Text(M, "lblDiagnosticFaultData").Contains("LoadOver"), 120);

            // Builds the date as the exports write it, with year, month and day unpadded and
            // joined by slashes.
            string today = DateTime.Now.Year + "/" + DateTime.Now.Month + "/" + DateTime.Now.Day;
            string[] log = File.ReadAllLines(FMain.g_targetPathDiagnosticLogDataFileStr, Encoding.Unicode);
            // A header line plus entries 0 through 1499 gives 1501 lines.
            Assert.Equal(1501, log.Length);
            Assert.StartsWith("NUM\tDate\tTime\tFaultCode", log[0]);
            Assert.StartsWith("1499\t" + today + "\t", log[1500]);
            // At least three rows must come from running in CV mode at the 7000 setpoint.
            Assert.True(log.Count(l => l.Contains("\tBUS->HV\tDisable\tF_RUN\tCV MODE\t") && l.Contains("\t400\t12.7\t700\t7\t")) >= 3);
            string[] faults = File.ReadAllLines(FMain.g_targetPathDiagnosticFaultDataFileStr, Encoding.Unicode);
            Assert.Equal(11, faults.Length);
            // The overload shows up as a record dated today with code 0x0008 that ends in
            // LoadOver.
            Assert.Contains(faults, l => l.Contains(today) && l.Contains("0x0008") && l.EndsWith("]:LoadOver;\t"));
            string label = Ui.Text(M, "lblDiagnosticFaultData");
            Assert.StartsWith("Export diagnostic data sucessfully", label);
            Assert.Equal(10, label.Split('\n').Count(l => l.StartsWith(" Power stop @ ")));
            Assert.Contains(" Power stop @ " + today + " ", label);
            Assert.Contains("Error code:[0x0008]:LoadOver;", label);
        }
    }
}
