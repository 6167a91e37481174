/*
 * Tests drive the converter's main window and its static helpers, checking tabs, page switching,
 * window show and hide, and the frame, status and fault rules. Every test acts on the one main
 * window and the forms kept in FMain's static fields, so state carries from test to test. For that
 * reason tests put back any box, tab or window they change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BiDCDCConvertor;
using Xunit;

namespace BiDCDCConvertor.Tests
{
    public class WindowTests
    {
        [Fact]
        public void StartOpensMainWindowWithItsTabs()
        {
            TabControl tabs = Ui.Get<TabControl>(Ui.Main, "tabControl1");
            // Tab texts are compared in order, so renaming or reordering a tab fails this test.
            Assert.Equal(new[] { "InformationPage", "RealtimeChart", "Help", "About" }, Ui.Run(() => tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
            Assert.True(Ui.Run(() => Ui.Main.Visible));
        }

        [Fact]
        public void HelpButtonsSwitchThePageInThePanel()
        {
            Panel panel = Ui.Get<Panel>(Ui.Main, "pnlCenter");
            // Yields null unless the panel holds exactly one control, so a page that is added
            // without the old one being removed also fails.
            Func<Control> page = () => Ui.Run(() => panel.Controls.Count == 1 ? panel.Controls[0] : null);
            Ui.Click(Ui.Main, "btnNoteCodeMap");
            Assert.Same(FMain.formCodeMap, page());
            Ui.Click(Ui.Main, "btnDiagnosticNote");
            Assert.Same(FMain.formNote, page());
            Ui.Click(Ui.Main, "btnNotePWMLogic");
            Assert.Same(FMain.formPWMLogic, page());
            // Going back to the first page shows that a button can bring back a page it replaced
            // earlier.
            Ui.Click(Ui.Main, "btnNoteCodeMap");
            Assert.Same(FMain.formCodeMap, page());
            Assert.DoesNotContain("not OK", Ui.Text(Ui.Main, "label3"));
        }

        [Fact]
        public void ClosingTheCanWindowUnchecksItsBox()
        {
            CheckBox box = Ui.Get<CheckBox>(Ui.Main, "cbx_can");
            Form can = Ui.Get<Form>(Ui.Main, "formCAN");
            Ui.Run(() => box.Checked = true);
            Assert.True(Ui.Run(() => can.Visible));
            Ui.Run(() => can.Close());
            // The form must hide rather than be disposed, because the next check shows the same
            // instance again.
            Ui.WaitFor(() => !box.Checked && !can.Visible);
            Ui.Run(() => box.Checked = true);
            Assert.True(Ui.Run(() => can.Visible));
            // Unchecking the box at the end leaves the window hidden for later tests.
            Ui.Run(() => box.Checked = false);
        }

        [Fact]
        public void NoteWindowsOpenHideOnCloseAndOpenAgain()
        {
            Form[] notes = { FMain.formPWMLogicOpen, FMain.formCodeMapOpen };
            Ui.Click(Ui.Main, "btnPWMLogicOpen");
            Ui.Click(Ui.Main, "btnCodeMapOpen");
            Ui.WaitFor(() => notes.All(f => f.Visible));
            Ui.Run(() => { foreach (Form f in notes) f.Close(); });
            // Closing must only hide these note forms; IsDisposed stays false, so the same
            // instances open again below.
            Ui.WaitFor(() => notes.All(f => !f.Visible && !f.IsDisposed));
            Ui.Click(Ui.Main, "btnPWMLogicOpen");
            Ui.Click(Ui.Main, "btnCodeMapOpen");
            Ui.WaitFor(() => notes.All(f => f.Visible));
            Ui.Run(() => { foreach (Form f in notes) f.Close(); });
        }

        [Fact]
        public void AboutShowsInItsTabAndAsAWindow()
        {
            TabControl tabs = Ui.Get<TabControl>(Ui.Main, "tabControl1");
            // Index 3 is the About tab, matching the order asserted in the first test.
            Ui.Run(() => tabs.SelectedIndex = 3);
            Assert.Same(tabs.TabPages[3], Ui.Run(() => FAbout.GetInstance.Parent));
            string about = Ui.Run(() => FAbout.GetInstance.lblAbout.Text);
            Assert.StartsWith("BRIRARA_BiDCDC_Converter GUI" + Environment.NewLine, about);
            Assert.Contains("V2.0", about);
            int before = Ui.Run(() => Application.OpenForms.OfType<FAbout>().Count());
            Ui.Click(Ui.Main, "btnAbout");
            // btnAbout adds a separate About window rather than reusing the instance shown in the
            // tab.
            Assert.Equal(before + 1, Ui.Run(() => Application.OpenForms.OfType<FAbout>().Count()));
            Ui.Run(() => tabs.SelectedIndex = 0);
        }
    }

    public class RuleTests
    {
        /// <summary>
        /// Calls the private static IsHexadecimal through reflection, so renaming it or changing
        /// its signature breaks these tests at run time.
        /// </summary>
        static bool IsHex(string s) { return (bool)typeof(FMain).GetMethod("IsHexadecimal", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { s }); }

        [Fact]
        public void IsHexadecimalTakesOnlySingleSpacedPairs()
        {
            Assert.True(IsHex("7E 03 01 02 00 1F 00 9A 94 0D"));
            Assert.True(IsHex("0a"));
            // Rejects empty input, an odd digit, a double space, a leading or trailing space, a
            // misplaced space and a non-hex letter; lowercase passes.
            foreach (string bad in new[] { "", "7", "7E 0", "7E  03", " 7E 03", "7E 03 ", "7E0 3", "7G 03" })
            {
                Assert.False(IsHex(bad), bad);
            }
        }

        [Fact]
        public void FrameCrcChecksToZeroOverCrcBytes()
        {
            byte[] frame = { 0x7E, 0x03, 0x01, 0x02, 0x00, 0x1F, 0x00, 0x9A, 0x94, 0x0D };
            Assert.Equal((ushort)0, Ui.Run(() => (ushort)Ui.Call(Ui.Main, "AlgCrc16", frame.Skip(1).Take(8).ToArray(), 8u)));
            // The CRC over the six bytes after the first is 0x9A94, which matches the next two
            // frame bytes, high byte first, so running over all eight leaves zero.
            Assert.Equal((ushort)0x9A94, Ui.Run(() => (ushort)Ui.Call(Ui.Main, "AlgCrc16", frame.Skip(1).Take(6).ToArray(), 6u)));
            // Flipping one bit in the payload must make the check fail.
            frame[6] ^= 1;
            Assert.NotEqual((ushort)0, Ui.Run(() => (ushort)Ui.Call(Ui.Main, "AlgCrc16", frame.Skip(1).Take(8).ToArray(), 8u)));
        }

        [Fact]
        public void DiagnosticStatusByteIsParsedIntoItsFields()
        {
            FMain.DiagnosticCmdParse(0x49);
            Assert.Equal(new[] { "HV->BUS", "Disable", "F_RUN", "CC MODE" }, new[] { FMain.directionStr, FMain.srEnStr, FMain.runStatusStr, FMain.workModeStr });
            FMain.DiagnosticCmdParse(0x32);
            Assert.Equal(new[] { "BUS->HV", "Enable", "B_RUN", "CV MODE" }, new[] { FMain.directionStr, FMain.srEnStr, FMain.runStatusStr, FMain.workModeStr });
            FMain.DiagnosticCmdParse(0xFC);
            Assert.Equal(new[] { "STOP", "ST MODE" }, new[] { FMain.runStatusStr, FMain.workModeStr });
        }

        [Fact]
        public void FaultWordNamesEachSetBit()
        {
            Assert.Equal("PCBOTP;AmbOTP;", FMain.DiagnosticFaultStr(0x0005));
            Assert.Equal("LoadOver;OvpVbus;", FMain.DiagnosticFaultStr(0x8008));
            // A zero word gives null, not an empty string.
            Assert.Null(FMain.DiagnosticFaultStr(0));
        }
    }
}
