using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BiDCDCConvertor
{
    /// <summary>
    /// Oscilloscope window. FMain.OsciValueLoad fills g_osciValue on every info reply and
    /// ConnectActive hands it to OsciDataReading while g_osciOnFlag is 1.
    /// </summary>
    public class LoggerWindow : Form
    {
        FMain MainWindow;

        /// <summary>
        /// Channel names in the slot order of FMain.OsciValueLoad.
        /// </summary>
        public static readonly string[] g_osciChannelStr = { "Vbus", "Vhv", "VgdBus", "VgdHv", "Vcc3V3P", "Ibus", "Ihv", "Ibus_R", "Ihv_R", "FanDuty",
            "F_llc", "Fault", "Tenv", "Tpcb", "TbusMos", "ThvMos", "Pbus", "Phv", "Efficiency", "TestReserved" };
        public byte g_osciOnFlag = 0;
        public float[] g_osciValue = new float[20];
        private int osciPointIndex = 0;

        public LoggerWindow(FMain mainaccess)
        {
            MainWindow = mainaccess;
            InitializeComponent();
            foreach (string name in g_osciChannelStr)
            {
                LoggerChart.Series.Add(new Series { Name = name, ChartArea = "ChartArea1", ChartType = SeriesChartType.Line });
            }
        }

        /// <summary>
        /// Adds one point per channel, at the next sample number.
        /// </summary>
        public void OsciDataReading(float[] values)
        {
            for (int i = 0; i < values.Length && i < LoggerChart.Series.Count; i++)
            {
                LoggerChart.Series[i].Points.AddXY(osciPointIndex, values[i]);
            }
            osciPointIndex++;
            LoggerChart.Invalidate();
        }

        private void LoggerWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hidden so that Oscilloscope... shows it again; the feed stops while it is hidden.
            g_osciOnFlag = 0;
            this.Hide();
            e.Cancel = true;
        }

        #region ...

        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            this.LoggerChart = new Chart();
            ((System.ComponentModel.ISupportInitialize)(this.LoggerChart)).BeginInit();
            this.SuspendLayout();
            // 
            // LoggerChart
            // 
            chartArea1.Name = "ChartArea1";
            this.LoggerChart.ChartAreas.Add(chartArea1);
            this.LoggerChart.Dock = DockStyle.Fill;
            this.LoggerChart.Name = "LoggerChart";
            this.LoggerChart.Titles.Add("Oscilloscope");
            // 
            // LoggerWindow
            // 
            this.ClientSize = new System.Drawing.Size(1200, 600);
            this.Controls.Add(this.LoggerChart);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.Name = "LoggerWindow";
            this.Text = "Oscilloscope";
            this.FormClosing += new FormClosingEventHandler(this.LoggerWindow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.LoggerChart)).EndInit();
            this.ResumeLayout(false);
        }

        public Chart LoggerChart;
        #endregion
    }
}
