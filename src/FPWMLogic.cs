using System;
using System.Drawing;
using System.Windows.Forms;

namespace BiDCDCConvertor
{
    /// <summary>
    /// PWM logic note. The diagram is missing art: a blank placeholder picture stands in for it.
    /// </summary>
    public class FPWMLogic : Form
    {
        private static FPWMLogic formInstance;
        public static FPWMLogic GetInstance
        {
            get
            {
                if (formInstance == null)
                {
                    formInstance = new FPWMLogic();
                }
                return formInstance;
            }
        }

        public FPWMLogic()
        {
            InitializeComponent();
        }

        private void FPWMLogic_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        #region ...

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = new Bitmap(800, 500);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // FPWMLogic
            // 
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FPWMLogic";
            this.Text = "PWM logic note";
            this.FormClosing += new FormClosingEventHandler(this.FPWMLogic_FormClosing);
            this.ResumeLayout(false);
        }

        private PictureBox pictureBox1;
        #endregion
    }
}
