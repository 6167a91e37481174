/*
 * Runs a stepped-frequency loop scan and plots it as a Bode diagram: each received DFT
 * real/imaginary pair becomes a gain (dB) and phase (degree) point on a log-frequency chart. The
 * Start button validates the three boxes and arms ScanLoopMachine, which advances one step per
 * call and, in GET_DATA, calls LoopScanGetData on every call. That method consumes one sample
 * whenever g_loopScanDataStatus is set, locates the 0 dB and 0° crossings through OnCursorMoved,
 * restarts on an index mismatch, and on DATA_END writes BodeData.txt. The STOP step saves the
 * chart via ExportChart; scan position and counters are static fields shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Numerics;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BiDCDCConvertor
{
    /// <summary>
    /// Chart series and labels are changed directly from ScanLoopMachine and LoopScanGetData, so,
    /// as with any WinForms control, those calls belong on the thread that created the form.
    /// </summary>
    public class OpenLoopScanWindow : Form
    {
        /// <summary>
        /// Set only by the constructor that takes FMain; the parameterless constructor used by
        /// GetInstance leaves it null.
        /// </summary>
        FMain MainWindow;
        
        /// <summary>
        /// Backing field for GetInstance; it is created on first access and never cleared in this
        /// class, so the hidden form is reused.
        /// </summary>
        private static OpenLoopScanWindow formInstance;
        /// <summary>
        /// Stored as a ushort in m_loopScanMode by LoopSelection_CheckedChanged; the matching text
        /// in m_loopScanModeStr goes into the exported image title and file name.
        /// </summary>
        public enum LOOPSCANMODE : int
        {
            LOOPSCAN_NONE = 0,
            LOOPSCAN_CHARGE_CLLC_VOLTAGE = 1,
            LOOPSCAN_CHARGE_CLLC_CURRENT = 2,
            LOOPSCAN_DISCHARGE_CLLC_VOLTAGE = 3,
            LOOPSCAN_DISCHARGE_CLLC_CURRENT = 4,
        };

        /// <summary>
        /// Only the explicit transitions in ScanLoopMachine set the sequence, not the numeric
        /// order; SET_TEMP, SET_SOURCE, SET_VOUT and SET_IOUT have no case there and would drop to
        /// IDLE.
        /// </summary>
        public enum LOOPSCAN_STEP : int
        {
            LOOPSCAN_IDLE = 0,
            LOOPSCAN_PREPARE,
            LOOPSCAN_SET_TEMP,
            LOOPSCAN_SET_SOURCE,
            LOOPSCAN_SET_LOAD,
            LOOPSCAN_SET_VOUT,
            LOOPSCAN_SET_IOUT,
            LOOPSCAN_START_1,
            LOOPSCAN_START_2,
            LOOPSCAN_START_3,
            LOOPSCAN_GET_DATA,
            LOOPSCAN_SAVE_DATA,
            LOOPSCAN_STOP,
        };
        /// <summary>
        /// Lazily creates the shared window with the parameterless constructor, the one that hooks
        /// the chart's mouse handlers.
        /// </summary>
        public static OpenLoopScanWindow GetInstance
        {
            get
            {
                if (formInstance != null)
                {
                    return formInstance;
                }
                else
                {
                    formInstance = new OpenLoopScanWindow();
                    return formInstance;
                }
            }
        }

        /// <summary>
        /// Values of g_loopScanDataStatus: UNREADY means no new sample, and any other value means a
        /// sample to plot, with END also marking the last sample of the scan.
        /// </summary>
        public const ushort LOOPSCAN_DATA_UNREADY = 0;
        public const ushort LOOPSCAN_DATA_READY = 1;
        public const ushort LOOPSCAN_DATA_END = 2;
        public const int LOOPSCAN_LOOPSCANTIMER_INTERVAL = 50;
        /// <summary>
        /// Multiplier between successive scan frequencies, ten to the power one tenth, giving ten
        /// points per decade: from 1 Hz the sweep visits 1.26, 1.58, 2.0, ... and reaches about 10
        /// Hz after ten steps.
        /// </summary>
        public const float LOOPSCAN_FREQ_STEP = 1.2589254f;
        /// <summary>
        /// LoopScanGetData restarts the scan on an index mismatch while m_loopScanRetryCnt is below
        /// this; LoopScanStop reports failure once the count exceeds it.
        /// </summary>
        public const ushort LOOPSCAN_RETRY_TIMES = 3;

        /// <summary>
        /// Nothing in this class sets it to READY or END; LoopScanGetData reads it and puts it back
        /// to UNREADY after handling one sample.
        /// </summary>
        public ushort g_loopScanDataStatus = LOOPSCAN_DATA_UNREADY;
        /// <summary>
        /// Sample index that arrives with the data; LoopScanGetData expects it to equal its own
        /// 1-based point count after each sample (first sample 1, second 2, ...) and triggers a
        /// retry otherwise.
        /// </summary>
        public ushort g_loopScanDataIndex = 0;
        /// <summary>
        /// Written into each BodeData.txt row beside the frequency this window computed; it is not
        /// used for plotting.
        /// </summary>
        public float g_loopScanFrequency = 0;
        /// <summary>
        /// Real and imaginary parts of the current sample; LoopScanGetData forms X from them and
        /// plots X/(X+1).
        /// </summary>
        public float g_loopScanDftReal = 0;
        public float g_loopScanDftImage = 0;
        /// <summary>
        /// Current state of ScanLoopMachine; the Start button and the retry path both set it to
        /// PREPARE.
        /// </summary>
        public LOOPSCAN_STEP m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_IDLE;
        /// <summary>
        /// Set to 1 by LoopScanStart_3. g_loopScanDataFlag is set by each GET_DATA call that does
        /// not finish, and g_loopScanEndFlag when DATA_END is processed; none of them is cleared in
        /// this class.
        /// </summary>
        public byte g_loopScanStartFlag = 0;
        public byte g_loopScanDataFlag = 0;
        public byte g_loopScanEndFlag = 0;
        public object lockObj = new object();
        public bool formSwitchFlag = false;
        public bool g_scanStartFlag = false;
        public string g_resultStr = null;
        public string g_bodeSavePathStr = null;
        /// <summary>
        /// Block number used as the destination offset in LoopScanDataReadback; blocks are 1024
        /// elements, so four blocks fill the 4096-element buffers.
        /// </summary>
        private ushort OsciCurrentReceiveBlock = 0;
        private float[] OsciReceiveData_Channel1 = new float[4096];
        private float[] OsciReceiveData_Channel2 = new float[4096];

        /// <summary>
        /// Ramp state used only by LoopScanDataReadback: fdata rises tenfold and fdata2 falls
        /// tenfold per call, while index and index2 are their write positions.
        /// </summary>
        float fdata=0.001f;
        float fdata2 = 10000000;
        int index=0;
        int index2=0;
        /// <summary>
        /// Start frequency in Hz, copied from tbxFreqStart when a scan starts; LoopScanStart_3
        /// seeds m_fFreqCurr from it.
        /// </summary>
        public float m_fFreqStart = 0.1f;
        /// <summary>
        /// Holds the entered end frequency plus the start frequency, e.g. start 1 and end 10000
        /// give 10001; LoopScanGetData subtracts m_fFreqStart again to clamp the last plotted X.
        /// </summary>
        public float m_fFreqEnd = 10000;
        /// <summary>
        /// Frequency of the next point in Hz; LoopScanGetData multiplies it by LOOPSCAN_FREQ_STEP
        /// after each point and stops plotting once it exceeds m_fFreqEnd.
        /// </summary>
        public static float m_fFreqCurr = 0.01f;
        public float m_fAmplitude = 0.1f;
        /// <summary>
        /// Number of scan points handled since LoopScanStart_3 reset it. A value of 0 marks the
        /// first point, on which both chart series and the text log are cleared.
        /// </summary>
        public static int m_iPointIndex = 0;
        /// <summary>
        /// Reset only by the Start button and not by retries, so it adds up the retries of one
        /// whole scan.
        /// </summary>
        public static ushort m_loopScanRetryCnt = 0;
        /// <summary>
        /// Count of crossing markers that OnCursorMoved inserted into the series; together with
        /// m_iPointIndex it predicts the series length in LoopScanGetData.
        /// </summary>
        public static int m_iPointAddedCount = 0;
        public ushort m_loopScanMode = (ushort)LOOPSCANMODE.LOOPSCAN_CHARGE_CLLC_CURRENT;
        public string m_loopScanModeStr = "Charge_CLLC_CurrentLoop";
        /// <summary>
        /// Number of ScanLoopMachine calls to skip. Each call decrements it before the check, so a
        /// value of 2 leaves one call idle and the next step runs on the second call after it was
        /// set.
        /// </summary>
        public static int m_dwCmdDelay = 0;
        /// <summary>
        /// Set once per scan, when the gain crossing and then the phase crossing are found; both
        /// are cleared in LoopScanStart_3.
        /// </summary>
        public static bool m_bGainCross = false;
        public static bool m_bPhaseCross = false;
        public string g_bodeMessStr = null;
        public static float g_xValue = -0.8f;
        public static float g_yValue = 1;
        /// <summary>
        /// Frequency, gain and phase of the previous point, kept for the crossing interpolation and
        /// overwritten after every point. Values from an earlier scan are not used: the gain test
        /// needs m_iPointIndex &gt; 0, and the phase test runs only after a gain crossing in the
        /// same scan.
        /// </summary>
        public double m_fFreqCurr_PrePoint = 0;
        public double g_fGain_PrePoint = 0;
        public double g_fPhase_PrePoint = 0;

        /// <summary>
        /// Constructor used by GetInstance; it attaches the hover tooltips and the mouse-position
        /// readout to the chart.
        /// </summary>
        public OpenLoopScanWindow()
        {
            InitializeComponent();
            LoggerChart.MouseHover += new EventHandler(LogChart_MouseHover);
            LoggerChart.MouseMove += new MouseEventHandler(LogChart_MouseMove);
            this.IsMdiContainer = true;
        }

        private void LoopScanWindow_Load(object sender, EventArgs e)
        {
            // Gives the Gain series one point at load; LoopScanGetData clears both series on the
            // first scan point.
            LoggerChart.Series[0].Points.AddXY(0.01, 1);
        }

        protected override CreateParams CreateParams  // 解决窗体闪烁
        {
            get
            {
                CreateParams my_Params = base.CreateParams;
                my_Params.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED    
                return my_Params;
            }
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one attaches no chart mouse handlers and
        /// leaves IsMdiContainer at its default.
        /// </summary>
        public OpenLoopScanWindow(FMain mainaccess)
        {
            MainWindow = mainaccess;
            InitializeComponent();
        }

        private void LoopScanWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled and the form hidden, so the shared instance from GetInstance
            // stays usable.
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Array.Copy widens each byte to a float, so data must hold at least 1028 bytes: four
        /// skipped bytes, then 1024 values. The ramp below then overwrites elements at index and
        /// index2 and adds points to both series.
        /// </summary>
        public void LoopScanDataReadback(byte[] data)
        {
            Array.Copy(data, 4, OsciReceiveData_Channel1, OsciCurrentReceiveBlock * 1024, 1024);

            // fdata goes about 0.01, 0.1, 1, ... per call. Once past 1e7 it is pinned at 10000001,
            // so no further points are added. A point at fdata = 100 plots 20*log10(100) = 40 dB.
            fdata *= 10;
            if (fdata > 10000000)
            {
                fdata = 10000001;
            }
            if (fdata <= 10000000)
            {
                OsciReceiveData_Channel1[index] = fdata;
                LoggerChart.Series[0].Points.AddXY(fdata, (float)(Math.Log10(OsciReceiveData_Channel1[index]) * 20));
                index++;
            }

            // fdata2 falls tenfold per call and is held at 1e-5 once it drops below 1e-4. Its
            // points use fdata as X and stop when fdata does, because the test below checks fdata.
            fdata2 *= 0.1f;
            if (fdata2 < 0.0001)
            {
                fdata2 = 0.00001f;
            }
            if (fdata <= 10000000)
            {
                OsciReceiveData_Channel2[index2] = fdata2;
                LoggerChart.Series[1].Points.AddXY(fdata, (float)(Math.Log10(OsciReceiveData_Channel2[index2]) * 20));
                index2++;
            }
        }

        /// <summary>
        /// #VAL is the chart keyword for a point's Y value, so hovering shows the gain or phase of
        /// each point. Series are looked up by the names Gain and Phase given in
        /// InitializeComponent.
        /// </summary>
        void LogChart_MouseHover(object sender, EventArgs e)
        {
            if (LoggerChart.Series.Count != 0)
            {
                for (int i = 0; i < LoggerChart.Series["Gain"].Points.Count; i++)
                {
                    LoggerChart.Series["Gain"].Points[i].ToolTip = "#VAL";
                }
                for (int i = 0; i < LoggerChart.Series["Phase"].Points.Count; i++)
                {
                    LoggerChart.Series["Phase"].Points[i].ToolTip = "#VAL";
                }
            }
        }

        /// <summary>
        /// Shows the chart coordinates under the mouse. Any exception is swallowed and leaves the
        /// label as it was.
        /// </summary>
        void LogChart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ChartArea ca = LoggerChart.ChartAreas[0];
                double xValue = ca.AxisX.PixelPositionToValue(e.X);
                // On the logarithmic X axis PixelPositionToValue gives log10 of the frequency, so
                // 10^x turns it back into Hz; a pixel at axis value 3 reads 1000.00.
                xValue = Math.Pow(10, xValue);
                double yValue = ca.AxisY.PixelPositionToValue(e.Y);
                this.lblMousePosition.Text = "MousePosion: (" + string.Format("{0:F2} , {1:F2}", xValue, yValue) + ")";
            }
            catch (Exception ep)
            {
            }
        }

        private void tbxFreqStart_TextChanged(object sender, EventArgs e)
        {
        }

        private void tbxFreqEnd_TextChanged(object sender, EventArgs e)
        {
        }

        private void tbxFreqStart_Press(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(13))
                {
                    if (Convert.ToDouble(tbxFreqStart.Text) > 100000000000000.0)
                    {
                        tbxFreqStart.Text = 100000000000000.0.ToString();
                    }
                    else if (Convert.ToDouble(tbxFreqStart.Text) < 0.01)
                    {
                        tbxFreqStart.Text = 0.01.ToString();
                    }
                    else
                    {
                        tbxFreqStart.Text = Convert.ToDouble(tbxFreqStart.Text).ToString();
                    }
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show("Please entry numbers!!");
            }
        }

        /// <summary>
        /// Same as tbxFreqStart_Press but with a lower limit of 0.1; the check that end exceeds
        /// start happens only when a scan starts.
        /// </summary>
        private void tbxFreqEnd_Press(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(13))
                {
                    if (Convert.ToDouble(tbxFreqEnd.Text) > 100000000000000.0)
                    {
                        tbxFreqEnd.Text = 100000000000000.0.ToString();
                    }
                    else if (Convert.ToDouble(tbxFreqEnd.Text) < 0.1)
                    {
                        tbxFreqEnd.Text = 0.1.ToString();
                    }
                    else
                    {
                        tbxFreqEnd.Text = Convert.ToDouble(tbxFreqEnd.Text).ToString();
                    }
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show("Please entry numbers!!");
            }
        }

        /// <summary>
        /// Clamps the amplitude to 0.001..100 on Enter, the same way the frequency boxes are
        /// clamped. m_fAmplitude is read from this box only when a scan starts.
        /// </summary>
        private void tbxAmplitude_Press(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(13))
                {
                    if (Convert.ToDouble(tbxAmplitude.Text) > 100)
                    {
                        tbxAmplitude.Text = 100.ToString();
                    }
                    else if (Convert.ToDouble(tbxAmplitude.Text) < 0.001)
                    {
                        tbxAmplitude.Text = 0.001.ToString();
                    }
                    else
                    {
                        tbxAmplitude.Text = Convert.ToDouble(tbxAmplitude.Text).ToString();
                    }
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show("Please entry numbers!!");
            }
        }

        /// <summary>
        /// Clamps all three boxes as their Enter handlers do, so edits not confirmed with Enter are
        /// still limited, then starts a scan only if start is below end. An unparsable box shows a
        /// message box before any field is assigned.
        /// </summary>
        private void btnLoopScanStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(tbxAmplitude.Text) > 100)
                {
                    tbxAmplitude.Text = 100.ToString();
                }
                else if (Convert.ToDouble(tbxAmplitude.Text) < 0.001)
                {
                    tbxAmplitude.Text = 0.001.ToString();
                }
                else
                {
                    tbxAmplitude.Text = Convert.ToDouble(tbxAmplitude.Text).ToString();
                }

                if (Convert.ToDouble(tbxFreqEnd.Text) > 100000000000000.0)
                {
                    tbxFreqEnd.Text = 100000000000000.0.ToString();
                }
                else if (Convert.ToDouble(tbxFreqEnd.Text) < 0.1)
                {
                    tbxFreqEnd.Text = 0.1.ToString();
                }
                else
                {
                    tbxFreqEnd.Text = Convert.ToDouble(tbxFreqEnd.Text).ToString();
                }

                if (Convert.ToDouble(tbxFreqStart.Text) > 100000000000000.0)
                {
                    tbxFreqStart.Text = 100000000000000.0.ToString();
                }
                else if (Convert.ToDouble(tbxFreqStart.Text) < 0.01)
                {
                    tbxFreqStart.Text = 0.01.ToString();
                }
                else
                {
                    tbxFreqStart.Text = Convert.ToDouble(tbxFreqStart.Text).ToString();
                }

                // Equal values are refused too, e.g. start 10 and end 10.
                if (Convert.ToDouble(tbxFreqStart.Text) >= Convert.ToDouble(tbxFreqEnd.Text))
                {
                    MessageBox.Show("FreqEnd is not bigger than FreqStart, Please entry the right FreqEnd numbers!!");
                }
                else
                {
                    m_fAmplitude = (float)Convert.ToDouble(tbxAmplitude.Text);
                    m_fFreqStart = (float)Convert.ToDouble(tbxFreqStart.Text);
                    // Stores end plus start; LoopScanGetData compares m_fFreqCurr against this
                    // sum.
                    m_fFreqEnd = (float)Convert.ToDouble(tbxFreqEnd.Text) + m_fFreqStart;
                    lblPm.Text = "BodePhaseMargin = ";
                    lblGm.Text = "BodeGainMargin    = ";
                    m_loopScanRetryCnt = 0;
                    lblLoopScanRetry.Text = "";
                    g_resultStr = "_";
                    LoggerChart.Titles.Clear();
                    LoggerChart.Titles.Add("Bode diagram");
                    g_xValue = -0.8f;
                    g_yValue = 1;
                    // ScanLoopMachine acts only while g_scanStartFlag is true and begins at
                    // PREPARE; the point counters are reset later, in LoopScanStart_3.
                    m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_PREPARE;
                    g_scanStartFlag = true;
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show("Please entry numbers!!");
            }
        }

        /// <summary>
        /// Restarts the scan from PREPARE after an index mismatch, rereading the boxes without
        /// clamping or the start &lt; end check; unlike the Start button it keeps
        /// m_loopScanRetryCnt.
        /// </summary>
        private void btnLoopScanStart_Retry()
        {
            // If a box was edited during the scan into text that is not a number, the values from
            // that box on stay as the scan had them.
            try
            {
                m_fAmplitude = (float)Convert.ToDouble(tbxAmplitude.Text);
                m_fFreqStart = (float)Convert.ToDouble(tbxFreqStart.Text);
                m_fFreqEnd = (float)Convert.ToDouble(tbxFreqEnd.Text) + m_fFreqStart;
            }
            catch (Exception)
            {
            }
            lblPm.Text = "BodePhaseMargin = ";
            lblGm.Text = "BodeGainMargin    = ";
            g_resultStr = "_";
            LoggerChart.Titles.Clear();
            LoggerChart.Titles.Add("Bode diagram");
            g_xValue = -0.8f;
            g_yValue = 1;
            m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_PREPARE;
            g_scanStartFlag = true;
        }

        /// <summary>
        /// Called on each GET_DATA step; returns true only on the call that handles a DATA_END
        /// sample. While g_loopScanDataStatus is UNREADY it does nothing and returns false.
        /// </summary>
        public bool LoopScanGetData()
        {
            bool loopScanFinished = false;
            if (g_loopScanDataStatus != LOOPSCAN_DATA_UNREADY)
            {
                // Samples that arrive after m_fFreqCurr has passed m_fFreqEnd are not plotted, but
                // a DATA_END among them still ends the scan below.
                if (m_fFreqCurr <= m_fFreqEnd)
                {
                    Complex CplxTmp_curr;
                    Complex CplxTmp_total;
                    Complex CplxUnitValue;
                    double dTmp_Real = g_loopScanDftReal;
                    double dTmp_Imag = g_loopScanDftImage;
                    g_xValue += 0.1f;
                    g_yValue -= 0.08f;

                    CplxTmp_total = new Complex(dTmp_Real, dTmp_Imag);
                    CplxUnitValue = new Complex(1, 0);
                    // The plotted value is X/(X+1), not X itself. For example, X = j gives (1+j)/2
                    // = 0.5+0.5j, magnitude 0.707, so -3.01 dB at 45 degrees.
                    CplxTmp_curr = CplxTmp_total / (CplxTmp_total + CplxUnitValue);

                    double Gain_curr, Phase_curr;
                    double TempRe = CplxTmp_curr.Real;
                    double TempIm = CplxTmp_curr.Imaginary;
                    Gain_curr = 20 * Math.Log10(CplxTmp_curr.Magnitude);
                    // Complex.Phase is in radians in -pi..pi, so the plotted phase lies within
                    // -180..180 degrees.
                    Phase_curr = CplxTmp_curr.Phase / 3.1415926 * 180;

                    // First point of a scan: removes the load-time point or the previous scan's
                    // curve and restarts the text log.
                    if (m_iPointIndex == 0)
                    {
                        LoggerChart.Series[0].Points.Clear();
                        LoggerChart.Series[1].Points.Clear();
                        g_bodeMessStr = null;
                    }

                    // The gain crossing is searched first, and the phase crossing only on later
                    // points once m_bGainCross is set. A phase crossing at a lower frequency than
                    // the gain crossing is not detected unless the phase crosses zero again later.
                    if (m_bGainCross == false)
                    {
                        if (m_iPointIndex > 0)
                        {
                            // A crossing is a step from a non-negative previous gain to a negative
                            // current one.
                            if (Gain_curr < 0 && g_fGain_PrePoint >= 0)
                            {
                                double t1 = (Math.Log10(m_fFreqCurr) - Math.Log10(m_fFreqCurr_PrePoint));
                                double t2 = Gain_curr - g_fGain_PrePoint;
                                // Slope in dB per decade between the two points; only slopes
                                // between 0 and -100 dB/decade count. E.g. 3 dB at 100 Hz, then -1
                                // dB at 125.89 Hz: t1 = 0.1, t2 = -4, rate -40, so it is accepted.
                                double Gain_t1t2_rate = t2 / t1;
                                if (Gain_t1t2_rate < 0 && Gain_t1t2_rate > -100)
                                {
                                    // Zero of the straight line through the two points, in log10
                                    // frequency: (3*2.1 + 1*2) / (3 + 1) = 2.075 for the example
                                    // above, so the crossing is 10^2.075, about 118.9 Hz.
                                    double fTmp = ((g_fGain_PrePoint * Math.Log10(m_fFreqCurr) - Gain_curr * Math.Log10(m_fFreqCurr_PrePoint)) / (g_fGain_PrePoint - Gain_curr));
                                    fTmp = Math.Pow(10, fTmp);
                                    m_pDragLineCursor1 = LoggerChart.Series[0];
                                    // OnCursorMoved gets the current measurement, which is not on
                                    // the chart yet, so it can interpolate between the last
                                    // plotted point and this one.
                                    OnCursorMoved(m_pDragLineCursor1, fTmp, 0, m_fFreqCurr, Gain_curr, Phase_curr);
                                    m_bGainCross = true;
                                }
                            }
                        }
                    }
                    else if (m_bPhaseCross == false)
                    {
                        // Phase crossing: the previous phase is strictly positive and the current
                        // one negative. It uses the same log-frequency interpolation as the gain,
                        // with no slope limit.
                        if (Phase_curr < 0 && g_fPhase_PrePoint > 0)
                        {
                            double fTmp = ((g_fPhase_PrePoint * Math.Log10(m_fFreqCurr) - Phase_curr * Math.Log10(m_fFreqCurr_PrePoint)) / (g_fPhase_PrePoint - Phase_curr));
                            fTmp = Math.Pow(10, fTmp);
                            m_pDragLineCursor2 = LoggerChart.Series[1];
                            OnCursorMoved(m_pDragLineCursor2, fTmp, 0, m_fFreqCurr, Gain_curr, Phase_curr);
                            m_bPhaseCross = true;
                        }
                    }
                    else
                    {
                    }


                    int Count = LoggerChart.Series[0].Points.Count;
                    // After the clear on the first point, the series holds exactly m_iPointIndex
                    // scan points plus m_iPointAddedCount markers, so this branch is taken. The
                    // else branch plots at X = m_iPointIndex instead of a frequency and writes no
                    // log row.
                    if (m_iPointIndex + m_iPointAddedCount >= Count)
                    {
                        // Keeps the last point at or below the entered end. With start 1 and end
                        // 10000, m_fFreqEnd is 10001, so a step landing just above 10000 is still
                        // plotted, at 9999.99.
                        if (m_fFreqCurr > m_fFreqEnd - m_fFreqStart)
                        {
                            m_fFreqCurr = m_fFreqEnd - m_fFreqStart - 0.01f;
                            if (m_fFreqCurr < m_fFreqStart)
                            {
                                m_fFreqCurr = m_fFreqStart;
                            }
                        }
                        LoggerChart.Series[0].Points.AddXY(m_fFreqCurr, Gain_curr);
                        LoggerChart.Series[1].Points.AddXY(m_fFreqCurr, Phase_curr);
                        // Tab-separated row: 1-based point number, frequency, the index and
                        // frequency that came with the sample, gain, phase, raw real/imaginary,
                        // then real/imaginary of X/(X+1). Marker rows from OnCursorMoved use a
                        // shorter layout.
                        g_bodeMessStr += (m_iPointIndex + 1).ToString() + "\t" + m_fFreqCurr.ToString("F1") + "\t"
                            + g_loopScanDataIndex.ToString() + "\t" + g_loopScanFrequency.ToString("F1") + "\t"
                            + "G=\t" + Gain_curr.ToString("F3") + "\t" + "P=\t" + Phase_curr.ToString("F1") + "\t" + "R=\t" + dTmp_Real.ToString("F3") + "\tIm=\t" + dTmp_Imag.ToString("F3")
                            + "\tR1=\t" + TempRe.ToString("F3") + "\tIm1=\t" + TempIm.ToString("F3")
                            + "\n";
                    }
                    else
                    {
                        LoggerChart.Series[0].Points.AddXY(m_iPointIndex, Gain_curr);
                        LoggerChart.Series[1].Points.AddXY(m_iPointIndex, Phase_curr);
                    }
                    // Saved after the crossing tests, so those tests compare against the point
                    // before this one.
                    m_fFreqCurr_PrePoint = m_fFreqCurr;
                    g_fGain_PrePoint = Gain_curr;
                    g_fPhase_PrePoint = Phase_curr;
                    m_iPointIndex++;
                    m_fFreqCurr *= LOOPSCAN_FREQ_STEP;


                    // Compared after the increment, so the n-th sample of a scan must carry index
                    // n.
                    if (m_iPointIndex != g_loopScanDataIndex)
                    {
                        // Retries happen while the count is 0, 1 or 2; the label is written before
                        // the increment, so it shows the count from before this retry. A mismatch
                        // at count 3 only reports failure and the sweep goes on; the count becomes
                        // 4, which LoopScanStop reads as failure.
                        if (m_loopScanRetryCnt < LOOPSCAN_RETRY_TIMES )
                        {
                            btnLoopScanStart_Retry();
                            lblLoopScanRetry.Text = "Loop Scan has retried " + m_loopScanRetryCnt.ToString() + " times";
                            lblLoopScanRetry.ForeColor = Color.Red;
                        }
                        else
                        {
                            lblLoopScanRetry.Text = "Loop Scan failed! Please try again!";
                            lblLoopScanRetry.ForeColor = Color.Red;
                        }
                        m_loopScanRetryCnt++;
                    }
                }
                // Checked for any non-UNREADY sample, plotted or not. If this call also requested
                // a retry, the true return makes ScanLoopMachine replace the PREPARE step with
                // SAVE_DATA.
                if (g_loopScanDataStatus == LOOPSCAN_DATA_END)
                {
                    g_loopScanEndFlag = 1;
                    // Overwrites BodeData.txt in the current working directory at the end of every
                    // completed scan.
                    BodeExportToTxt(System.Environment.CurrentDirectory + "\\BodeData.txt", g_bodeMessStr);
                    loopScanFinished = true;
                }

                // Marks the sample as consumed, so the next call waits for new data instead of
                // plotting it twice.
                g_loopScanDataStatus = LOOPSCAN_DATA_UNREADY;
            }
            else
            {
            }
            return loopScanFinished;
        }

        /// <summary>
        /// This overwrites path with text as UTF-16. text must not be null, because only IOException
        /// is caught. Its message box appears once for each failed export.
        /// </summary>
        public void BodeExportToTxt(string path, string text)
        {
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(path, false, Encoding.Unicode);
                sw.Write(text);
                sw.Flush();
            }
            catch (IOException ex)
            {
                MessageBox.Show("Close the Excel file..and try again\n\n" + ex);
            }
            finally
            {
                // sw is still null if the StreamWriter constructor threw, so only an opened writer
                // is closed.
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

        #region Throttle section control

        /// <summary>
        /// One tick of the scan sequencer; each call advances at most one step. From Start,
        /// PREPARE, SET_LOAD and START_1 take one call each, and START_1 and START_2 are each
        /// followed by a skipped call. GET_DATA then repeats until LoopScanGetData returns true,
        /// and SAVE_DATA and STOP take one call each before IDLE.
        /// </summary>
        public void ScanLoopMachine()
        {
            // The delay counts down even when no scan is running.
            if (m_dwCmdDelay > 0)
            {
                m_dwCmdDelay--;
            }

            if (g_scanStartFlag && m_dwCmdDelay == 0)
            {
                switch (m_LoopScanStep)
                {
                    case LOOPSCAN_STEP.LOOPSCAN_PREPARE:
                        m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_SET_LOAD;
                        break;
                    case LOOPSCAN_STEP.LOOPSCAN_SET_LOAD:
                        m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_START_1;
                        break;
                    case LOOPSCAN_STEP.LOOPSCAN_START_1:
                        LoopScanStart_1();
                        m_dwCmdDelay = 2;
                        m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_START_2;
                        break;
                    case LOOPSCAN_STEP.LOOPSCAN_START_2:
                        LoopScanStart_2();
                        m_dwCmdDelay = 2;
                        m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_START_3;
                        break;
                    case LOOPSCAN_STEP.LOOPSCAN_START_3:
                        LoopScanStart_3();
                        m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_GET_DATA;
                        break;
                    case LOOPSCAN_STEP.LOOPSCAN_GET_DATA:
                        // Stays in GET_DATA until the finishing sample. A retry inside
                        // LoopScanGetData sets m_LoopScanStep to PREPARE, and this branch leaves
                        // that value when the call returns false.
                        if (LoopScanGetData())
                        {
                            m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_SAVE_DATA;
                        }
                        else
                        {
                            g_loopScanDataFlag = 1;
                        }
                        break;
                    case LOOPSCAN_STEP.LOOPSCAN_SAVE_DATA:
                        m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_STOP;
                        break;
                    case LOOPSCAN_STEP.LOOPSCAN_STOP:
                        LoopScanStop();
                        m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_IDLE;
                        break;
                    case LOOPSCAN_STEP.LOOPSCAN_IDLE:
                        break;
                    // Catches the steps that have no case, such as SET_TEMP or SET_VOUT.
                    default:
                        m_LoopScanStep = LOOPSCAN_STEP.LOOPSCAN_IDLE;
                        break;
                }
            }
        }

        private void LoopScanStart_1()
        {
        }

        private void LoopScanStart_2()
        {
        }

        /// <summary>
        /// Resets per-scan state just before GET_DATA begins; this gives every retry a fresh point
        /// count, crossing search and start frequency.
        /// </summary>
        private void LoopScanStart_3()
        {
            g_loopScanStartFlag = 1;
            m_bGainCross = false; m_bPhaseCross = false;
            m_iPointIndex = 0;
            m_iPointAddedCount = 0;
            m_fFreqCurr = m_fFreqStart;
        }

        /// <summary>
        /// Clearing g_scanStartFlag stops ScanLoopMachine from acting. The chart is saved before
        /// the result label is set, so g_bodeSavePathStr is current.
        /// </summary>
        private void LoopScanStop()
        {
            g_scanStartFlag = false;
            ExportChart("Bode", LoggerChart);
            // After three retries, a fourth mismatch leaves the count at 4, above
            // LOOPSCAN_RETRY_TIMES, so the scan is reported as failed.
            if (m_loopScanRetryCnt > LOOPSCAN_RETRY_TIMES)
            {
                lblLoopScanRetry.Text = "Loop Scan failed! Please try again!" + g_bodeSavePathStr;
                lblLoopScanRetry.ForeColor = Color.Red;
            }
            else
            {
                lblLoopScanRetry.Text = "Loop Scan succeed!!!\nAnd has retried " + m_loopScanRetryCnt.ToString() + " times!" + g_bodeSavePathStr;
                lblLoopScanRetry.ForeColor = Color.Lime;
            }
        }

        #endregion
        #region LoopScanChart

        //Mark the cursor
        private Series m_pDragLineCursor2;
        /// <summary>
        /// Both are chart series used only as tags: cursor 1 (the Gain series) marks the gain
        /// crossing, and cursor 2 (the Phase series) marks the phase crossing.
        /// </summary>
        private Series m_pDragLineCursor1;
        /// <summary>
        /// Interpolates gain and phase at frequency xValue, writes them to a margin label and
        /// g_resultStr, and inserts a red marker point into both series.
        /// </summary>
        private void OnCursorMoved(Series pCursor, double xValue, double yValue, double xFreqValue_curr, double yGainValue_curr, double yPhaseValue_curr)
        {
            int count = LoggerChart.Series[0].Points.Count;
            if (count != 0)
            {
                int i = 0;
                // Finds the first plotted point to the right of xValue. The crossing lies between
                // the last plotted point and the current one, which is not plotted yet, so the
                // loop usually runs to the end and i equals count.
                for (; i < count; i++)
                {
                    if (LoggerChart.Series[0].Points[i].XValue > xValue)
                    {
                        break;
                    }
                }
                // calculate result value
                double resultValue_gain, resultValue_phase;
                // No point lies left of xValue, so the first plotted values are taken without
                // interpolation.
                if (i == 0)
                {
                    resultValue_gain = LoggerChart.Series[0].Points[0].YValues[0];
                    resultValue_phase = LoggerChart.Series[1].Points[0].YValues[0];
                }
                else if (i == count)
                {
                    // Linear in log10 frequency between the last plotted point and the current
                    // measurement. With 3 dB at 100 Hz, -1 dB at 125.89 Hz and xValue 118.9 Hz: 3
                    // + (-4 / 0.1) * 0.075 = 0 dB.
                    if (xFreqValue_curr > xValue)
                    {
                        double fTmp_GainXvalue = Math.Log10(xValue);
                        double fTmp_lastGainXvalue = Math.Log10(LoggerChart.Series[0].Points[i - 1].XValue);
                        double fTmp_curGainXvalue = Math.Log10(xFreqValue_curr);
                        double fTmp_lastGainYvalue = LoggerChart.Series[0].Points[i - 1].YValues[0];
                        double fTmp_curGainYvalue = yGainValue_curr;
                        resultValue_gain = fTmp_lastGainYvalue + (fTmp_curGainYvalue - fTmp_lastGainYvalue) / (fTmp_curGainXvalue - fTmp_lastGainXvalue) * (fTmp_GainXvalue - fTmp_lastGainXvalue);
                        fTmp_lastGainYvalue = LoggerChart.Series[1].Points[i - 1].YValues[0];
                        fTmp_curGainYvalue = yPhaseValue_curr;
                        resultValue_phase = fTmp_lastGainYvalue + (fTmp_curGainYvalue - fTmp_lastGainYvalue) / (fTmp_curGainXvalue - fTmp_lastGainXvalue) * (fTmp_GainXvalue - fTmp_lastGainXvalue);
                    }
                    else
                    {
                        // xValue is at or beyond the current frequency, so the current values are
                        // used as they are.
                        resultValue_gain = yGainValue_curr;
                        resultValue_phase = yPhaseValue_curr;
                    }
                }
                else
                {
                    // xValue lies between plotted points i-1 and i; the same log-frequency
                    // interpolation uses those two points.
                    double fTmp_inputCursorXvalue = Math.Log10(xValue);
                    double fTmp_lastXvalue = Math.Log10(LoggerChart.Series[0].Points[i - 1].XValue);
                    double fTmp_curXvalue = Math.Log10(LoggerChart.Series[0].Points[i].XValue);
                    double lastYvalue = LoggerChart.Series[0].Points[i - 1].YValues[0];
                    double curYvalue = LoggerChart.Series[0].Points[i].YValues[0];
                    resultValue_gain = lastYvalue + (curYvalue - lastYvalue) / (fTmp_curXvalue - fTmp_lastXvalue) * (fTmp_inputCursorXvalue - fTmp_lastXvalue);
                    lastYvalue = LoggerChart.Series[1].Points[i - 1].YValues[0];
                    curYvalue = LoggerChart.Series[1].Points[i].YValues[0];
                    resultValue_phase = lastYvalue + (curYvalue - lastYvalue) / (fTmp_curXvalue - fTmp_lastXvalue) * (fTmp_inputCursorXvalue - fTmp_lastXvalue);
                }


                // The gain crossing fills the phase margin label with the phase found there, and
                // the phase crossing fills the gain margin label with the gain. g_resultStr
                // becomes the image file suffix, e.g. _118.90Hz,-135.00°, followed by the Hz and
                // dB part.
                if (pCursor == m_pDragLineCursor1)
                {
                    lblPm.Text = "BodePhaseMargin = ( " + xValue.ToString("f2") + "Hz, " + resultValue_gain.ToString("f2") + "dB, " + resultValue_phase.ToString("f2") + "° )";
                    g_resultStr += xValue.ToString("f2") + "Hz," + resultValue_phase.ToString("f2") + "°,";
                }
                else
                {
                    lblGm.Text = "BodeGainMargin    = ( " + xValue.ToString("f2") + "Hz, " + resultValue_gain.ToString("f2") + "dB, " + resultValue_phase.ToString("f2") + "° )";
                    g_resultStr += xValue.ToString("f2") + "Hz," + resultValue_gain.ToString("f2") + "dB";
                }
                // A logarithmic axis cannot place zero or negative X values, so only a positive
                // xValue gets a marker.
                if (xValue > 0)
                {
                    // Appended at a smaller frequency than the current point, which
                    // LoopScanGetData adds next, so X stays increasing.
                    LoggerChart.Series[0].Points.AddXY(xValue, resultValue_gain);
                    LoggerChart.Series[1].Points.AddXY(xValue, resultValue_phase);
                    g_bodeMessStr += xValue.ToString("F1") + "\t" + "G=\t" + resultValue_gain.ToString("F3") + "\t" + "P=\t" + resultValue_phase.ToString("F1") + "\n";
                    // Keeps the series-length check in LoopScanGetData in step with this extra
                    // point.
                    m_iPointAddedCount++;
                    count = LoggerChart.Series[0].Points.Count;
                    // The marker is the newest point in each series, so its index is count - 1.
                    i = count - 1;
                    LoggerChart.Series[0].Points[i].MarkerStyle = MarkerStyle.Circle;
                    LoggerChart.Series[0].Points[i].MarkerColor = Color.Red;
                    LoggerChart.Series[0].Points[i].MarkerBorderWidth = 3;
                    LoggerChart.Series[0].Points[i].MarkerSize = 10;
                    LoggerChart.Series[0].Points[i].Label = "Frequency：" + xValue.ToString("f2") + "Hz\r\n     Gain：" + resultValue_gain.ToString("f2") + "dB";
                    LoggerChart.Series[0].Points[i].IsValueShownAsLabel = true;
                    count = LoggerChart.Series[1].Points.Count;
                    i = count - 1;
                    LoggerChart.Series[1].Points[i].MarkerStyle = MarkerStyle.Circle;
                    LoggerChart.Series[1].Points[i].MarkerColor = Color.Red;
                    LoggerChart.Series[1].Points[i].MarkerBorderWidth = 3;
                    LoggerChart.Series[1].Points[i].MarkerSize = 10;
                    LoggerChart.Series[1].Points[i].Label = "Frequency：" + xValue.ToString("f2") + "Hz\r\n    Phase：" + resultValue_phase.ToString("f2") + "°";
                    LoggerChart.Series[1].Points[i].IsValueShownAsLabel = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads all four buttons rather than the sender, so whichever call runs last leaves the
        /// mode matching the button that is checked.
        /// </summary>
        private void LoopSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtChargeCLLCVoltageLoop.Checked == true)
            {
                m_loopScanMode = (ushort)LOOPSCANMODE.LOOPSCAN_CHARGE_CLLC_VOLTAGE;
                m_loopScanModeStr = "Charge_CLLC_VoltageLoop";
            }
            else if (rbtChargeCLLCCurrentLoop.Checked == true)
            {
                m_loopScanMode = (ushort)LOOPSCANMODE.LOOPSCAN_CHARGE_CLLC_CURRENT;
                m_loopScanModeStr = "Charge_CLLC_CurrentLoop";
            }
            else if (rbtDischargeCLLCVoltageLoop.Checked == true)
            {
                m_loopScanMode = (ushort)LOOPSCANMODE.LOOPSCAN_DISCHARGE_CLLC_VOLTAGE;
                m_loopScanModeStr = "Discharge_CLLC_VoltageLoop";
            }
            else if (rbtDischargeCLLCCurrentLoop.Checked == true)
            {
                m_loopScanMode = (ushort)LOOPSCANMODE.LOOPSCAN_DISCHARGE_CLLC_CURRENT;
                m_loopScanModeStr = "Discharge_CLLC_CurrentLoop";
            }
            else
            {
                m_loopScanMode = (ushort)LOOPSCANMODE.LOOPSCAN_NONE;
                m_loopScanModeStr = "Unknown_Type";
            }
        }

        /// <summary>
        /// Adds a title with the mode, time, setpoints and readings from FMain, then saves the
        /// chart as a JPEG named from the same data plus g_resultStr. The title stays on the chart
        /// until the next start clears titles.
        /// </summary>
        private void ExportChart(string fileName, Chart chart1)
        {
            string testTimeStr = "  --  Test time: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            string setParaStr = "  --  Based on setting Vo/Io/Po: " + FMain.g_mscTxParaUpdate.requiredVout.ToString() + "V/"
                + FMain.g_mscTxParaUpdate.requiredIout.ToString() + "A/" + FMain.g_mscTxParaUpdate.requiredPout.ToString() + "W";
            string readSourceStr = "  --  Bus side reading: " + FMain.g_PSComm.vbusDeepFilt.ToString() + "V/" + FMain.g_PSComm.cbus.ToString() + "A";
            string readLoadStr = "  --  Hv side reading: " + FMain.g_PSComm.vhvDeepFilt.ToString()
                + "V/" + FMain.g_PSComm.chv.ToString() + "A";
            string readPoutStr = "  --  Actual Po reading: " + FMain.g_PSComm.powerOut.ToString("f0") + "W";
            LoggerChart.Titles.Add(m_loopScanModeStr + testTimeStr + setParaStr + readSourceStr + readLoadStr + readPoutStr);
            string exportPath = Environment.CurrentDirectory;

            
            // Name parts: mode, timestamp, setpoints in V, A and W, bus-side and high-voltage-side
            // readings, and output power.
            string exportNameTimePara = m_loopScanModeStr + "_" + DateTime.Now.ToString("yyyyMMdd_HH_mm_ss") + "_Set Vo Io Po "
                + FMain.g_mscTxParaUpdate.requiredVout.ToString() + "V" + FMain.g_mscTxParaUpdate.requiredIout.ToString() + "A" + FMain.g_mscTxParaUpdate.requiredPout.ToString() + "W"
                + "_Read Bus " + FMain.g_PSComm.vbusDeepFilt.ToString() + "V" + FMain.g_PSComm.cbus.ToString("f1") + "A"
                + " Hv " + FMain.g_PSComm.vhvDeepFilt.ToString() + "V" + FMain.g_PSComm.chv.ToString("f1") + "A"
                + " Po " + FMain.g_PSComm.powerOut.ToString("f0") + "W";
            // Four candidates, from most to least detailed: with results, without results, mode
            // and time only, and the file prefix alone.
            string realPath = exportPath + "\\" + fileName + exportNameTimePara + g_resultStr + ".jpeg";
            string fileUnusualPath = exportPath + "\\" + fileName + exportNameTimePara + ".jpeg";
            string lastUnusualPath1 = exportPath + "\\" + fileName + m_loopScanModeStr + "_" + DateTime.Now.ToString("yyyyMMdd_HH_mm_ss") + ".jpeg";
            string lastUnusualPath2 = exportPath + "\\" + fileName + ".jpeg";

            // The first candidate shorter than 260 characters, the classic Windows path limit, is
            // written; if none fits, no image is saved.
            if (realPath.Length < 260)
            {
                chart1.SaveImage(realPath, ChartImageFormat.Jpeg);
            }
            else if (fileUnusualPath.Length < 260)
            {
                chart1.SaveImage(fileUnusualPath, ChartImageFormat.Jpeg);
            }
            else if (lastUnusualPath1.Length < 260)
            {
                chart1.SaveImage(lastUnusualPath1, ChartImageFormat.Jpeg);
            }
            else if (lastUnusualPath2.Length < 260)
            {
                chart1.SaveImage(lastUnusualPath2, ChartImageFormat.Jpeg);
            }
            else
            {

            }
            // Set whether or not an image was saved; LoopScanStop appends it to the result label.
            g_bodeSavePathStr = Environment.NewLine + "Bode diagram files save path：" + Environment.NewLine + exportPath;
        }

        #region ...

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            Title title1 = new Title();
            this.LoggerChart = new Chart();
            this.lblMousePosition = new Label();
            this.splitContainer1 = new SplitContainer();
            this.lblLoopScanRetry = new Label();
            this.label3 = new Label();
            this.lblGm = new Label();
            this.label4 = new Label();
            this.lblPm = new Label();
            this.tbxAmplitude = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.rbtDischargeCLLCCurrentLoop = new RadioButton();
            this.rbtDischargeCLLCVoltageLoop = new RadioButton();
            this.rbtChargeCLLCCurrentLoop = new RadioButton();
            this.rbtChargeCLLCVoltageLoop = new RadioButton();
            this.btnLoopScanStart = new Button();
            this.tbxFreqEnd = new TextBox();
            this.tbxFreqStart = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.LoggerChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoggerChart
            // 
            chartArea1.AxisX.IsLogarithmic = true;
            chartArea1.AxisX.MinorGrid.Enabled = true;
            chartArea1.AxisX.MinorGrid.Interval = 1;
            chartArea1.AxisX.Title = "Frequency/Hz";
            chartArea1.AxisY.LineColor = System.Drawing.Color.Lime;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Lime;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Lime;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Lime;
            chartArea1.AxisY.MinorTickMark.LineColor = System.Drawing.Color.Lime;
            chartArea1.AxisY.Title = "20lgA(ω)/dB";
            chartArea1.AxisY2.LineColor = System.Drawing.Color.Red;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Red;
            chartArea1.AxisY2.MajorTickMark.LineColor = System.Drawing.Color.Red;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Red;
            chartArea1.AxisY2.MinorTickMark.LineColor = System.Drawing.Color.Red;
            chartArea1.AxisY2.Title = "ψ(ω)";
            chartArea1.BorderColor = System.Drawing.Color.Lime;
            chartArea1.CursorX.Interval = 0;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.Name = "ChartArea1";
            this.LoggerChart.ChartAreas.Add(chartArea1);
            this.LoggerChart.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            this.LoggerChart.Legends.Add(legend1);
            this.LoggerChart.Location = new System.Drawing.Point(0, 0);
            this.LoggerChart.Margin = new Padding(2);
            this.LoggerChart.Name = "LoggerChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "Gain";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "Phase";
            series2.YAxisType = AxisType.Secondary;
            this.LoggerChart.Series.Add(series1);
            this.LoggerChart.Series.Add(series2);
            this.LoggerChart.Size = new System.Drawing.Size(1484, 646);
            this.LoggerChart.TabIndex = 14;
            this.LoggerChart.Text = "Data Logger";
            title1.Name = "BodeDiagram";
            title1.Text = "Bode diagram";
            this.LoggerChart.Titles.Add(title1);
            // 
            // lblMousePosition
            // 
            this.lblMousePosition.AutoSize = true;
            this.lblMousePosition.Location = new System.Drawing.Point(20, 34);
            this.lblMousePosition.Name = "lblMousePosition";
            this.lblMousePosition.Size = new System.Drawing.Size(107, 13);
            this.lblMousePosition.TabIndex = 15;
            this.lblMousePosition.Text = "MousePointerPosion:";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.LoggerChart);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel2.Controls.Add(this.lblLoopScanRetry);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.lblGm);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.lblPm);
            this.splitContainer1.Panel2.Controls.Add(this.tbxAmplitude);
            this.splitContainer1.Panel2.Controls.Add(this.lblMousePosition);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.btnLoopScanStart);
            this.splitContainer1.Panel2.Controls.Add(this.tbxFreqEnd);
            this.splitContainer1.Panel2.Controls.Add(this.tbxFreqStart);
            this.splitContainer1.Size = new System.Drawing.Size(1484, 771);
            this.splitContainer1.SplitterDistance = 646;
            this.splitContainer1.TabIndex = 16;
            // 
            // lblLoopScanRetry
            // 
            this.lblLoopScanRetry.ForeColor = System.Drawing.Color.Lime;
            this.lblLoopScanRetry.Location = new System.Drawing.Point(1198, 4);
            this.lblLoopScanRetry.Name = "lblLoopScanRetry";
            this.lblLoopScanRetry.Size = new System.Drawing.Size(255, 80);
            this.lblLoopScanRetry.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(1198, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(255, 27);
            this.label3.TabIndex = 23;
            this.label3.Text = "Note: The value of Amplitude(V or A) , for " +
                " example, 3V for voltage loop, 0.3A for current loop.";
            // 
            // lblGm
            // 
            this.lblGm.AutoSize = true;
            this.lblGm.Location = new System.Drawing.Point(20, 99);
            this.lblGm.Name = "lblGm";
            this.lblGm.Size = new System.Drawing.Size(107, 13);
            this.lblGm.TabIndex = 17;
            this.lblGm.Text = "BodeGainMargin    = ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(936, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Amplitude(V or A) :";
            // 
            // lblPm
            // 
            this.lblPm.AutoSize = true;
            this.lblPm.Location = new System.Drawing.Point(20, 66);
            this.lblPm.Name = "lblPm";
            this.lblPm.Size = new System.Drawing.Size(106, 13);
            this.lblPm.TabIndex = 16;
            this.lblPm.Text = "BodePhaseMargin = ";
            // 
            // tbxAmplitude
            // 
            this.tbxAmplitude.Location = new System.Drawing.Point(1058, 96);
            this.tbxAmplitude.Name = "tbxAmplitude";
            this.tbxAmplitude.Size = new System.Drawing.Size(100, 20);
            this.tbxAmplitude.TabIndex = 21;
            this.tbxAmplitude.Text = "0.3";
            this.tbxAmplitude.KeyPress += new KeyPressEventHandler(tbxAmplitude_Press);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(936, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "freq_end(Hz) :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(936, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "freq_start(Hz) :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtDischargeCLLCCurrentLoop);
            this.groupBox1.Controls.Add(this.rbtDischargeCLLCVoltageLoop);
            this.groupBox1.Controls.Add(this.rbtChargeCLLCCurrentLoop);
            this.groupBox1.Controls.Add(this.rbtChargeCLLCVoltageLoop);
            this.groupBox1.Location = new System.Drawing.Point(341, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(574, 83);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Loop scan selection ( Turn on the power t" + 
                "o scan loop )";
            // 
            // rbtDischargeCLLCCurrentLoop
            // 
            this.rbtDischargeCLLCCurrentLoop.AutoSize = true;
            this.rbtDischargeCLLCCurrentLoop.Location = new System.Drawing.Point(285, 56);
            this.rbtDischargeCLLCCurrentLoop.Name = "rbtDischargeCLLCCurrentLoop";
            this.rbtDischargeCLLCCurrentLoop.Size = new System.Drawing.Size(282, 17);
            this.rbtDischargeCLLCCurrentLoop.TabIndex = 20;
            this.rbtDischargeCLLCCurrentLoop.Text = "Discharge CLLC current loop(Set Iout, run in CC mode)";
            this.rbtDischargeCLLCCurrentLoop.UseVisualStyleBackColor = true;
            this.rbtDischargeCLLCCurrentLoop.CheckedChanged += new EventHandler(
                this.LoopSelection_CheckedChanged);
            // 
            // rbtDischargeCLLCVoltageLoop
            // 
            this.rbtDischargeCLLCVoltageLoop.AutoSize = true;
            this.rbtDischargeCLLCVoltageLoop.Location = new System.Drawing.Point(285, 23);
            this.rbtDischargeCLLCVoltageLoop.Name = "rbtDischargeCLLCVoltageLoop";
            this.rbtDischargeCLLCVoltageLoop.Size = new System.Drawing.Size(289, 17);
            this.rbtDischargeCLLCVoltageLoop.TabIndex = 19;
            this.rbtDischargeCLLCVoltageLoop.Text = "Discharge CLLC voltage loop(Set Uout, run in CV mode)";
            this.rbtDischargeCLLCVoltageLoop.UseVisualStyleBackColor = true;
            this.rbtDischargeCLLCVoltageLoop.CheckedChanged += new EventHandler(
                this.LoopSelection_CheckedChanged);
            // 
            // rbtChargeCLLCCurrentLoop
            // 
            this.rbtChargeCLLCCurrentLoop.AutoSize = true;
            this.rbtChargeCLLCCurrentLoop.Checked = true;
            this.rbtChargeCLLCCurrentLoop.Location = new System.Drawing.Point(6, 56);
            this.rbtChargeCLLCCurrentLoop.Name = "rbtChargeCLLCCurrentLoop";
            this.rbtChargeCLLCCurrentLoop.Size = new System.Drawing.Size(268, 17);
            this.rbtChargeCLLCCurrentLoop.TabIndex = 18;
            this.rbtChargeCLLCCurrentLoop.TabStop = true;
            this.rbtChargeCLLCCurrentLoop.Text = "Charge CLLC current loop(Set Iout, run in CC mode)";
            this.rbtChargeCLLCCurrentLoop.UseVisualStyleBackColor = true;
            this.rbtChargeCLLCCurrentLoop.CheckedChanged += new EventHandler(
                this.LoopSelection_CheckedChanged);
            // 
            // rbtChargeCLLCVoltageLoop
            // 
            this.rbtChargeCLLCVoltageLoop.AutoSize = true;
            this.rbtChargeCLLCVoltageLoop.Location = new System.Drawing.Point(6, 23);
            this.rbtChargeCLLCVoltageLoop.Name = "rbtChargeCLLCVoltageLoop";
            this.rbtChargeCLLCVoltageLoop.Size = new System.Drawing.Size(275, 17);
            this.rbtChargeCLLCVoltageLoop.TabIndex = 17;
            this.rbtChargeCLLCVoltageLoop.Text = "Charge CLLC voltage loop(Set Uout, run in CV mode)";
            this.rbtChargeCLLCVoltageLoop.UseVisualStyleBackColor = true;
            this.rbtChargeCLLCVoltageLoop.CheckedChanged += new EventHandler(
                this.LoopSelection_CheckedChanged);
            // 
            // btnLoopScanStart
            // 
            this.btnLoopScanStart.Enabled = false;
            this.btnLoopScanStart.Location = new System.Drawing.Point(1058, 7);
            this.btnLoopScanStart.Name = "btnLoopScanStart";
            this.btnLoopScanStart.Size = new System.Drawing.Size(100, 23);
            this.btnLoopScanStart.TabIndex = 16;
            this.btnLoopScanStart.Text = "LoopScanStart";
            this.btnLoopScanStart.UseVisualStyleBackColor = true;
            this.btnLoopScanStart.Click += new EventHandler(this.btnLoopScanStart_Click);
            // 
            // tbxFreqEnd
            // 
            this.tbxFreqEnd.Location = new System.Drawing.Point(1058, 69);
            this.tbxFreqEnd.Name = "tbxFreqEnd";
            this.tbxFreqEnd.Size = new System.Drawing.Size(100, 20);
            this.tbxFreqEnd.TabIndex = 15;
            this.tbxFreqEnd.Text = "10000";
            this.tbxFreqEnd.TextChanged += new EventHandler(this.tbxFreqEnd_TextChanged);
            this.tbxFreqEnd.KeyPress += new KeyPressEventHandler(tbxFreqEnd_Press);
            // 
            // tbxFreqStart
            // 
            this.tbxFreqStart.Location = new System.Drawing.Point(1058, 43);
            this.tbxFreqStart.Name = "tbxFreqStart";
            this.tbxFreqStart.Size = new System.Drawing.Size(100, 20);
            this.tbxFreqStart.TabIndex = 14;
            this.tbxFreqStart.Text = "1";
            this.tbxFreqStart.TextChanged += new EventHandler(this.tbxFreqStart_TextChanged);
            this.tbxFreqStart.KeyPress += new KeyPressEventHandler(tbxFreqStart_Press);
            // 
            // LoopScanWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1484, 771);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "OpenLoopScanWindow";
            this.Text = "LoopScan";
            this.FormClosing += new FormClosingEventHandler(this.LoopScanWindow_FormClosing);
            this.Load += new EventHandler(this.LoopScanWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LoggerChart)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Series[0] is Gain on the primary Y axis and Series[1] is Phase on the secondary one.
        /// Code refers to them both by index and by name, so their order in InitializeComponent
        /// matters.
        /// </summary>
        private Chart LoggerChart;
        private Label lblMousePosition;
        private SplitContainer splitContainer1;
        private TextBox tbxFreqEnd;
        private TextBox tbxFreqStart;
        private GroupBox groupBox1;
        private RadioButton rbtChargeCLLCCurrentLoop;
        private RadioButton rbtChargeCLLCVoltageLoop;
        /// <summary>
        /// Public, and created disabled by InitializeComponent; this class does not enable it.
        /// </summary>
        public Button btnLoopScanStart;
        private Label label2;
        private Label label1;
        private Label label4;
        private TextBox tbxAmplitude;
        private Label lblPm;
        private Label lblGm;
        private RadioButton rbtDischargeCLLCCurrentLoop;
        private RadioButton rbtDischargeCLLCVoltageLoop;
        private Label label3;
        private Label lblLoopScanRetry;
        #endregion

    }
}
