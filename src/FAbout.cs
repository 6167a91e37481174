using System;
using System.Windows.Forms;

namespace BiDCDCConvertor
{
    /// <summary>
    /// About page: the program's title and its GUI version, built as FMain builds them.
    /// </summary>
    public class FAbout : Form
    {
        private static FAbout formInstance;
        public static FAbout GetInstance
        {
            get
            {
                if (formInstance == null)
                {
                    formInstance = new FAbout();
                }
                return formInstance;
            }
        }

        public FAbout()
        {
            InitializeComponent();
            lblAbout.Text = "BRIRARA_BiDCDC_Converter GUI" + Environment.NewLine + Environment.NewLine
                + "GUI Version: V" + FMain.GUI_VERSION.ToString("X") + "." + FMain.GUI_SVN_VERSION.ToString("X");
        }

        #region ...

        private void InitializeComponent()
        {
            this.lblAbout = new Label();
            this.SuspendLayout();
            // 
            // lblAbout
            // 
            this.lblAbout.Dock = DockStyle.Fill;
            this.lblAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FAbout
            // 
            this.ClientSize = new System.Drawing.Size(480, 240);
            this.Controls.Add(this.lblAbout);
            this.Name = "FAbout";
            this.Text = "About";
            this.ResumeLayout(false);
        }

        public Label lblAbout;
        #endregion
    }
}
