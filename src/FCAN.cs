using System;
using System.Windows.Forms;

namespace BiDCDCConvertor
{
    /// <summary>
    /// CAN window behind the "CAN ( test only )" checkbox. FMain polls it every 50 ms through
    /// Receive_Tick and unchecks the box once g_canCloseFlag is raised.
    /// </summary>
    public class FCAN : Form
    {
        public byte g_canOnFlag = 0;
        public byte g_canCloseFlag = 0;
        private bool userClosed = false;

        public FCAN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called from FMain's 50 ms timer. A close by the user is passed on as g_canCloseFlag.
        /// </summary>
        public void Receive_Tick()
        {
            if (userClosed)
            {
                userClosed = false;
                g_canCloseFlag = 1;
            }
        }

        private void FCAN_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
            userClosed = true;
        }

        #region ...

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 40);
            this.label1.Text = "CAN ( test only )";
            // 
            // FCAN
            // 
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.Name = "FCAN";
            this.Text = "CAN";
            this.FormClosing += new FormClosingEventHandler(this.FCAN_FormClosing);
            this.ResumeLayout(false);
        }

        private Label label1;
        #endregion
    }
}
