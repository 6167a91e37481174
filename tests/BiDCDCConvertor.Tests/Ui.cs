using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BiDCDCConvertor;
using ConverterStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BiDCDCConvertor.Tests
{
    /// <summary>
    /// Runs the program's main window on its own UI thread, as Program.Main does, beside an
    /// in-process converter stand-in on 127.0.0.1. Tests reach the window through Invoke.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static FMain form;
        public static Converter Device;

        public static FMain Main
        {
            get
            {
                lock (typeof(Ui))
                {
                    if (form == null)
                    {
                        Environment.SetEnvironmentVariable("BIDCDC_SERVER_IP", "127.0.0.1");
                        Device = new Converter();
                        Device.Start();
                        ManualResetEvent shown = new ManualResetEvent(false);
                        Thread thread = new Thread(() =>
                        {
                            FMain main = FMain.GetInstance;
                            main.Shown += (s, e) => shown.Set();
                            form = main;
                            Application.Run(main);
                        });
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.IsBackground = true;
                        thread.Start();
                        Assert.True(shown.WaitOne(60000), "main window did not open");
                        // Mono aborts at unload while a socket receive is pending: close the link first.
                        EventHandler close = (s, e) =>
                        {
                            Get<System.Net.Sockets.Socket>(form, "sock")?.Close();
                            Thread.Sleep(500);
                        };
                        AppDomain.CurrentDomain.DomainUnload += close;
                        AppDomain.CurrentDomain.ProcessExit += close;
                    }
                    return form;
                }
            }
        }

        public static T Run<T>(Func<T> func) { return (T)Main.Invoke(func); }
        public static void Run(Action action) { Main.Invoke(action); }

        public static T Get<T>(object owner, string name)
        {
            Type type = owner as Type ?? owner.GetType();
            while (type.GetField(name, Any) == null) type = type.BaseType;
            return (T)type.GetField(name, Any).GetValue(owner is Type ? null : owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks a control through its own Click wiring. Posted, not sent, so that a message box
        /// the click opens can be answered; later calls queue behind it.
        /// </summary>
        public static void Click(object owner, string control)
        {
            Main.BeginInvoke((Action)(() => Call(Get<Control>(owner, control), "OnClick", EventArgs.Empty)));
        }

        public static string Text(object owner, string control) { return Run(() => Get<Control>(owner, control).Text); }
        public static void Type(object owner, string control, string text) { Run(() => { Get<Control>(owner, control).Text = text; }); }

        public static void WaitFor(Func<bool> condition, int seconds = 20, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "condition not reached in time, line " + line);
                Thread.Sleep(100);
            }
        }

        /// <summary>Waits for a message box, closes it and returns its text.</summary>
        public static string MessageBoxText(int seconds = 20)
        {
            string text = null;
            WaitFor(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return false;
                text = (string)box.GetType().GetField("msgbox_text", Any).GetValue(box);
                box.Controls.OfType<Button>().First().PerformClick();
                return true;
            }, seconds);
            return text;
        }

        /// <summary>Types a path into the open file dialog and presses its Open button.</summary>
        public static void AnswerFileDialog(string path)
        {
            WaitFor(() =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                if (dialog == null) return false;
                object owner = dialog.GetType().GetField("owner", Any).GetValue(dialog);
                Get<ComboBox>(owner, "fileNameComboBox").Text = path;
                Get<Button>(owner, "openSaveButton").PerformClick();
                return true;
            });
        }

        public static void Connect()
        {
            if (Run(() => FMain.g_btnConnectFlag) == 0)
            {
                Click(Main, "btnConn");
            }
            WaitFor(() => Get<Control>(Main, "tbxCtlBrdVer").Text == "V1.2");
        }

        /// <summary>Clicks Power Start / Power Stop until its text asks for the given state.</summary>
        public static void PowerButton(string text)
        {
            if (Text(Main, "btnPowerStart") != text)
            {
                Click(Main, "btnPowerStart");
            }
            Assert.Equal(text, Text(Main, "btnPowerStart"));
        }

        /// <summary>Power Start, RUN for the given seconds, then Power Stop and STOP.</summary>
        public static void RunFor(int seconds)
        {
            PowerButton("Power Start");
            Click(Main, "btnPowerStart");
            WaitFor(() => Text(Main, "tbxStatus") == "RUN");
            Thread.Sleep(seconds * 1000);
            Click(Main, "btnPowerStart");
            WaitFor(() => Text(Main, "tbxStatus") == "STOP");
        }

        /// <summary>Presses Enter in a control, posted like Click.</summary>
        public static void Key(object owner, string control)
        {
            Main.BeginInvoke((Action)(() => Call(Get<Control>(owner, control), "OnKeyUp", new KeyEventArgs(Keys.Enter))));
        }

        public static void Check(object owner, string control)
        {
            Run(() => { Get<RadioButton>(owner, control).Checked = true; });
        }
    }
}
