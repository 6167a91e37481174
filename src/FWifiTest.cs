using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace BiDCDCConvertor
{
    /// <summary>
    /// Wifi test window: the link status that FMain writes into lblError and the message log that
    /// FMain.OtherFormShow refreshes every 500 ms.
    /// </summary>
    public class FWifiTest : Form
    {
        private static FWifiTest formInstance;
        public static FWifiTest GetInstance
        {
            get
            {
                if (formInstance == null)
                {
                    formInstance = new FWifiTest();
                }
                return formInstance;
            }
        }

        public Socket mySock;

        public FWifiTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The link status text, shown in the log while the Connect button is locked.
        /// </summary>
        public string messageShow()
        {
            return lblError.Text;
        }

        private void FWifiTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hidden instead of closed, so FMain can show the same window again.
            this.Hide();
            e.Cancel = true;
        }

        #region ...

        private void InitializeComponent()
        {
            this.btnConn = new Button();
            this.btnClose = new Button();
            this.lblError = new Label();
            this.tbxMessageLog = new TextBox();
            this.SuspendLayout();
            // 
            // btnConn
            // 
            this.btnConn.Enabled = false;
            this.btnConn.Location = new System.Drawing.Point(12, 12);
            this.btnConn.Name = "btnConn";
            this.btnConn.Size = new System.Drawing.Size(100, 23);
            this.btnConn.Text = "Connect";
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(118, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 23);
            this.btnClose.Text = "Close";
            // 
            // lblError
            // 
            this.lblError.Location = new System.Drawing.Point(12, 44);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(760, 80);
            this.lblError.Text = "Communication is disconnected";
            // 
            // tbxMessageLog
            // 
            this.tbxMessageLog.Location = new System.Drawing.Point(12, 130);
            this.tbxMessageLog.Multiline = true;
            this.tbxMessageLog.Name = "tbxMessageLog";
            this.tbxMessageLog.ReadOnly = true;
            this.tbxMessageLog.ScrollBars = ScrollBars.Both;
            this.tbxMessageLog.Size = new System.Drawing.Size(760, 420);
            // 
            // FWifiTest
            // 
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.btnConn);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.tbxMessageLog);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.Name = "FWifiTest";
            this.Text = "Wifi test";
            this.FormClosing += new FormClosingEventHandler(this.FWifiTest_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Button btnConn;
        public Button btnClose;
        public Label lblError;
        public TextBox tbxMessageLog;
        #endregion
    }
}
