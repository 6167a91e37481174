/*
 * Builds an Intel HEX image on disk, opens it through the main form's file button and downloads it
 * to the connected converter. It then checks the status label, the result box, the progress bar,
 * the bytes held in Ui.Device and the checksum and length the form shows afterwards. A second test
 * feeds a malformed file and an empty file. Both tests act on FMain through M, share the Open
 * helper and call Ui.Connect first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BiDCDCConvertor;
using Xunit;

namespace BiDCDCConvertor.Tests
{
    public class BootloaderTests
    {
        static FMain M { get { return Ui.Main; } }

        /// <summary>
        /// Encodes one Intel HEX record: byte count, address high byte, address low byte, record
        /// type, the data, then a checksum that makes all the bytes sum to zero modulo 256. For
        /// Record(0, 4, {0x08, 0x00}) the bytes are 02 00 00 04 08 00, which sum to 0x0E, so the
        /// checksum is 0xF2 and the line reads :020000040800F2. Only the low 16 bits of address are
        /// kept.
        /// </summary>
        static string Record(int address, int type, byte[] data)
        {
            byte[] b = new byte[] { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type }.Concat(data).ToArray();
            return ":" + string.Concat(b.Select(x => x.ToString("X2"))) + ((byte)-b.Sum(x => x)).ToString("X2");
        }

        static void Open(string path)
        {
            Ui.Click(M, "btnOpenFile");
            Ui.AnswerFileDialog(path);
        }

        [Fact]
        public void HexFileIsImportedAndDownloadedToTheConverter()
        {
            Ui.Connect();
            byte[] image = Enumerable.Range(0, 700).Select(i => (byte)(i * 13 + 5)).ToArray();
            string path = Path.Combine(Path.GetTempPath(), "bidcdc-app.hex");
            // An extended linear address record (type 4) sets the upper address to 0x0800. It is
            // followed by 44 data records of 16 bytes at offsets 0 to 688 and the end-of-file
            // record. The last data record gets only the 12 bytes left of 700, because Take stops
            // at the end of the image.
            File.WriteAllLines(path, new[] { Record(0, 4, new byte[] { 0x08, 0x00 }) }
                .Concat(Enumerable.Range(0, 44).Select(r => Record(r * 16, 0, image.Skip(r * 16).Take(16).ToArray())))
                .Concat(new[] { ":00000001FF" }));
            // The expected checksum is the plain unsigned sum of the 700 image bytes, shown as 0x
            // followed by eight hex digits.
            uint sum = (uint)image.Sum(b => b);
            Open(path);
            Ui.WaitFor(() => Ui.Text(M, "lblDownloadPathStatus") == "Valid HEX imported! Checksum: 0x" + sum.ToString("X8"));
            Assert.True(Ui.Run(() => Ui.Get<Button>(M, "btnDownload").Enabled));
            Ui.Click(M, "btnDownload");
            string message = Ui.MessageBoxText(60);
            Assert.StartsWith("Download successfully!!", message);
            // Exactly two lines of the result box must start with that checksum.
            Assert.Equal(2, message.Split('\n').Count(l => l.StartsWith("0x" + sum.ToString("X8"))));
            // The percent is integer math, 100 * Value / Maximum, so it reads 100 only when the
            // bar is full.
            Assert.Equal("Download percent : 100%", Ui.Run(() => "Download percent : " + (100 * Ui.Get<ProgressBar>(M, "progressBarDownload").Value / Ui.Get<ProgressBar>(M, "progressBarDownload").Maximum) + "%"));
            Assert.Equal(image, Ui.Device.image.Take(700).ToArray());
            // 700 bytes are 700 / 1024 = 0.68 KB to two decimals.
            Ui.WaitFor(() => Ui.Text(M, "tbxAPPChecksum") == "0x" + sum.ToString("X8") && Ui.Text(M, "txbAppLength") == "700 (0.68 KB)");
            Ui.RunFor(0);
        }

        [Fact]
        public void InvalidHexFilesAreRefused()
        {
            Ui.Connect();
            string path = Path.Combine(Path.GetTempPath(), "bidcdc-bad.hex");
            // ZZ is not hex, so the import reports a FormatException and marks the file invalid.
            File.WriteAllText(path, ":10000000ZZ\n:00000001FF\n");
            Open(path);
            Assert.Contains("FormatException", Ui.MessageBoxText());
            Ui.WaitFor(() => Ui.Text(M, "lblDownloadPathStatus") == "Invalid HEX file!!!");
            path = Path.Combine(Path.GetTempPath(), "bidcdc-empty.hex");
            // An empty file is refused too and leaves btnDownload disabled.
            File.WriteAllText(path, "");
            Open(path);
            Ui.WaitFor(() => Ui.Text(M, "lblDownloadPathStatus") == "Invalid HEX file!!!" && !Ui.Get<Button>(M, "btnDownload").Enabled);
        }
    }
}
