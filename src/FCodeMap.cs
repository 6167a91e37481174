using System;
using System.Windows.Forms;

namespace BiDCDCConvertor
{
    /// <summary>
    /// Code map note: the fault word's bits with their names. Shown in the Help tab's panel and,
    /// as a second instance, as the "Code map note" window.
    /// </summary>
    public class FCodeMap : Form
    {
        private static FCodeMap formInstance;
        public static FCodeMap GetInstance
        {
            get
            {
                if (formInstance == null)
                {
                    formInstance = new FCodeMap();
                }
                return formInstance;
            }
        }

        public FCodeMap()
        {
            InitializeComponent();
        }

        private void FCodeMap_Load(object sender, EventArgs e)
        {
            // Filled on load: the instance behind "Code map note" is built while FMain's static
            // fields, the fault names among them, are still being set.
            string text = "Fault code map (cllcFault word)" + Environment.NewLine + Environment.NewLine;
            for (int i = 0; i < 16; i++)
            {
                text += "bit " + i.ToString() + "  (0x" + (1 << i).ToString("X4") + ") : " + FMain.g_faultTableStr[i] + Environment.NewLine;
            }
            text += Environment.NewLine + FMain.g_faultTableStr[16] + " : fault level 2, cleared by Unlock";
            tbxNote.Text = text;
        }

        private void FCodeMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        #region ...

        private void InitializeComponent()
        {
            this.tbxNote = new TextBox();
            this.SuspendLayout();
            // 
            // tbxNote
            // 
            this.tbxNote.Dock = DockStyle.Fill;
            this.tbxNote.Multiline = true;
            this.tbxNote.Name = "tbxNote";
            this.tbxNote.ReadOnly = true;
            this.tbxNote.ScrollBars = ScrollBars.Vertical;
            // 
            // FCodeMap
            // 
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.tbxNote);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Name = "FCodeMap";
            this.Text = "Code map note";
            this.FormClosing += new FormClosingEventHandler(this.FCodeMap_FormClosing);
            this.Load += new EventHandler(this.FCodeMap_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox tbxNote;
        #endregion
    }
}
