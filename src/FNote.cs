using System;
using System.Windows.Forms;

namespace BiDCDCConvertor
{
    /// <summary>
    /// Diagnostic note: the two files that Diagnostic Cmd exports and their columns.
    /// </summary>
    public class FNote : Form
    {
        private static FNote formInstance;
        public static FNote GetInstance
        {
            get
            {
                if (formInstance == null)
                {
                    formInstance = new FNote();
                }
                return formInstance;
            }
        }

        public FNote()
        {
            InitializeComponent();
            tbxNote.Text = "Diagnostic Cmd exports two tab-separated files into the program's folder:" + Environment.NewLine
                + "  " + FMain.g_diagnosticLogDataFileNameStr + " : the last 1500 seconds of log records" + Environment.NewLine
                + "  " + FMain.g_diagnosticFaultDataFileNameStr + " : the last 10 power stop / fault records" + Environment.NewLine
                + Environment.NewLine + "Columns:" + Environment.NewLine + "  " + string.Join(", ", FMain.g_columnNameStr);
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
            // 
            // FNote
            // 
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.tbxNote);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Name = "FNote";
            this.Text = "Diagnostic note";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox tbxNote;
        #endregion
    }
}
