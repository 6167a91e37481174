namespace BiDCDCConvertor
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Forms.DataVisualization.Charting;

	public partial class FMain : Form
	{
		private void InitializeComponent()
		{
			this.components = new Container();

			ChartArea chartArea1 = new ChartArea();
			Legend legend1 = new Legend();
			Series series1 = new Series();
			Series series2 = new Series();
			Series series3 = new Series();
			Series series4 = new Series();
			var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
			statusStrip1 = new StatusStrip();
			toolStripStatusLabel1 = new ToolStripStatusLabel();
			toolStripStatusLabel2 = new ToolStripStatusLabel();
			toolStripStatusLabel3 = new ToolStripStatusLabel();
			timer1 = new System.Windows.Forms.Timer(components);
			tabPage2 = new TabPage();
			splitContainer2 = new SplitContainer();
			btn_ClearChart = new Button();
			Messagechart = new Chart();
			tabPage1 = new TabPage();
			groupBox18 = new GroupBox();
			lblVcc3V3P = new Label();
			lblVgdHv = new Label();
			lblVgdBus = new Label();
			pictureBox2 = new PictureBox();
			lblFanSp = new Label();
			lblEfficiency = new Label();
			lblIhv = new Label();
			lblUhv = new Label();
			lblSR = new Label();
			lblIhv_R = new Label();
			lblIbus_R = new Label();
			lblThvMos = new Label();
			lblTpcb = new Label();
			lblTa = new Label();
			lblDirection = new Label();
			lblTbusMos = new Label();
			lblF_llc = new Label();
			lblStatus = new Label();
			lblIbus = new Label();
			lblUbus = new Label();
			pictureBox1 = new PictureBox();
			tabControl2 = new TabControl();
			tabPage5 = new TabPage();
			tbxAPPChecksum = new TextBox();
			label60 = new Label();
			tbxBootVer = new TextBox();
			label59 = new Label();
			tbxGUIVer = new TextBox();
			label58 = new Label();
			tbxAPPVer = new TextBox();
			label57 = new Label();
			tbxPwrBrdVer = new TextBox();
			label56 = new Label();
			tbxCtlBrdVer = new TextBox();
			label2 = new Label();
			tabPage6 = new TabPage();
			groupBox2 = new GroupBox();
			tbxMessage = new TextBox();
			btnSend = new Button();
			btnClean = new Button();
			tabPage7 = new TabPage();
			groupBox17 = new GroupBox();
			rbtValueReadDec = new RadioButton();
			tbxValueRead = new TextBox();
			rbtValueReadHex = new RadioButton();
			groupBox14 = new GroupBox();
			rbtAddressValueTypeF64 = new RadioButton();
			rbtAddressValueTypeF32 = new RadioButton();
			rbtAddressValueTypeU64 = new RadioButton();
			rbtAddressValueTypeU32 = new RadioButton();
			rbtAddressValueTypeU16 = new RadioButton();
			rbtAddressValueTypeU8 = new RadioButton();
			groupBox16 = new GroupBox();
			rbtValueWriteDec = new RadioButton();
			tbxValueWrite = new TextBox();
			rbtValueWriteHex = new RadioButton();
			groupBox15 = new GroupBox();
			tbxAddress = new TextBox();
			rbtAddressRead = new RadioButton();
			rbtAddressWrite = new RadioButton();
			tabPage8 = new TabPage();
			lblDownloadProcessBar = new Label();
			progressBarDownload = new ProgressBar();
			lblDownloadPathStatus = new Label();
			txbFilePath = new TextBox();
			btnOpenFile = new Button();
			btnDownload = new Button();
			tabPage9 = new TabPage();
			btnPWMLogicOpen = new Button();
			txbAppLength = new TextBox();
			label65 = new Label();
			txbsoftID = new TextBox();
			label64 = new Label();
			txbVgdHv = new TextBox();
			label61 = new Label();
			txbVgdBus = new TextBox();
			label62 = new Label();
			txbVcc3V3P = new TextBox();
			label63 = new Label();
			btnCodeMapOpen = new Button();
			label4 = new Label();
			groupBox4 = new GroupBox();
			tbxMessageLog = new TextBox();
			groupBox12 = new GroupBox();
			label67 = new Label();
			label51 = new Label();
			label1 = new Label();
			tbxDiagnosticLogDataIndex = new TextBox();
			btnDiagnosticCmd = new Button();
			tbxDiagnosticDataIndex = new TextBox();
			groupBox5 = new GroupBox();
			lblDiagnosticFaultData = new Label();
			tbxHistoryFault = new TextBox();
			tbxRealtimeFault = new TextBox();
			btnHistoryFaultClear = new Button();
			groupBox11 = new GroupBox();
			btnFaultUnlock = new Button();
			btnFaultLock = new Button();
			label55 = new Label();
			label69 = new Label();
			label68 = new Label();
			label54 = new Label();
			label53 = new Label();
			groupBox9 = new GroupBox();
			lblFaultHistoryNews = new Label();
			groupBox8 = new GroupBox();
			label49 = new Label();
			btnUvpVhv = new Button();
			label50 = new Label();
			btnOvpVhv = new Button();
			label43 = new Label();
			btnPCBOTP = new Button();
			label44 = new Label();
			btnMosOTP = new Button();
			label45 = new Label();
			btnAmbOTP = new Button();
			label46 = new Label();
			btnLoadOver = new Button();
			label47 = new Label();
			btnOcp_RVhv = new Button();
			label48 = new Label();
			btnOcpVhv = new Button();
			label41 = new Label();
			btnComError = new Button();
			label42 = new Label();
			btnFanError = new Button();
			label39 = new Label();
			btnVgateError = new Button();
			label40 = new Label();
			btnSRError = new Button();
			label38 = new Label();
			btnOcp_RVbus = new Button();
			label37 = new Label();
			btnOcpVbus = new Button();
			label35 = new Label();
			btnUvpVbus = new Button();
			btnOvpVbus = new Button();
			label36 = new Label();
			groupBox7 = new GroupBox();
			label66 = new Label();
			btnUpdate = new Button();
			btnDefault = new Button();
			btnRead = new Button();
			label33 = new Label();
			tbxPoutSet = new TextBox();
			label34 = new Label();
			label32 = new Label();
			btnSR = new Button();
			label31 = new Label();
			label30 = new Label();
			label29 = new Label();
			tbxIoutSet = new TextBox();
			label27 = new Label();
			tbxUoutSet = new TextBox();
			label28 = new Label();
			btnDirection = new Button();
			tbxReservedSet = new TextBox();
			label25 = new Label();
			label26 = new Label();
			label70 = new Label();
			groupBox6 = new GroupBox();
			tbxHistoryWorkTime = new TextBox();
			label52 = new Label();
			tbxEfficiency = new TextBox();
			label22 = new Label();
			tbxPout = new TextBox();
			label23 = new Label();
			tbxPin = new TextBox();
			label24 = new Label();
			tbxFanSp = new TextBox();
			label19 = new Label();
			tbxIhv_R = new TextBox();
			label20 = new Label();
			tbxIbus_R = new TextBox();
			label21 = new Label();
			tbxTpcb = new TextBox();
			label16 = new Label();
			tbxIhv = new TextBox();
			label17 = new Label();
			tbxIbus = new TextBox();
			label18 = new Label();
			tbxThvMos = new TextBox();
			label13 = new Label();
			tbxUhv = new TextBox();
			label14 = new Label();
			tbxUbus = new TextBox();
			label15 = new Label();
			tbxTbusMos = new TextBox();
			label10 = new Label();
			tbxTa = new TextBox();
			label11 = new Label();
			tbxF_llc = new TextBox();
			label12 = new Label();
			tbxDirection = new TextBox();
			label9 = new Label();
			tbxSR = new TextBox();
			label7 = new Label();
			tbxStatus = new TextBox();
			label8 = new Label();
			tbxWorkTime = new TextBox();
			label5 = new Label();
			tbxWorkMode = new TextBox();
			label6 = new Label();
			groupBox3 = new GroupBox();
			lblSend = new Label();
			groupBox1 = new GroupBox();
			groupBox13 = new GroupBox();
			cbx_can = new CheckBox();
			cbx_wifi = new CheckBox();
			btnConn = new Button();
			btnPowerStart = new Button();
			btnLoopScan = new Button();
			btn_osci = new Button();
			groupBox10 = new GroupBox();
			lblRealtimeFaultNews = new Label();
			tabControl1 = new TabControl();
			tabPage3 = new TabPage();
			splitContainer1 = new SplitContainer();
			btnWifiTest = new Button();
			btnDiagnosticNote = new Button();
			btnNotePWMLogic = new Button();
			label3 = new Label();
			btnNoteCodeMap = new Button();
			pnlCenter = new Panel();
			tabPage4 = new TabPage();
			btnAbout = new Button();
			statusStrip1.SuspendLayout();
			tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer2)).BeginInit();
			splitContainer2.Panel1.SuspendLayout();
			splitContainer2.Panel2.SuspendLayout();
			splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(Messagechart)).BeginInit();
			tabPage1.SuspendLayout();
			groupBox18.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			tabControl2.SuspendLayout();
			tabPage5.SuspendLayout();
			tabPage6.SuspendLayout();
			groupBox2.SuspendLayout();
			tabPage7.SuspendLayout();
			groupBox17.SuspendLayout();
			groupBox14.SuspendLayout();
			groupBox16.SuspendLayout();
			groupBox15.SuspendLayout();
			tabPage8.SuspendLayout();
			tabPage9.SuspendLayout();
			groupBox4.SuspendLayout();
			groupBox12.SuspendLayout();
			groupBox5.SuspendLayout();
			groupBox11.SuspendLayout();
			groupBox9.SuspendLayout();
			groupBox8.SuspendLayout();
			groupBox7.SuspendLayout();
			groupBox6.SuspendLayout();
			groupBox3.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox13.SuspendLayout();
			groupBox10.SuspendLayout();
			tabControl1.SuspendLayout();
			tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			tabPage4.SuspendLayout();
			this.SuspendLayout();
			//
			// statusStrip1
			//
			statusStrip1.Font = new Font("Segoe UI", 8F);
			statusStrip1.Items.AddRange(new ToolStripItem[] {
			toolStripStatusLabel1,
			toolStripStatusLabel2,
			toolStripStatusLabel3});
			statusStrip1.Location = new System.Drawing.Point(0, 759);
			statusStrip1.Name = "statusStrip1";
			statusStrip1.Size = new System.Drawing.Size(1504, 22);
			statusStrip1.TabIndex = 5;
			statusStrip1.Text = "statusStrip1";
			//
			// toolStripStatusLabel1
			//
			toolStripStatusLabel1.Font = new Font("Segoe UI", 8F);
			toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			toolStripStatusLabel1.Size = new System.Drawing.Size(1044, 17);
			toolStripStatusLabel1.Text = "Copyright © 2022 Pelrebex Technologies AG. All rights reserved. www.pelrebex.com. Redistribution and use of this software only permitted to the extent expressly agreed with Pelrebex Technologies AG.";
			//
			// toolStripStatusLabel2
			//
			toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			toolStripStatusLabel2.Size = new System.Drawing.Size(10, 17);
			toolStripStatusLabel2.Text = " ";
			//
			// toolStripStatusLabel3
			//
			toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
			//
			// timer1
			//
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			//
			// tabPage2
			//
			this.tabPage2.Controls.Add(splitContainer2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(1497, 741);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "RealtimeChart";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
			// splitContainer2
			//
			this.splitContainer2.Dock = DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(3, 3);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = Orientation.Horizontal;
			//
			// splitContainer2.Panel1
			//
			this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer2.Panel1.Controls.Add(btn_ClearChart);
			//
			// splitContainer2.Panel2
			//
			this.splitContainer2.Panel2.BackColor = System.Drawing.Color.LightSalmon;
			this.splitContainer2.Panel2.Controls.Add(Messagechart);
			this.splitContainer2.Size = new System.Drawing.Size(1491, 735);
			this.splitContainer2.SplitterDistance = 37;
			this.splitContainer2.TabIndex = 30;
			//
			// btn_ClearChart
			//
			this.btn_ClearChart.Location = new System.Drawing.Point(113, 10);
			this.btn_ClearChart.Margin = new Padding(2);
			this.btn_ClearChart.Name = "btn_ClearChart";
			this.btn_ClearChart.Size = new System.Drawing.Size(75, 26);
			this.btn_ClearChart.TabIndex = 29;
			this.btn_ClearChart.Text = "Clear Chart";
			this.btn_ClearChart.UseVisualStyleBackColor = true;
			this.btn_ClearChart.Click += new EventHandler(this.btn_ClearChart_Click);
			//
			// Messagechart
			//
			chartArea1.Name = "ChartArea1";
			this.Messagechart.ChartAreas.Add(chartArea1);
			legend1.Name = "Legend1";
			this.Messagechart.Legends.Add(legend1);
			this.Messagechart.Location = new System.Drawing.Point(0, -15);
			this.Messagechart.Name = "Messagechart";
			series1.ChartArea = "ChartArea1";
			series1.ChartType = SeriesChartType.Line;
			series1.Legend = "Legend1";
			series1.Name = "Vbus";
			series1.XValueType = ChartValueType.Time;
			series2.ChartArea = "ChartArea1";
			series2.ChartType = SeriesChartType.Line;
			series2.Legend = "Legend1";
			series2.Name = "Vhv";
			series2.XValueType = ChartValueType.Time;
			series3.ChartArea = "ChartArea1";
			series3.ChartType = SeriesChartType.Line;
			series3.Legend = "Legend1";
			series3.Name = "Ibus";
			series3.XValueType = ChartValueType.Time;
			series3.YAxisType = AxisType.Secondary;
			series4.ChartArea = "ChartArea1";
			series4.ChartType = SeriesChartType.Line;
			series4.Legend = "Legend1";
			series4.Name = "Ihv";
			series4.XValueType = ChartValueType.Time;
			series4.YAxisType = AxisType.Secondary;
			this.Messagechart.Series.Add(series1);
			this.Messagechart.Series.Add(series2);
			this.Messagechart.Series.Add(series3);
			this.Messagechart.Series.Add(series4);
			this.Messagechart.Size = new System.Drawing.Size(FEE_DIAGNOSTIC_LOG_PACKETS_MAX, 750);
			this.Messagechart.TabIndex = 4;
			this.Messagechart.Text = "chart1";
			//
			// tabPage1
			//
			this.tabPage1.Controls.Add(groupBox18);
			this.tabPage1.Controls.Add(tabControl2);
			this.tabPage1.Controls.Add(groupBox4);
			this.tabPage1.Controls.Add(groupBox12);
			this.tabPage1.Controls.Add(groupBox5);
			this.tabPage1.Controls.Add(tbxHistoryFault);
			this.tabPage1.Controls.Add(tbxRealtimeFault);
			this.tabPage1.Controls.Add(btnHistoryFaultClear);
			this.tabPage1.Controls.Add(groupBox11);
			this.tabPage1.Controls.Add(groupBox9);
			this.tabPage1.Controls.Add(groupBox8);
			this.tabPage1.Controls.Add(groupBox7);
			this.tabPage1.Controls.Add(groupBox6);
			this.tabPage1.Controls.Add(groupBox3);
			this.tabPage1.Controls.Add(groupBox1);
			this.tabPage1.Controls.Add(groupBox10);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(1497, 741);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "InformationPage";
			this.tabPage1.UseVisualStyleBackColor = true;
			//
			// groupBox18
			//
			this.groupBox18.Controls.Add(lblVcc3V3P);
			this.groupBox18.Controls.Add(lblVgdHv);
			this.groupBox18.Controls.Add(lblVgdBus);
			this.groupBox18.Controls.Add(pictureBox2);
			this.groupBox18.Controls.Add(lblFanSp);
			this.groupBox18.Controls.Add(lblEfficiency);
			this.groupBox18.Controls.Add(lblIhv);
			this.groupBox18.Controls.Add(lblUhv);
			this.groupBox18.Controls.Add(lblSR);
			this.groupBox18.Controls.Add(lblIhv_R);
			this.groupBox18.Controls.Add(lblIbus_R);
			this.groupBox18.Controls.Add(lblThvMos);
			this.groupBox18.Controls.Add(lblTpcb);
			this.groupBox18.Controls.Add(lblTa);
			this.groupBox18.Controls.Add(lblDirection);
			this.groupBox18.Controls.Add(lblTbusMos);
			this.groupBox18.Controls.Add(lblF_llc);
			this.groupBox18.Controls.Add(lblStatus);
			this.groupBox18.Controls.Add(lblIbus);
			this.groupBox18.Controls.Add(lblUbus);
			this.groupBox18.Controls.Add(pictureBox1);
			this.groupBox18.Location = new System.Drawing.Point(6, 471);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(935, 270);
			this.groupBox18.TabIndex = 77;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Graph";
			//
			// lblVcc3V3P
			//
			this.lblVcc3V3P.AutoSize = true;
			this.lblVcc3V3P.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblVcc3V3P.BorderStyle = BorderStyle.Fixed3D;
			this.lblVcc3V3P.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblVcc3V3P.ForeColor = System.Drawing.Color.Red;
			this.lblVcc3V3P.Location = new System.Drawing.Point(808, 180);
			this.lblVcc3V3P.Name = "lblVcc3V3P";
			this.lblVcc3V3P.Size = new System.Drawing.Size(15, 15);
			this.lblVcc3V3P.TabIndex = 97;
			this.lblVcc3V3P.Text = "0";
			//
			// lblVgdHv
			//
			this.lblVgdHv.AutoSize = true;
			this.lblVgdHv.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblVgdHv.BorderStyle = BorderStyle.Fixed3D;
			this.lblVgdHv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblVgdHv.ForeColor = System.Drawing.Color.Red;
			this.lblVgdHv.Location = new System.Drawing.Point(720, 180);
			this.lblVgdHv.Name = "lblVgdHv";
			this.lblVgdHv.Size = new System.Drawing.Size(15, 15);
			this.lblVgdHv.TabIndex = 96;
			this.lblVgdHv.Text = "0";
			//
			// lblVgdBus
			//
			this.lblVgdBus.AutoSize = true;
			this.lblVgdBus.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblVgdBus.BorderStyle = BorderStyle.Fixed3D;
			this.lblVgdBus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblVgdBus.ForeColor = System.Drawing.Color.Red;
			this.lblVgdBus.Location = new System.Drawing.Point(526, 180);
			this.lblVgdBus.Name = "lblVgdBus";
			this.lblVgdBus.Size = new System.Drawing.Size(15, 15);
			this.lblVgdBus.TabIndex = 95;
			this.lblVgdBus.Text = "0";
			//
			// pictureBox2
			//
			this.pictureBox2.BorderStyle = BorderStyle.Fixed3D;
			pictureBox2.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("pictureBox2.Image")));
			pictureBox2.Location = new System.Drawing.Point(5, 14);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(285, 253);
			pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBox2.TabIndex = 94;
			pictureBox2.TabStop = false;
			//
			// lblFanSp
			//
			this.lblFanSp.AutoSize = true;
			this.lblFanSp.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblFanSp.BorderStyle = BorderStyle.Fixed3D;
			this.lblFanSp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblFanSp.ForeColor = System.Drawing.Color.Red;
			this.lblFanSp.Location = new System.Drawing.Point(899, 245);
			this.lblFanSp.Name = "lblFanSp";
			this.lblFanSp.Size = new System.Drawing.Size(15, 15);
			this.lblFanSp.TabIndex = 93;
			this.lblFanSp.Text = "0";
			//
			// lblEfficiency
			//
			this.lblEfficiency.AutoSize = true;
			this.lblEfficiency.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblEfficiency.BorderStyle = BorderStyle.Fixed3D;
			this.lblEfficiency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblEfficiency.ForeColor = System.Drawing.Color.Red;
			this.lblEfficiency.Location = new System.Drawing.Point(766, 245);
			this.lblEfficiency.Name = "lblEfficiency";
			this.lblEfficiency.Size = new System.Drawing.Size(15, 15);
			this.lblEfficiency.TabIndex = 92;
			this.lblEfficiency.Text = "0";
			//
			// lblIhv
			//
			this.lblIhv.AutoSize = true;
			this.lblIhv.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblIhv.BorderStyle = BorderStyle.Fixed3D;
			this.lblIhv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIhv.ForeColor = System.Drawing.Color.Red;
			this.lblIhv.Location = new System.Drawing.Point(864, 133);
			this.lblIhv.Name = "lblIhv";
			this.lblIhv.Size = new System.Drawing.Size(15, 15);
			this.lblIhv.TabIndex = 91;
			this.lblIhv.Text = "0";
			//
			// lblUhv
			//
			this.lblUhv.AutoSize = true;
			this.lblUhv.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblUhv.BorderStyle = BorderStyle.Fixed3D;
			this.lblUhv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblUhv.ForeColor = System.Drawing.Color.Red;
			this.lblUhv.Location = new System.Drawing.Point(867, 47);
			this.lblUhv.Name = "lblUhv";
			this.lblUhv.Size = new System.Drawing.Size(15, 15);
			this.lblUhv.TabIndex = 90;
			this.lblUhv.Text = "0";
			//
			// lblSR
			//
			this.lblSR.AutoSize = true;
			this.lblSR.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblSR.BorderStyle = BorderStyle.Fixed3D;
			this.lblSR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblSR.ForeColor = System.Drawing.Color.Red;
			this.lblSR.Location = new System.Drawing.Point(655, 245);
			this.lblSR.Name = "lblSR";
			this.lblSR.Size = new System.Drawing.Size(50, 15);
			this.lblSR.TabIndex = 89;
			this.lblSR.Text = "Disabled";
			//
			// lblIhv_R
			//
			this.lblIhv_R.AutoSize = true;
			this.lblIhv_R.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblIhv_R.BorderStyle = BorderStyle.Fixed3D;
			this.lblIhv_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIhv_R.ForeColor = System.Drawing.Color.Red;
			this.lblIhv_R.Location = new System.Drawing.Point(677, 155);
			this.lblIhv_R.Name = "lblIhv_R";
			this.lblIhv_R.Size = new System.Drawing.Size(15, 15);
			this.lblIhv_R.TabIndex = 88;
			this.lblIhv_R.Text = "0";
			//
			// lblIbus_R
			//
			this.lblIbus_R.AutoSize = true;
			this.lblIbus_R.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblIbus_R.BorderStyle = BorderStyle.Fixed3D;
			this.lblIbus_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIbus_R.ForeColor = System.Drawing.Color.Red;
			this.lblIbus_R.Location = new System.Drawing.Point(565, 155);
			this.lblIbus_R.Name = "lblIbus_R";
			this.lblIbus_R.Size = new System.Drawing.Size(15, 15);
			this.lblIbus_R.TabIndex = 87;
			this.lblIbus_R.Text = "0";
			//
			// lblThvMos
			//
			this.lblThvMos.AutoSize = true;
			this.lblThvMos.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblThvMos.BorderStyle = BorderStyle.Fixed3D;
			this.lblThvMos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblThvMos.ForeColor = System.Drawing.Color.Red;
			this.lblThvMos.Location = new System.Drawing.Point(710, 40);
			this.lblThvMos.Name = "lblThvMos";
			this.lblThvMos.Size = new System.Drawing.Size(21, 15);
			this.lblThvMos.TabIndex = 86;
			this.lblThvMos.Text = "25";
			//
			// lblTpcb
			//
			this.lblTpcb.AutoSize = true;
			this.lblTpcb.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblTpcb.BorderStyle = BorderStyle.Fixed3D;
			this.lblTpcb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTpcb.ForeColor = System.Drawing.Color.Red;
			this.lblTpcb.Location = new System.Drawing.Point(625, 54);
			this.lblTpcb.Name = "lblTpcb";
			this.lblTpcb.Size = new System.Drawing.Size(21, 15);
			this.lblTpcb.TabIndex = 85;
			this.lblTpcb.Text = "25";
			//
			// lblTa
			//
			this.lblTa.AutoSize = true;
			this.lblTa.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblTa.BorderStyle = BorderStyle.Fixed3D;
			this.lblTa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTa.ForeColor = System.Drawing.Color.Red;
			this.lblTa.Location = new System.Drawing.Point(625, 27);
			this.lblTa.Name = "lblTa";
			this.lblTa.Size = new System.Drawing.Size(21, 15);
			this.lblTa.TabIndex = 84;
			this.lblTa.Text = "25";
			//
			// lblDirection
			//
			this.lblDirection.AutoSize = true;
			this.lblDirection.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblDirection.BorderStyle = BorderStyle.Fixed3D;
			this.lblDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDirection.ForeColor = System.Drawing.Color.Red;
			this.lblDirection.Location = new System.Drawing.Point(556, 245);
			this.lblDirection.Name = "lblDirection";
			this.lblDirection.Size = new System.Drawing.Size(18, 15);
			this.lblDirection.TabIndex = 83;
			this.lblDirection.Text = "->";
			//
			// lblTbusMos
			//
			this.lblTbusMos.AutoSize = true;
			this.lblTbusMos.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblTbusMos.BorderStyle = BorderStyle.Fixed3D;
			this.lblTbusMos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTbusMos.ForeColor = System.Drawing.Color.Red;
			this.lblTbusMos.Location = new System.Drawing.Point(558, 40);
			this.lblTbusMos.Name = "lblTbusMos";
			this.lblTbusMos.Size = new System.Drawing.Size(21, 15);
			this.lblTbusMos.TabIndex = 82;
			this.lblTbusMos.Text = "25";
			//
			// lblF_llc
			//
			this.lblF_llc.AutoSize = true;
			this.lblF_llc.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblF_llc.BorderStyle = BorderStyle.Fixed3D;
			this.lblF_llc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblF_llc.ForeColor = System.Drawing.Color.Red;
			this.lblF_llc.Location = new System.Drawing.Point(448, 245);
			this.lblF_llc.Name = "lblF_llc";
			this.lblF_llc.Size = new System.Drawing.Size(15, 15);
			this.lblF_llc.TabIndex = 81;
			this.lblF_llc.Text = "0";
			//
			// lblStatus
			//
			this.lblStatus.AutoSize = true;
			this.lblStatus.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblStatus.BorderStyle = BorderStyle.Fixed3D;
			this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblStatus.ForeColor = System.Drawing.Color.Red;
			this.lblStatus.Location = new System.Drawing.Point(329, 245);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(38, 15);
			this.lblStatus.TabIndex = 78;
			this.lblStatus.Text = "STOP";
			//
			// lblIbus
			//
			this.lblIbus.AutoSize = true;
			this.lblIbus.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblIbus.BorderStyle = BorderStyle.Fixed3D;
			this.lblIbus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIbus.ForeColor = System.Drawing.Color.Red;
			this.lblIbus.Location = new System.Drawing.Point(371, 131);
			this.lblIbus.Name = "lblIbus";
			this.lblIbus.Size = new System.Drawing.Size(15, 15);
			this.lblIbus.TabIndex = 80;
			this.lblIbus.Text = "0";
			//
			// lblUbus
			//
			this.lblUbus.AutoSize = true;
			this.lblUbus.BackColor = System.Drawing.Color.PapayaWhip;
			this.lblUbus.BorderStyle = BorderStyle.Fixed3D;
			this.lblUbus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblUbus.ForeColor = System.Drawing.Color.Red;
			this.lblUbus.Location = new System.Drawing.Point(374, 46);
			this.lblUbus.Name = "lblUbus";
			this.lblUbus.Size = new System.Drawing.Size(15, 15);
			this.lblUbus.TabIndex = 77;
			this.lblUbus.Text = "0";
			//
			// pictureBox1
			//
			this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
			this.pictureBox1.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(297, 14);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(632, 253);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 79;
			this.pictureBox1.TabStop = false;
			//
			// tabControl2
			//
			this.tabControl2.Controls.Add(tabPage5);
			this.tabControl2.Controls.Add(tabPage6);
			this.tabControl2.Controls.Add(tabPage7);
			this.tabControl2.Controls.Add(tabPage8);
			this.tabControl2.Controls.Add(tabPage9);
			this.tabControl2.Location = new System.Drawing.Point(6, 88);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(935, 84);
			this.tabControl2.TabIndex = 75;
			//
			// tabPage5
			//
			this.tabPage5.Controls.Add(this.tbxAPPChecksum);
			this.tabPage5.Controls.Add(this.label60);
			this.tabPage5.Controls.Add(this.tbxBootVer);
			this.tabPage5.Controls.Add(this.label59);
			this.tabPage5.Controls.Add(this.tbxGUIVer);
			this.tabPage5.Controls.Add(this.label58);
			this.tabPage5.Controls.Add(this.tbxAPPVer);
			this.tabPage5.Controls.Add(this.label57);
			this.tabPage5.Controls.Add(this.tbxPwrBrdVer);
			this.tabPage5.Controls.Add(this.label56);
			this.tabPage5.Controls.Add(this.tbxCtlBrdVer);
			this.tabPage5.Controls.Add(this.label2);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(927, 58);
			this.tabPage5.TabIndex = 3;
			this.tabPage5.Text = "Version massage";
			this.tabPage5.UseVisualStyleBackColor = true;
			//
			// tbxAPPChecksum
			//
			this.tbxAPPChecksum.Enabled = false;
			this.tbxAPPChecksum.Location = new System.Drawing.Point(838, 19);
			this.tbxAPPChecksum.Name = "tbxAPPChecksum";
			this.tbxAPPChecksum.Size = new System.Drawing.Size(70, 20);
			this.tbxAPPChecksum.TabIndex = 13;
			this.tbxAPPChecksum.Text = "-";
			//
			// label60
			//
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(753, 22);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(86, 13);
			this.label60.TabIndex = 12;
			this.label60.Text = "APP_checksum:";
			//
			// tbxBootVer
			//
			this.tbxBootVer.Enabled = false;
			this.tbxBootVer.Location = new System.Drawing.Point(524, 19);
			this.tbxBootVer.Name = "tbxBootVer";
			this.tbxBootVer.Size = new System.Drawing.Size(70, 20);
			this.tbxBootVer.TabIndex = 11;
			this.tbxBootVer.Text = "-";
			//
			// label59
			//
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(450, 22);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(73, 13);
			this.label59.TabIndex = 10;
			this.label59.Text = "Boot(maj.min):";
			//
			// tbxGUIVer
			//
			this.tbxGUIVer.Enabled = false;
			this.tbxGUIVer.Location = new System.Drawing.Point(370, 19);
			this.tbxGUIVer.Name = "tbxGUIVer";
			this.tbxGUIVer.Size = new System.Drawing.Size(70, 20);
			this.tbxGUIVer.TabIndex = 9;
			this.tbxGUIVer.Text = "-";
			//
			// label58
			//
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(301, 22);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(70, 13);
			this.label58.TabIndex = 8;
			this.label58.Text = "GUI(maj.min):";
			//
			// tbxAPPVer
			//
			this.tbxAPPVer.Enabled = false;
			this.tbxAPPVer.Location = new System.Drawing.Point(673, 19);
			this.tbxAPPVer.Name = "tbxAPPVer";
			this.tbxAPPVer.Size = new System.Drawing.Size(70, 20);
			this.tbxAPPVer.TabIndex = 7;
			this.tbxAPPVer.Text = "-";
			//
			// label57
			//
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(602, 22);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(72, 13);
			this.label57.TabIndex = 6;
			this.label57.Text = "APP(maj.min):";
			//
			// tbxPwrBrdVer
			//
			this.tbxPwrBrdVer.Enabled = false;
			this.tbxPwrBrdVer.Location = new System.Drawing.Point(221, 19);
			this.tbxPwrBrdVer.Name = "tbxPwrBrdVer";
			this.tbxPwrBrdVer.Size = new System.Drawing.Size(70, 20);
			this.tbxPwrBrdVer.TabIndex = 5;
			this.tbxPwrBrdVer.Text = "-";
			//
			// label56
			//
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(154, 22);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(68, 13);
			this.label56.TabIndex = 4;
			this.label56.Text = "PowerBoard:";
			//
			// tbxCtlBrdVer
			//
			this.tbxCtlBrdVer.Enabled = false;
			this.tbxCtlBrdVer.Location = new System.Drawing.Point(75, 19);
			this.tbxCtlBrdVer.Name = "tbxCtlBrdVer";
			this.tbxCtlBrdVer.Size = new System.Drawing.Size(70, 20);
			this.tbxCtlBrdVer.TabIndex = 3;
			this.tbxCtlBrdVer.Text = "-";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "ControlBoard:";
			//
			// tabPage6
			//
			this.tabPage6.Controls.Add(this.groupBox2);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(927, 58);
			this.tabPage6.TabIndex = 1;
			this.tabPage6.Text = "Manual send";
			this.tabPage6.UseVisualStyleBackColor = true;
			//
			// groupBox2
			//
			this.groupBox2.Controls.Add(tbxMessage);
			this.groupBox2.Controls.Add(btnSend);
			this.groupBox2.Controls.Add(btnClean);
			this.groupBox2.Location = new System.Drawing.Point(6, -2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(913, 55);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Send-message window";
			//
			// tbxMessage
			//
			this.tbxMessage.Location = new System.Drawing.Point(7, 17);
			this.tbxMessage.Multiline = true;
			this.tbxMessage.Name = "tbxMessage";
			this.tbxMessage.Size = new System.Drawing.Size(697, 30);
			this.tbxMessage.TabIndex = 0;
			this.tbxMessage.Text = "7E 03 01 02 00 1F 00 9A 94 0D";
			//
			// btnSend
			//
			this.btnSend.Enabled = false;
			this.btnSend.Location = new System.Drawing.Point(729, 20);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(75, 25);
			this.btnSend.TabIndex = 17;
			this.btnSend.Text = "Send";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new EventHandler(this.btnSend_Click);
			//
			// btnClean
			//
			this.btnClean.Location = new System.Drawing.Point(830, 19);
			this.btnClean.Name = "btnClean";
			this.btnClean.Size = new System.Drawing.Size(75, 25);
			this.btnClean.TabIndex = 18;
			this.btnClean.Text = "Clear";
			this.btnClean.UseVisualStyleBackColor = true;
			this.btnClean.Click += new EventHandler(this.btnClean_Click);
			//
			// tabPage7
			//
			this.tabPage7.Controls.Add(this.groupBox17);
			this.tabPage7.Controls.Add(this.groupBox14);
			this.tabPage7.Controls.Add(this.groupBox16);
			this.tabPage7.Controls.Add(this.groupBox15);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(927, 58);
			this.tabPage7.TabIndex = 0;
			this.tabPage7.Text = "Address data check";
			this.tabPage7.UseVisualStyleBackColor = true;
			//
			// groupBox17
			//
			this.groupBox17.Controls.Add(this.rbtValueReadDec);
			this.groupBox17.Controls.Add(this.tbxValueRead);
			this.groupBox17.Controls.Add(this.rbtValueReadHex);
			this.groupBox17.Location = new System.Drawing.Point(695, 0);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(225, 55);
			this.groupBox17.TabIndex = 77;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Address data read";
			//
			// rbtValueReadDec
			//
			this.rbtValueReadDec.AutoSize = true;
			this.rbtValueReadDec.Checked = true;
			this.rbtValueReadDec.Location = new System.Drawing.Point(6, 33);
			this.rbtValueReadDec.Name = "rbtValueReadDec";
			this.rbtValueReadDec.Size = new System.Drawing.Size(45, 17);
			this.rbtValueReadDec.TabIndex = 45;
			this.rbtValueReadDec.TabStop = true;
			this.rbtValueReadDec.Text = "Dec";
			this.rbtValueReadDec.UseVisualStyleBackColor = true;
			//
			// tbxValueRead
			//
			this.tbxValueRead.Location = new System.Drawing.Point(56, 22);
			this.tbxValueRead.Name = "tbxValueRead";
			this.tbxValueRead.Size = new System.Drawing.Size(160, 20);
			this.tbxValueRead.TabIndex = 43;
			this.tbxValueRead.KeyUp += new KeyEventHandler(this.tbxValueRead_KeyUp);
			//
			// rbtValueReadHex
			//
			this.rbtValueReadHex.AutoSize = true;
			this.rbtValueReadHex.Location = new System.Drawing.Point(6, 12);
			this.rbtValueReadHex.Name = "rbtValueReadHex";
			this.rbtValueReadHex.Size = new System.Drawing.Size(44, 17);
			this.rbtValueReadHex.TabIndex = 44;
			this.rbtValueReadHex.Text = "Hex";
			this.rbtValueReadHex.UseVisualStyleBackColor = true;
			//
			// groupBox14
			//
			this.groupBox14.Controls.Add(this.rbtAddressValueTypeF64);
			this.groupBox14.Controls.Add(this.rbtAddressValueTypeF32);
			this.groupBox14.Controls.Add(this.rbtAddressValueTypeU64);
			this.groupBox14.Controls.Add(this.rbtAddressValueTypeU32);
			this.groupBox14.Controls.Add(this.rbtAddressValueTypeU16);
			this.groupBox14.Controls.Add(this.rbtAddressValueTypeU8);
			this.groupBox14.Location = new System.Drawing.Point(8, 0);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(213, 55);
			this.groupBox14.TabIndex = 74;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Address write/read data type";
			//
			// rbtAddressValueTypeF64
			//
			this.rbtAddressValueTypeF64.AutoSize = true;
			this.rbtAddressValueTypeF64.Location = new System.Drawing.Point(150, 33);
			this.rbtAddressValueTypeF64.Name = "rbtAddressValueTypeF64";
			this.rbtAddressValueTypeF64.Size = new System.Drawing.Size(57, 17);
			this.rbtAddressValueTypeF64.TabIndex = 22;
			this.rbtAddressValueTypeF64.Text = "float64";
			this.rbtAddressValueTypeF64.UseVisualStyleBackColor = true;
			this.rbtAddressValueTypeF64.CheckedChanged += new EventHandler(this.rbtAddressValueType_CheckedChanged);
			//
			// rbtAddressValueTypeF32
			//
			this.rbtAddressValueTypeF32.AutoSize = true;
			this.rbtAddressValueTypeF32.Location = new System.Drawing.Point(150, 12);
			this.rbtAddressValueTypeF32.Name = "rbtAddressValueTypeF32";
			this.rbtAddressValueTypeF32.Size = new System.Drawing.Size(57, 17);
			this.rbtAddressValueTypeF32.TabIndex = 21;
			this.rbtAddressValueTypeF32.Text = "float32";
			this.rbtAddressValueTypeF32.UseVisualStyleBackColor = true;
			this.rbtAddressValueTypeF32.CheckedChanged += new EventHandler(this.rbtAddressValueType_CheckedChanged);
			//
			// rbtAddressValueTypeU64
			//
			this.rbtAddressValueTypeU64.AutoSize = true;
			this.rbtAddressValueTypeU64.Location = new System.Drawing.Point(75, 33);
			this.rbtAddressValueTypeU64.Name = "rbtAddressValueTypeU64";
			this.rbtAddressValueTypeU64.Size = new System.Drawing.Size(54, 17);
			this.rbtAddressValueTypeU64.TabIndex = 20;
			this.rbtAddressValueTypeU64.Text = "uint64";
			this.rbtAddressValueTypeU64.UseVisualStyleBackColor = true;
			this.rbtAddressValueTypeU64.CheckedChanged += new EventHandler(this.rbtAddressValueType_CheckedChanged);
			//
			// rbtAddressValueTypeU32
			//
			this.rbtAddressValueTypeU32.AutoSize = true;
			this.rbtAddressValueTypeU32.Checked = true;
			this.rbtAddressValueTypeU32.Location = new System.Drawing.Point(75, 12);
			this.rbtAddressValueTypeU32.Name = "rbtAddressValueTypeU32";
			this.rbtAddressValueTypeU32.Size = new System.Drawing.Size(54, 17);
			this.rbtAddressValueTypeU32.TabIndex = 19;
			this.rbtAddressValueTypeU32.TabStop = true;
			this.rbtAddressValueTypeU32.Text = "uint32";
			this.rbtAddressValueTypeU32.UseVisualStyleBackColor = true;
			this.rbtAddressValueTypeU32.CheckedChanged += new EventHandler(this.rbtAddressValueType_CheckedChanged);
			//
			// rbtAddressValueTypeU16
			//
			this.rbtAddressValueTypeU16.AutoSize = true;
			this.rbtAddressValueTypeU16.Location = new System.Drawing.Point(6, 33);
			this.rbtAddressValueTypeU16.Name = "rbtAddressValueTypeU16";
			this.rbtAddressValueTypeU16.Size = new System.Drawing.Size(54, 17);
			this.rbtAddressValueTypeU16.TabIndex = 18;
			this.rbtAddressValueTypeU16.Text = "uint16";
			this.rbtAddressValueTypeU16.UseVisualStyleBackColor = true;
			this.rbtAddressValueTypeU16.CheckedChanged += new EventHandler(this.rbtAddressValueType_CheckedChanged);
			//
			// rbtAddressValueTypeU8
			//
			this.rbtAddressValueTypeU8.AutoSize = true;
			this.rbtAddressValueTypeU8.Location = new System.Drawing.Point(6, 12);
			this.rbtAddressValueTypeU8.Name = "rbtAddressValueTypeU8";
			this.rbtAddressValueTypeU8.Size = new System.Drawing.Size(48, 17);
			this.rbtAddressValueTypeU8.TabIndex = 17;
			this.rbtAddressValueTypeU8.Text = "uint8";
			this.rbtAddressValueTypeU8.UseVisualStyleBackColor = true;
			this.rbtAddressValueTypeU8.CheckedChanged += new EventHandler(this.rbtAddressValueType_CheckedChanged);
			//
			// groupBox16
			//
			this.groupBox16.Controls.Add(this.rbtValueWriteDec);
			this.groupBox16.Controls.Add(this.tbxValueWrite);
			this.groupBox16.Controls.Add(this.rbtValueWriteHex);
			this.groupBox16.Location = new System.Drawing.Point(462, 0);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(225, 55);
			this.groupBox16.TabIndex = 76;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Address data write";
			//
			// rbtValueWriteDec
			//
			this.rbtValueWriteDec.AutoSize = true;
			this.rbtValueWriteDec.Checked = true;
			this.rbtValueWriteDec.Location = new System.Drawing.Point(6, 33);
			this.rbtValueWriteDec.Name = "rbtValueWriteDec";
			this.rbtValueWriteDec.Size = new System.Drawing.Size(45, 17);
			this.rbtValueWriteDec.TabIndex = 43;
			this.rbtValueWriteDec.TabStop = true;
			this.rbtValueWriteDec.Text = "Dec";
			this.rbtValueWriteDec.UseVisualStyleBackColor = true;
			//
			// tbxValueWrite
			//
			this.tbxValueWrite.Location = new System.Drawing.Point(56, 22);
			this.tbxValueWrite.Name = "tbxValueWrite";
			this.tbxValueWrite.Size = new System.Drawing.Size(160, 20);
			this.tbxValueWrite.TabIndex = 42;
			this.tbxValueWrite.KeyUp += new KeyEventHandler(this.tbxValueWrite_KeyUp);
			//
			// rbtValueWriteHex
			//
			this.rbtValueWriteHex.AutoSize = true;
			this.rbtValueWriteHex.Location = new System.Drawing.Point(6, 12);
			this.rbtValueWriteHex.Name = "rbtValueWriteHex";
			this.rbtValueWriteHex.Size = new System.Drawing.Size(44, 17);
			this.rbtValueWriteHex.TabIndex = 42;
			this.rbtValueWriteHex.Text = "Hex";
			this.rbtValueWriteHex.UseVisualStyleBackColor = true;
			//
			// groupBox15
			//
			this.groupBox15.Controls.Add(this.tbxAddress);
			this.groupBox15.Controls.Add(this.rbtAddressRead);
			this.groupBox15.Controls.Add(this.rbtAddressWrite);
			this.groupBox15.Location = new System.Drawing.Point(228, 0);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(225, 55);
			this.groupBox15.TabIndex = 75;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Address  (Hex format)";
			//
			// tbxAddress
			//
			this.tbxAddress.Location = new System.Drawing.Point(56, 22);
			this.tbxAddress.Name = "tbxAddress";
			this.tbxAddress.Size = new System.Drawing.Size(160, 20);
			this.tbxAddress.TabIndex = 41;
			this.tbxAddress.Text = "0x";
			this.tbxAddress.KeyUp += new KeyEventHandler(this.tbxAddress_KeyUp);
			//
			// rbtAddressRead
			//
			this.rbtAddressRead.AutoSize = true;
			this.rbtAddressRead.Location = new System.Drawing.Point(6, 33);
			this.rbtAddressRead.Name = "rbtAddressRead";
			this.rbtAddressRead.Size = new System.Drawing.Size(51, 17);
			this.rbtAddressRead.TabIndex = 24;
			this.rbtAddressRead.Text = "Read";
			this.rbtAddressRead.UseVisualStyleBackColor = true;
			this.rbtAddressRead.CheckedChanged += new EventHandler(this.rbtAddressReadWrite_CheckedChanged);
			//
			// rbtAddressWrite
			//
			this.rbtAddressWrite.AutoSize = true;
			this.rbtAddressWrite.Checked = true;
			this.rbtAddressWrite.Location = new System.Drawing.Point(6, 12);
			this.rbtAddressWrite.Name = "rbtAddressWrite";
			this.rbtAddressWrite.Size = new System.Drawing.Size(50, 17);
			this.rbtAddressWrite.TabIndex = 23;
			this.rbtAddressWrite.TabStop = true;
			this.rbtAddressWrite.Text = "Write";
			this.rbtAddressWrite.UseVisualStyleBackColor = true;
			//
			// tabPage8
			//
			this.tabPage8.Controls.Add(lblDownloadProcessBar);
			this.tabPage8.Controls.Add(progressBarDownload);
			this.tabPage8.Controls.Add(lblDownloadPathStatus);
			this.tabPage8.Controls.Add(txbFilePath);
			this.tabPage8.Controls.Add(btnOpenFile);
			this.tabPage8.Controls.Add(btnDownload);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(927, 58);
			this.tabPage8.TabIndex = 4;
			this.tabPage8.Text = "Bootloader";
			this.tabPage8.UseVisualStyleBackColor = true;
			//
			// lblDownloadProcessBar
			//
			this.lblDownloadProcessBar.BorderStyle = BorderStyle.Fixed3D;
			this.lblDownloadProcessBar.Location = new System.Drawing.Point(4, 32);
			this.lblDownloadProcessBar.Name = "lblDownloadProcessBar";
			this.lblDownloadProcessBar.Size = new System.Drawing.Size(230, 20);
			this.lblDownloadProcessBar.TabIndex = 15;
			this.lblDownloadProcessBar.Text = "Download percent : ...";
			//
			// progressBarDownload
			//
			this.progressBarDownload.Location = new System.Drawing.Point(240, 32);
			this.progressBarDownload.Maximum = 28672;
			this.progressBarDownload.Name = "progressBarDownload";
			this.progressBarDownload.Size = new System.Drawing.Size(600, 20);
			this.progressBarDownload.Step = 1;
			this.progressBarDownload.TabIndex = 14;
			//
			// lblDownloadPathStatus
			//
			this.lblDownloadPathStatus.BorderStyle = BorderStyle.Fixed3D;
			this.lblDownloadPathStatus.Location = new System.Drawing.Point(4, 7);
			this.lblDownloadPathStatus.Name = "lblDownloadPathStatus";
			this.lblDownloadPathStatus.Size = new System.Drawing.Size(230, 20);
			this.lblDownloadPathStatus.TabIndex = 13;
			this.lblDownloadPathStatus.Text = "Select a HEX file to download...";
			//
			// txbFilePath
			//
			this.txbFilePath.Location = new System.Drawing.Point(240, 7);
			this.txbFilePath.Name = "txbFilePath";
			this.txbFilePath.Size = new System.Drawing.Size(600, 20);
			this.txbFilePath.TabIndex = 12;
			this.txbFilePath.Text = "C:\\";
			//
			// btnOpenFile
			//
			this.btnOpenFile.Enabled = false;
			this.btnOpenFile.Location = new System.Drawing.Point(844, 5);
			this.btnOpenFile.Name = "btnOpenFile";
			this.btnOpenFile.Size = new System.Drawing.Size(75, 23);
			this.btnOpenFile.TabIndex = 11;
			this.btnOpenFile.Text = "Open ...";
			this.btnOpenFile.UseVisualStyleBackColor = true;
			this.btnOpenFile.Click += new EventHandler(this.btnOpenFile_Click);
			//
			// btnDownload
			//
			this.btnDownload.Enabled = false;
			this.btnDownload.Location = new System.Drawing.Point(844, 30);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(75, 23);
			this.btnDownload.TabIndex = 10;
			this.btnDownload.Text = "Download";
			this.btnDownload.UseVisualStyleBackColor = true;
			this.btnDownload.Click += new EventHandler(this.btnDownload_Click);
			//
			// tabPage9
			//
			this.tabPage9.Controls.Add(this.btnPWMLogicOpen);
			this.tabPage9.Controls.Add(this.txbAppLength);
			this.tabPage9.Controls.Add(this.label65);
			this.tabPage9.Controls.Add(this.txbsoftID);
			this.tabPage9.Controls.Add(this.label64);
			this.tabPage9.Controls.Add(this.txbVgdHv);
			this.tabPage9.Controls.Add(this.label61);
			this.tabPage9.Controls.Add(this.txbVgdBus);
			this.tabPage9.Controls.Add(this.label62);
			this.tabPage9.Controls.Add(this.txbVcc3V3P);
			this.tabPage9.Controls.Add(this.label63);
			this.tabPage9.Controls.Add(this.btnCodeMapOpen);
			this.tabPage9.Controls.Add(this.label4);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(927, 58);
			this.tabPage9.TabIndex = 2;
			this.tabPage9.Text = "Other information";
			this.tabPage9.UseVisualStyleBackColor = true;
			//
			// btnPWMLogicOpen
			//
			this.btnPWMLogicOpen.BackColor = System.Drawing.Color.MistyRose;
			this.btnPWMLogicOpen.Location = new System.Drawing.Point(736, 17);
			this.btnPWMLogicOpen.Name = "btnPWMLogicOpen";
			this.btnPWMLogicOpen.Size = new System.Drawing.Size(92, 23);
			this.btnPWMLogicOpen.TabIndex = 33;
			this.btnPWMLogicOpen.Text = "PWM logic note";
			this.btnPWMLogicOpen.UseVisualStyleBackColor = false;
			this.btnPWMLogicOpen.Click += new EventHandler(this.btnPWMLogicOpen_Click);
			//
			// txbAppLength
			//
			this.txbAppLength.Enabled = false;
			this.txbAppLength.Location = new System.Drawing.Point(552, 19);
			this.txbAppLength.Name = "txbAppLength";
			this.txbAppLength.Size = new System.Drawing.Size(110, 20);
			this.txbAppLength.TabIndex = 32;
			this.txbAppLength.Text = "-";
			//
			// label65
			//
			this.label65.AutoSize = true;
			this.label65.Location = new System.Drawing.Point(477, 22);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(77, 13);
			this.label65.TabIndex = 31;
			this.label65.Text = "App_length(B):";
			//
			// txbsoftID
			//
			this.txbsoftID.Enabled = false;
			this.txbsoftID.Location = new System.Drawing.Point(421, 19);
			this.txbsoftID.Name = "txbsoftID";
			this.txbsoftID.Size = new System.Drawing.Size(50, 20);
			this.txbsoftID.TabIndex = 30;
			this.txbsoftID.Text = "-";
			//
			// label64
			//
			this.label64.AutoSize = true;
			this.label64.Location = new System.Drawing.Point(353, 22);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(69, 13);
			this.label64.TabIndex = 29;
			this.label64.Text = "Software_ID:";
			//
			// txbVgdHv
			//
			this.txbVgdHv.Enabled = false;
			this.txbVgdHv.Location = new System.Drawing.Point(297, 19);
			this.txbVgdHv.Name = "txbVgdHv";
			this.txbVgdHv.Size = new System.Drawing.Size(50, 20);
			this.txbVgdHv.TabIndex = 27;
			this.txbVgdHv.Text = "-";
			//
			// label61
			//
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(242, 22);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(56, 13);
			this.label61.TabIndex = 26;
			this.label61.Text = "VgdHv[V]:";
			//
			// txbVgdBus
			//
			this.txbVgdBus.Enabled = false;
			this.txbVgdBus.Location = new System.Drawing.Point(186, 19);
			this.txbVgdBus.Name = "txbVgdBus";
			this.txbVgdBus.Size = new System.Drawing.Size(50, 20);
			this.txbVgdBus.TabIndex = 25;
			this.txbVgdBus.Text = "-";
			//
			// label62
			//
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(127, 22);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(60, 13);
			this.label62.TabIndex = 24;
			this.label62.Text = "VgdBus[V]:";
			//
			// txbVcc3V3P
			//
			this.txbVcc3V3P.Enabled = false;
			this.txbVcc3V3P.Location = new System.Drawing.Point(71, 19);
			this.txbVcc3V3P.Name = "txbVcc3V3P";
			this.txbVcc3V3P.Size = new System.Drawing.Size(50, 20);
			this.txbVcc3V3P.TabIndex = 23;
			this.txbVcc3V3P.Text = "-";
			//
			// label63
			//
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(5, 22);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(68, 13);
			this.label63.TabIndex = 22;
			this.label63.Text = "Vcc3V3P(V):";
			//
			// btnCodeMapOpen
			//
			this.btnCodeMapOpen.BackColor = System.Drawing.Color.MistyRose;
			this.btnCodeMapOpen.Location = new System.Drawing.Point(831, 17);
			this.btnCodeMapOpen.Name = "btnCodeMapOpen";
			this.btnCodeMapOpen.Size = new System.Drawing.Size(90, 23);
			this.btnCodeMapOpen.TabIndex = 8;
			this.btnCodeMapOpen.Text = "Code map note";
			this.btnCodeMapOpen.UseVisualStyleBackColor = false;
			this.btnCodeMapOpen.Click += new EventHandler(this.btnCodeMapOpen_Click);
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(667, 22);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Click to open:";
			//
			// groupBox4
			//
			this.groupBox4.Controls.Add(tbxMessageLog);
			this.groupBox4.Location = new System.Drawing.Point(6, 172);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(935, 300);
			this.groupBox4.TabIndex = 19;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "WIFI receive/send-message record window";
			//
			// tbxMessageLog
			//
			this.tbxMessageLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.tbxMessageLog.Location = new System.Drawing.Point(5, 13);
			this.tbxMessageLog.Multiline = true;
			this.tbxMessageLog.Name = "tbxMessageLog";
			this.tbxMessageLog.Size = new System.Drawing.Size(925, 284);
			this.tbxMessageLog.TabIndex = 0;
			//
			// groupBox12
			//
			this.groupBox12.Controls.Add(label67);
			this.groupBox12.Controls.Add(label51);
			this.groupBox12.Controls.Add(label1);
			this.groupBox12.Controls.Add(tbxDiagnosticLogDataIndex);
			this.groupBox12.Controls.Add(btnDiagnosticCmd);
			this.groupBox12.Controls.Add(tbxDiagnosticDataIndex);
			this.groupBox12.Location = new System.Drawing.Point(1373, 541);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(120, 200);
			this.groupBox12.TabIndex = 58;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Diagnostic para set";
			//
			// label67
			//
			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(9, 140);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(101, 13);
			this.label67.TabIndex = 76;
			this.label67.Text = "Click to export data:";
			//
			// label51
			//
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(2, 85);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(121, 13);
			this.label51.TabIndex = 75;
			this.label51.Text = "Last 0~N seconds data:";
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 13);
			this.label1.TabIndex = 74;
			this.label1.Text = "Last 0~M faults:";
			//
			// tbxDiagnosticLogDataIndex
			//
			this.tbxDiagnosticLogDataIndex.Enabled = false;
			this.tbxDiagnosticLogDataIndex.Location = new System.Drawing.Point(11, 101);
			this.tbxDiagnosticLogDataIndex.Name = "tbxDiagnosticLogDataIndex";
			this.tbxDiagnosticLogDataIndex.Size = new System.Drawing.Size(100, 20);
			this.tbxDiagnosticLogDataIndex.TabIndex = 60;
			this.tbxDiagnosticLogDataIndex.Text = "1499";
			//
			// btnDiagnosticCmd
			//
			this.btnDiagnosticCmd.Enabled = false;
			this.btnDiagnosticCmd.Location = new System.Drawing.Point(11, 156);
			this.btnDiagnosticCmd.Name = "btnDiagnosticCmd";
			this.btnDiagnosticCmd.Size = new System.Drawing.Size(100, 25);
			this.btnDiagnosticCmd.TabIndex = 58;
			this.btnDiagnosticCmd.Text = "Diagnostic Cmd";
			this.btnDiagnosticCmd.UseVisualStyleBackColor = true;
			this.btnDiagnosticCmd.Click += new EventHandler(this.btnDiagnosticCmd_Click);
			//
			// tbxDiagnosticDataIndex
			//
			this.tbxDiagnosticDataIndex.Enabled = false;
			this.tbxDiagnosticDataIndex.Location = new System.Drawing.Point(11, 40);
			this.tbxDiagnosticDataIndex.Name = "tbxDiagnosticDataIndex";
			this.tbxDiagnosticDataIndex.Size = new System.Drawing.Size(100, 20);
			this.tbxDiagnosticDataIndex.TabIndex = 57;
			this.tbxDiagnosticDataIndex.Text = "9";
			//
			// groupBox5
			//
			this.groupBox5.Controls.Add(lblDiagnosticFaultData);
			this.groupBox5.Location = new System.Drawing.Point(945, 541);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(427, 200);
			this.groupBox5.TabIndex = 57;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Diagnostic message";
			//
			// lblDiagnosticFaultData
			//
			this.lblDiagnosticFaultData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDiagnosticFaultData.ForeColor = System.Drawing.Color.Red;
			this.lblDiagnosticFaultData.Location = new System.Drawing.Point(6, 14);
			this.lblDiagnosticFaultData.Name = "lblDiagnosticFaultData";
			this.lblDiagnosticFaultData.Size = new System.Drawing.Size(417, 183);
			this.lblDiagnosticFaultData.TabIndex = 58;
			this.lblDiagnosticFaultData.Text = "----";
			//
			// tbxHistoryFault
			//
			this.tbxHistoryFault.Enabled = false;
			this.tbxHistoryFault.Location = new System.Drawing.Point(1389, 403);
			this.tbxHistoryFault.Name = "tbxHistoryFault";
			this.tbxHistoryFault.Size = new System.Drawing.Size(100, 20);
			this.tbxHistoryFault.TabIndex = 53;
			this.tbxHistoryFault.Text = "-";
			//
			// tbxRealtimeFault
			//
			this.tbxRealtimeFault.Enabled = false;
			this.tbxRealtimeFault.Location = new System.Drawing.Point(1388, 364);
			this.tbxRealtimeFault.Name = "tbxRealtimeFault";
			this.tbxRealtimeFault.Size = new System.Drawing.Size(100, 20);
			this.tbxRealtimeFault.TabIndex = 51;
			this.tbxRealtimeFault.Text = "-";
			//
			// btnHistoryFaultClear
			//
			this.btnHistoryFaultClear.Location = new System.Drawing.Point(1388, 441);
			this.btnHistoryFaultClear.Name = "btnHistoryFaultClear";
			this.btnHistoryFaultClear.Size = new System.Drawing.Size(100, 25);
			this.btnHistoryFaultClear.TabIndex = 49;
			this.btnHistoryFaultClear.Text = "History Fault Clear";
			this.btnHistoryFaultClear.UseVisualStyleBackColor = true;
			this.btnHistoryFaultClear.Click += new EventHandler(this.btnHistoryFaultClear_Click);
			//
			// groupBox11
			//
			this.groupBox11.Controls.Add(btnFaultUnlock);
			this.groupBox11.Controls.Add(btnFaultLock);
			this.groupBox11.Controls.Add(label55);
			this.groupBox11.Controls.Add(label69);
			this.groupBox11.Controls.Add(label68);
			this.groupBox11.Controls.Add(label54);
			this.groupBox11.Controls.Add(label53);
			this.groupBox11.Location = new System.Drawing.Point(1373, 332);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(120, 210);
			this.groupBox11.TabIndex = 48;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Fault Clear Window";
			//
			// btnFaultUnlock
			//
			this.btnFaultUnlock.BackColor = System.Drawing.Color.Gold;
			this.btnFaultUnlock.Location = new System.Drawing.Point(15, 178);
			this.btnFaultUnlock.Name = "btnFaultUnlock";
			this.btnFaultUnlock.Size = new System.Drawing.Size(100, 25);
			this.btnFaultUnlock.TabIndex = 54;
			this.btnFaultUnlock.Text = "Fault Unlock";
			this.btnFaultUnlock.UseVisualStyleBackColor = false;
			this.btnFaultUnlock.Click += new EventHandler(this.btnFaultUnlock_Click);
			//
			// btnFaultLock
			//
			this.btnFaultLock.Enabled = false;
			this.btnFaultLock.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnFaultLock.Location = new System.Drawing.Point(15, 140);
			this.btnFaultLock.Name = "btnFaultLock";
			this.btnFaultLock.Size = new System.Drawing.Size(20, 20);
			this.btnFaultLock.TabIndex = 58;
			this.btnFaultLock.UseVisualStyleBackColor = true;
			//
			// label55
			//
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(44, 145);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(54, 13);
			this.label55.TabIndex = 59;
			this.label55.Text = "FaultLock";
			//
			// label69
			//
			this.label69.AutoSize = true;
			this.label69.Location = new System.Drawing.Point(13, 164);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(80, 13);
			this.label69.TabIndex = 63;
			this.label69.Text = "Click to unlock:";
			//
			// label68
			//
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(13, 95);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(97, 13);
			this.label68.TabIndex = 62;
			this.label68.Text = "Click to clear Fault:";
			//
			// label54
			//
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(13, 17);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(77, 13);
			this.label54.TabIndex = 61;
			this.label54.Text = "Realtime Fault:";
			//
			// label53
			//
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(13, 56);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(68, 13);
			this.label53.TabIndex = 60;
			this.label53.Text = "History Fault:";
			//
			// groupBox9
			//
			this.groupBox9.Controls.Add(this.lblFaultHistoryNews);
			this.groupBox9.Location = new System.Drawing.Point(1262, 332);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(110, 210);
			this.groupBox9.TabIndex = 30;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "History Fault";
			//
			// lblFaultHistoryNews
			//
			this.lblFaultHistoryNews.AutoSize = true;
			this.lblFaultHistoryNews.ForeColor = System.Drawing.Color.Red;
			this.lblFaultHistoryNews.Location = new System.Drawing.Point(13, 18);
			this.lblFaultHistoryNews.Name = "lblFaultHistoryNews";
			this.lblFaultHistoryNews.Size = new System.Drawing.Size(19, 13);
			this.lblFaultHistoryNews.TabIndex = 0;
			this.lblFaultHistoryNews.Text = "----";
			//
			// groupBox8
			//
			this.groupBox8.Controls.Add(label49);
			this.groupBox8.Controls.Add(btnUvpVhv);
			this.groupBox8.Controls.Add(label50);
			this.groupBox8.Controls.Add(btnOvpVhv);
			this.groupBox8.Controls.Add(label43);
			this.groupBox8.Controls.Add(btnPCBOTP);
			this.groupBox8.Controls.Add(label44);
			this.groupBox8.Controls.Add(btnMosOTP);
			this.groupBox8.Controls.Add(label45);
			this.groupBox8.Controls.Add(btnAmbOTP);
			this.groupBox8.Controls.Add(label46);
			this.groupBox8.Controls.Add(btnLoadOver);
			this.groupBox8.Controls.Add(label47);
			this.groupBox8.Controls.Add(btnOcp_RVhv);
			this.groupBox8.Controls.Add(label48);
			this.groupBox8.Controls.Add(btnOcpVhv);
			this.groupBox8.Controls.Add(label41);
			this.groupBox8.Controls.Add(btnComError);
			this.groupBox8.Controls.Add(label42);
			this.groupBox8.Controls.Add(btnFanError);
			this.groupBox8.Controls.Add(label39);
			this.groupBox8.Controls.Add(btnVgateError);
			this.groupBox8.Controls.Add(label40);
			this.groupBox8.Controls.Add(btnSRError);
			this.groupBox8.Controls.Add(label38);
			this.groupBox8.Controls.Add(btnOcp_RVbus);
			this.groupBox8.Controls.Add(label37);
			this.groupBox8.Controls.Add(btnOcpVbus);
			this.groupBox8.Controls.Add(label35);
			this.groupBox8.Controls.Add(btnUvpVbus);
			this.groupBox8.Controls.Add(btnOvpVbus);
			this.groupBox8.Controls.Add(label36);
			this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.groupBox8.Location = new System.Drawing.Point(945, 332);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(200, 210);
			this.groupBox8.TabIndex = 29;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Realtime Fault LEDs";
			//
			// label49
			//
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(141, 43);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(46, 13);
			this.label49.TabIndex = 57;
			this.label49.Text = "UvpVhv";
			//
			// btnUvpVhv
			//
			this.btnUvpVhv.Enabled = false;
			this.btnUvpVhv.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnUvpVhv.Location = new System.Drawing.Point(112, 38);
			this.btnUvpVhv.Name = "btnUvpVhv";
			this.btnUvpVhv.Size = new System.Drawing.Size(20, 20);
			this.btnUvpVhv.TabIndex = 56;
			this.btnUvpVhv.UseVisualStyleBackColor = true;
			//
			// label50
			//
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(141, 19);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(46, 13);
			this.label50.TabIndex = 55;
			this.label50.Text = "OvpVhv";
			//
			// btnOvpVhv
			//
			this.btnOvpVhv.Enabled = false;
			this.btnOvpVhv.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOvpVhv.Location = new System.Drawing.Point(112, 14);
			this.btnOvpVhv.Name = "btnOvpVhv";
			this.btnOvpVhv.Size = new System.Drawing.Size(20, 20);
			this.btnOvpVhv.TabIndex = 54;
			this.btnOvpVhv.UseVisualStyleBackColor = true;
			//
			// label43
			//
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(141, 191);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(50, 13);
			this.label43.TabIndex = 53;
			this.label43.Text = "PCBOTP";
			//
			// btnPCBOTP
			//
			this.btnPCBOTP.Enabled = false;
			this.btnPCBOTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnPCBOTP.Location = new System.Drawing.Point(112, 186);
			this.btnPCBOTP.Name = "btnPCBOTP";
			this.btnPCBOTP.Size = new System.Drawing.Size(20, 20);
			this.btnPCBOTP.TabIndex = 52;
			this.btnPCBOTP.UseVisualStyleBackColor = true;
			//
			// label44
			//
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(141, 167);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(49, 13);
			this.label44.TabIndex = 51;
			this.label44.Text = "MosOTP";
			//
			// btnMosOTP
			//
			this.btnMosOTP.Enabled = false;
			this.btnMosOTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnMosOTP.Location = new System.Drawing.Point(112, 162);
			this.btnMosOTP.Name = "btnMosOTP";
			this.btnMosOTP.Size = new System.Drawing.Size(20, 20);
			this.btnMosOTP.TabIndex = 50;
			this.btnMosOTP.UseVisualStyleBackColor = true;
			//
			// label45
			//
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(141, 142);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(50, 13);
			this.label45.TabIndex = 49;
			this.label45.Text = "AmbOTP";
			//
			// btnAmbOTP
			//
			this.btnAmbOTP.Enabled = false;
			this.btnAmbOTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnAmbOTP.Location = new System.Drawing.Point(112, 137);
			this.btnAmbOTP.Name = "btnAmbOTP";
			this.btnAmbOTP.Size = new System.Drawing.Size(20, 20);
			this.btnAmbOTP.TabIndex = 48;
			this.btnAmbOTP.UseVisualStyleBackColor = true;
			//
			// label46
			//
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(141, 118);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(54, 13);
			this.label46.TabIndex = 47;
			this.label46.Text = "LoadOver";
			//
			// btnLoadOver
			//
			this.btnLoadOver.Enabled = false;
			this.btnLoadOver.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnLoadOver.Location = new System.Drawing.Point(112, 113);
			this.btnLoadOver.Name = "btnLoadOver";
			this.btnLoadOver.Size = new System.Drawing.Size(20, 20);
			this.btnLoadOver.TabIndex = 46;
			this.btnLoadOver.UseVisualStyleBackColor = true;
			//
			// label47
			//
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(141, 94);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(60, 13);
			this.label47.TabIndex = 45;
			this.label47.Text = "Ocp_RVhv";
			//
			// btnOcp_RVhv
			//
			this.btnOcp_RVhv.Enabled = false;
			this.btnOcp_RVhv.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOcp_RVhv.Location = new System.Drawing.Point(112, 89);
			this.btnOcp_RVhv.Name = "btnOcp_RVhv";
			this.btnOcp_RVhv.Size = new System.Drawing.Size(20, 20);
			this.btnOcp_RVhv.TabIndex = 44;
			this.btnOcp_RVhv.UseVisualStyleBackColor = true;
			//
			// label48
			//
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(141, 69);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(46, 13);
			this.label48.TabIndex = 43;
			this.label48.Text = "OcpVhv";
			//
			// btnOcpVhv
			//
			this.btnOcpVhv.Enabled = false;
			this.btnOcpVhv.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOcpVhv.Location = new System.Drawing.Point(112, 64);
			this.btnOcpVhv.Name = "btnOcpVhv";
			this.btnOcpVhv.Size = new System.Drawing.Size(20, 20);
			this.btnOcpVhv.TabIndex = 42;
			this.btnOcpVhv.UseVisualStyleBackColor = true;
			//
			// label41
			//
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(40, 191);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(50, 13);
			this.label41.TabIndex = 41;
			this.label41.Text = "ComError";
			//
			// btnComError
			//
			this.btnComError.Enabled = false;
			this.btnComError.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnComError.Location = new System.Drawing.Point(11, 186);
			this.btnComError.Name = "btnComError";
			this.btnComError.Size = new System.Drawing.Size(20, 20);
			this.btnComError.TabIndex = 40;
			this.btnComError.UseVisualStyleBackColor = true;
			//
			// label42
			//
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(40, 167);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(47, 13);
			this.label42.TabIndex = 39;
			this.label42.Text = "FanError";
			//
			// btnFanError
			//
			this.btnFanError.Enabled = false;
			this.btnFanError.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnFanError.Location = new System.Drawing.Point(11, 162);
			this.btnFanError.Name = "btnFanError";
			this.btnFanError.Size = new System.Drawing.Size(20, 20);
			this.btnFanError.TabIndex = 38;
			this.btnFanError.UseVisualStyleBackColor = true;
			//
			// label39
			//
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(40, 142);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(57, 13);
			this.label39.TabIndex = 37;
			this.label39.Text = "VgateError";
			//
			// btnVgateError
			//
			this.btnVgateError.Enabled = false;
			this.btnVgateError.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnVgateError.Location = new System.Drawing.Point(11, 137);
			this.btnVgateError.Name = "btnVgateError";
			this.btnVgateError.Size = new System.Drawing.Size(20, 20);
			this.btnVgateError.TabIndex = 36;
			this.btnVgateError.UseVisualStyleBackColor = true;
			//
			// label40
			//
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(40, 118);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(44, 13);
			this.label40.TabIndex = 35;
			this.label40.Text = "SRError";
			//
			// btnSRError
			//
			this.btnSRError.Enabled = false;
			this.btnSRError.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnSRError.Location = new System.Drawing.Point(11, 113);
			this.btnSRError.Name = "btnSRError";
			this.btnSRError.Size = new System.Drawing.Size(20, 20);
			this.btnSRError.TabIndex = 34;
			this.btnSRError.UseVisualStyleBackColor = true;
			//
			// label38
			//
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(40, 94);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(65, 13);
			this.label38.TabIndex = 33;
			this.label38.Text = "Ocp_RVbus";
			//
			// btnOcp_RVbus
			//
			this.btnOcp_RVbus.Enabled = false;
			this.btnOcp_RVbus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOcp_RVbus.Location = new System.Drawing.Point(11, 89);
			this.btnOcp_RVbus.Name = "btnOcp_RVbus";
			this.btnOcp_RVbus.Size = new System.Drawing.Size(20, 20);
			this.btnOcp_RVbus.TabIndex = 32;
			this.btnOcp_RVbus.UseVisualStyleBackColor = true;
			//
			// label37
			//
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(40, 69);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(51, 13);
			this.label37.TabIndex = 31;
			this.label37.Text = "OcpVbus";
			//
			// btnOcpVbus
			//
			this.btnOcpVbus.Enabled = false;
			this.btnOcpVbus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOcpVbus.Location = new System.Drawing.Point(11, 64);
			this.btnOcpVbus.Name = "btnOcpVbus";
			this.btnOcpVbus.Size = new System.Drawing.Size(20, 20);
			this.btnOcpVbus.TabIndex = 30;
			this.btnOcpVbus.UseVisualStyleBackColor = true;
			//
			// label35
			//
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(41, 43);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(51, 13);
			this.label35.TabIndex = 29;
			this.label35.Text = "UvpVbus";
			//
			// btnUvpVbus
			//
			this.btnUvpVbus.BackColor = System.Drawing.Color.Transparent;
			this.btnUvpVbus.Enabled = false;
			this.btnUvpVbus.Location = new System.Drawing.Point(11, 38);
			this.btnUvpVbus.Name = "btnUvpVbus";
			this.btnUvpVbus.Size = new System.Drawing.Size(20, 20);
			this.btnUvpVbus.TabIndex = 28;
			this.btnUvpVbus.UseVisualStyleBackColor = false;
			//
			// btnOvpVbus
			//
			this.btnOvpVbus.BackColor = System.Drawing.Color.Transparent;
			this.btnOvpVbus.Enabled = false;
			this.btnOvpVbus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnOvpVbus.ForeColor = System.Drawing.SystemColors.WindowText;
			this.btnOvpVbus.Location = new System.Drawing.Point(11, 14);
			this.btnOvpVbus.Name = "btnOvpVbus";
			this.btnOvpVbus.Size = new System.Drawing.Size(20, 20);
			this.btnOvpVbus.TabIndex = 27;
			this.btnOvpVbus.UseVisualStyleBackColor = false;
			//
			// label36
			//
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(41, 19);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(51, 13);
			this.label36.TabIndex = 0;
			this.label36.Text = "OvpVbus";
			//
			// groupBox7
			//
			this.groupBox7.Controls.Add(label66);
			this.groupBox7.Controls.Add(btnUpdate);
			this.groupBox7.Controls.Add(btnDefault);
			this.groupBox7.Controls.Add(btnRead);
			this.groupBox7.Controls.Add(label33);
			this.groupBox7.Controls.Add(tbxPoutSet);
			this.groupBox7.Controls.Add(label34);
			this.groupBox7.Controls.Add(label32);
			this.groupBox7.Controls.Add(btnSR);
			this.groupBox7.Controls.Add(label31);
			this.groupBox7.Controls.Add(label30);
			this.groupBox7.Controls.Add(label29);
			this.groupBox7.Controls.Add(tbxIoutSet);
			this.groupBox7.Controls.Add(label27);
			this.groupBox7.Controls.Add(tbxUoutSet);
			this.groupBox7.Controls.Add(label28);
			this.groupBox7.Controls.Add(btnDirection);
			this.groupBox7.Controls.Add(tbxReservedSet);
			this.groupBox7.Controls.Add(label25);
			this.groupBox7.Controls.Add(label26);
			this.groupBox7.Controls.Add(label70);
			this.groupBox7.Location = new System.Drawing.Point(945, 2);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(548, 122);
			this.groupBox7.TabIndex = 28;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Parameter";
			//
			// label66
			//
			this.label66.AutoSize = true;
			this.label66.Location = new System.Drawing.Point(247, 8);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(152, 13);
			this.label66.TabIndex = 41;
			this.label66.Text = "Power for SR on : > 4kW(±5%)";
			//
			// btnUpdate
			//
			this.btnUpdate.BackColor = System.Drawing.Color.Gold;
			this.btnUpdate.Enabled = false;
			this.btnUpdate.Location = new System.Drawing.Point(442, 91);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(100, 25);
			this.btnUpdate.TabIndex = 40;
			this.btnUpdate.Text = "Update";
			this.btnUpdate.UseVisualStyleBackColor = false;
			this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
			//
			// btnDefault
			//
			this.btnDefault.Enabled = false;
			this.btnDefault.Location = new System.Drawing.Point(442, 57);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(100, 25);
			this.btnDefault.TabIndex = 39;
			this.btnDefault.Text = "Default";
			this.btnDefault.UseVisualStyleBackColor = true;
			this.btnDefault.Click += new EventHandler(this.bt_Default_Click);
			//
			// btnRead
			//
			this.btnRead.Enabled = false;
			this.btnRead.Location = new System.Drawing.Point(442, 21);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(100, 25);
			this.btnRead.TabIndex = 38;
			this.btnRead.Text = "Read";
			this.btnRead.UseVisualStyleBackColor = true;
			this.btnRead.Click += new EventHandler(this.btnRead_Click);
			//
			// label33
			//
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(278, 47);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(50, 13);
			this.label33.TabIndex = 37;
			this.label33.Text = "Required";
			//
			// tbxPoutSet
			//
			this.tbxPoutSet.Enabled = false;
			this.tbxPoutSet.Location = new System.Drawing.Point(257, 62);
			this.tbxPoutSet.Name = "tbxPoutSet";
			this.tbxPoutSet.Size = new System.Drawing.Size(100, 20);
			this.tbxPoutSet.TabIndex = 36;
			this.tbxPoutSet.Text = "7000";
			//
			// label34
			//
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(195, 66);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(49, 13);
			this.label34.TabIndex = 35;
			this.label34.Text = "Pout[W]:";
			//
			// label32
			//
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(99, 46);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(50, 13);
			this.label32.TabIndex = 34;
			this.label32.Text = "Required";
			//
			// btnSR
			//
			this.btnSR.Enabled = false;
			this.btnSR.Location = new System.Drawing.Point(257, 21);
			this.btnSR.Name = "btnSR";
			this.btnSR.Size = new System.Drawing.Size(100, 25);
			this.btnSR.TabIndex = 33;
			this.btnSR.Text = "Disabled(off)";
			this.btnSR.UseVisualStyleBackColor = true;
			this.btnSR.Click += new EventHandler(this.btnSR_Click);
			//
			// label31
			//
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(206, 27);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(25, 13);
			this.label31.TabIndex = 32;
			this.label31.Text = "SR:";
			//
			// label30
			//
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(148, 8);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(22, 13);
			this.label30.TabIndex = 31;
			this.label30.Text = "HV";
			//
			// label29
			//
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(80, 8);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(29, 13);
			this.label29.TabIndex = 30;
			this.label29.Text = "BUS";
			//
			// tbxIoutSet
			//
			this.tbxIoutSet.Enabled = false;
			this.tbxIoutSet.Location = new System.Drawing.Point(78, 95);
			this.tbxIoutSet.Name = "tbxIoutSet";
			this.tbxIoutSet.Size = new System.Drawing.Size(100, 20);
			this.tbxIoutSet.TabIndex = 29;
			this.tbxIoutSet.Text = "10";
			//
			// label27
			//
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(14, 100);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(41, 13);
			this.label27.TabIndex = 28;
			this.label27.Text = "Iout[A]:";
			//
			// tbxUoutSet
			//
			this.tbxUoutSet.Enabled = false;
			this.tbxUoutSet.Location = new System.Drawing.Point(78, 62);
			this.tbxUoutSet.Name = "tbxUoutSet";
			this.tbxUoutSet.Size = new System.Drawing.Size(100, 20);
			this.tbxUoutSet.TabIndex = 27;
			this.tbxUoutSet.Text = "700";
			//
			// label28
			//
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(12, 66);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(46, 13);
			this.label28.TabIndex = 26;
			this.label28.Text = "Uout[V]:";
			//
			// btnDirection
			//
			this.btnDirection.Enabled = false;
			this.btnDirection.Location = new System.Drawing.Point(77, 21);
			this.btnDirection.Name = "btnDirection";
			this.btnDirection.Size = new System.Drawing.Size(100, 25);
			this.btnDirection.TabIndex = 4;
			this.btnDirection.Text = "-->";
			this.btnDirection.UseVisualStyleBackColor = true;
			this.btnDirection.Click += new EventHandler(this.bt_Direction_Click);
			//
			// tbxReservedSet
			//
			this.tbxReservedSet.Enabled = false;
			this.tbxReservedSet.Location = new System.Drawing.Point(258, 95);
			this.tbxReservedSet.Name = "tbxReservedSet";
			this.tbxReservedSet.Size = new System.Drawing.Size(100, 20);
			this.tbxReservedSet.TabIndex = 3;
			this.tbxReservedSet.Text = "0";
			//
			// label25
			//
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(195, 98);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(56, 13);
			this.label25.TabIndex = 2;
			this.label25.Text = "Reserved:";
			//
			// label26
			//
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(10, 27);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(52, 13);
			this.label26.TabIndex = 0;
			this.label26.Text = "Direction:";
			//
			// label70
			//
			this.label70.AutoSize = true;
			this.label70.Location = new System.Drawing.Point(364, 98);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(81, 13);
			this.label70.TabIndex = 42;
			this.label70.Text = "Click to update:";
			//
			// groupBox6
			//
			this.groupBox6.Controls.Add(tbxHistoryWorkTime);
			this.groupBox6.Controls.Add(label52);
			this.groupBox6.Controls.Add(tbxEfficiency);
			this.groupBox6.Controls.Add(label22);
			this.groupBox6.Controls.Add(tbxPout);
			this.groupBox6.Controls.Add(label23);
			this.groupBox6.Controls.Add(tbxPin);
			this.groupBox6.Controls.Add(label24);
			this.groupBox6.Controls.Add(tbxFanSp);
			this.groupBox6.Controls.Add(label19);
			this.groupBox6.Controls.Add(tbxIhv_R);
			this.groupBox6.Controls.Add(label20);
			this.groupBox6.Controls.Add(tbxIbus_R);
			this.groupBox6.Controls.Add(label21);
			this.groupBox6.Controls.Add(tbxTpcb);
			this.groupBox6.Controls.Add(label16);
			this.groupBox6.Controls.Add(tbxIhv);
			this.groupBox6.Controls.Add(label17);
			this.groupBox6.Controls.Add(tbxIbus);
			this.groupBox6.Controls.Add(label18);
			this.groupBox6.Controls.Add(tbxThvMos);
			this.groupBox6.Controls.Add(label13);
			this.groupBox6.Controls.Add(tbxUhv);
			this.groupBox6.Controls.Add(label14);
			this.groupBox6.Controls.Add(tbxUbus);
			this.groupBox6.Controls.Add(label15);
			this.groupBox6.Controls.Add(tbxTbusMos);
			this.groupBox6.Controls.Add(label10);
			this.groupBox6.Controls.Add(tbxTa);
			this.groupBox6.Controls.Add(label11);
			this.groupBox6.Controls.Add(tbxF_llc);
			this.groupBox6.Controls.Add(label12);
			this.groupBox6.Controls.Add(tbxDirection);
			this.groupBox6.Controls.Add(label9);
			this.groupBox6.Controls.Add(tbxSR);
			this.groupBox6.Controls.Add(label7);
			this.groupBox6.Controls.Add(tbxStatus);
			this.groupBox6.Controls.Add(label8);
			this.groupBox6.Controls.Add(tbxWorkTime);
			this.groupBox6.Controls.Add(label5);
			this.groupBox6.Controls.Add(tbxWorkMode);
			this.groupBox6.Controls.Add(label6);
			this.groupBox6.Location = new System.Drawing.Point(945, 123);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(548, 210);
			this.groupBox6.TabIndex = 27;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Realtime Information";
			//
			// tbxHistoryWorkTime
			//
			this.tbxHistoryWorkTime.Enabled = false;
			this.tbxHistoryWorkTime.Location = new System.Drawing.Point(444, 15);
			this.tbxHistoryWorkTime.Name = "tbxHistoryWorkTime";
			this.tbxHistoryWorkTime.Size = new System.Drawing.Size(100, 20);
			this.tbxHistoryWorkTime.TabIndex = 41;
			this.tbxHistoryWorkTime.Text = "-";
			//
			// label52
			//
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(357, 18);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(90, 13);
			this.label52.TabIndex = 40;
			this.label52.Text = "History work time:";
			//
			// tbxEfficiency
			//
			this.tbxEfficiency.Enabled = false;
			this.tbxEfficiency.Location = new System.Drawing.Point(443, 184);
			this.tbxEfficiency.Name = "tbxEfficiency";
			this.tbxEfficiency.Size = new System.Drawing.Size(100, 20);
			this.tbxEfficiency.TabIndex = 39;
			this.tbxEfficiency.Text = "0";
			//
			// label22
			//
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(380, 187);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(30, 13);
			this.label22.TabIndex = 38;
			this.label22.Text = "n[%]:";
			//
			// tbxPout
			//
			this.tbxPout.Enabled = false;
			this.tbxPout.Location = new System.Drawing.Point(FRAME_DATA_LEN, 184);
			this.tbxPout.Name = "tbxPout";
			this.tbxPout.Size = new System.Drawing.Size(100, 20);
			this.tbxPout.TabIndex = 37;
			this.tbxPout.Text = "0";
			//
			// label23
			//
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(192, 187);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(55, 13);
			this.label23.TabIndex = 36;
			this.label23.Text = "Pout[kW]:";
			//
			// tbxPin
			//
			this.tbxPin.Enabled = false;
			this.tbxPin.Location = new System.Drawing.Point(78, 183);
			this.tbxPin.Name = "tbxPin";
			this.tbxPin.Size = new System.Drawing.Size(100, 20);
			this.tbxPin.TabIndex = 35;
			this.tbxPin.Text = "0";
			//
			// label24
			//
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(9, 186);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(48, 13);
			this.label24.TabIndex = 34;
			this.label24.Text = "Pin[kW]:";
			//
			// tbxFanSp
			//
			this.tbxFanSp.Enabled = false;
			this.tbxFanSp.Location = new System.Drawing.Point(444, 156);
			this.tbxFanSp.Name = "tbxFanSp";
			this.tbxFanSp.Size = new System.Drawing.Size(100, 20);
			this.tbxFanSp.TabIndex = 33;
			this.tbxFanSp.Text = "0";
			//
			// label19
			//
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(381, 159);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(56, 13);
			this.label19.TabIndex = 32;
			this.label19.Text = "fan_sp[%]:";
			//
			// tbxIhv_R
			//
			this.tbxIhv_R.Enabled = false;
			this.tbxIhv_R.Location = new System.Drawing.Point(FRAME_DATA_LEN, 156);
			this.tbxIhv_R.Name = "tbxIhv_R";
			this.tbxIhv_R.Size = new System.Drawing.Size(100, 20);
			this.tbxIhv_R.TabIndex = 31;
			this.tbxIhv_R.Text = "10";
			//
			// label20
			//
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(193, 159);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(52, 13);
			this.label20.TabIndex = 30;
			this.label20.Text = "Ihv_R[A]:";
			//
			// tbxIbus_R
			//
			this.tbxIbus_R.Enabled = false;
			this.tbxIbus_R.Location = new System.Drawing.Point(78, 155);
			this.tbxIbus_R.Name = "tbxIbus_R";
			this.tbxIbus_R.Size = new System.Drawing.Size(100, 20);
			this.tbxIbus_R.TabIndex = 29;
			this.tbxIbus_R.Text = "10";
			//
			// label21
			//
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(10, 158);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(57, 13);
			this.label21.TabIndex = 28;
			this.label21.Text = "Ibus_R[A]:";
			//
			// tbxTpcb
			//
			this.tbxTpcb.Enabled = false;
			this.tbxTpcb.Location = new System.Drawing.Point(444, 128);
			this.tbxTpcb.Name = "tbxTpcb";
			this.tbxTpcb.Size = new System.Drawing.Size(100, 20);
			this.tbxTpcb.TabIndex = 27;
			this.tbxTpcb.Text = "100";
			//
			// label16
			//
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(381, 131);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(52, 13);
			this.label16.TabIndex = 26;
			this.label16.Text = "Tpcb[℃]:";
			//
			// tbxIhv
			//
			this.tbxIhv.Enabled = false;
			this.tbxIhv.Location = new System.Drawing.Point(FRAME_DATA_LEN, 128);
			this.tbxIhv.Name = "tbxIhv";
			this.tbxIhv.Size = new System.Drawing.Size(100, 20);
			this.tbxIhv.TabIndex = 25;
			this.tbxIhv.Text = "10";
			//
			// label17
			//
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(193, 131);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(38, 13);
			this.label17.TabIndex = 24;
			this.label17.Text = "Ihv[A]:";
			//
			// tbxIbus
			//
			this.tbxIbus.Enabled = false;
			this.tbxIbus.Location = new System.Drawing.Point(78, 127);
			this.tbxIbus.Name = "tbxIbus";
			this.tbxIbus.Size = new System.Drawing.Size(100, 20);
			this.tbxIbus.TabIndex = 23;
			this.tbxIbus.Text = "10";
			//
			// label18
			//
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(10, 130);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(43, 13);
			this.label18.TabIndex = 22;
			this.label18.Text = "Ibus[A]:";
			//
			// tbxThvMos
			//
			this.tbxThvMos.Enabled = false;
			this.tbxThvMos.Location = new System.Drawing.Point(444, 100);
			this.tbxThvMos.Name = "tbxThvMos";
			this.tbxThvMos.Size = new System.Drawing.Size(100, 20);
			this.tbxThvMos.TabIndex = 21;
			this.tbxThvMos.Text = "100";
			//
			// label13
			//
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(381, 103);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(51, 13);
			this.label13.TabIndex = 20;
			this.label13.Text = "Th-m[℃]:";
			//
			// tbxUhv
			//
			this.tbxUhv.Enabled = false;
			this.tbxUhv.Location = new System.Drawing.Point(FRAME_DATA_LEN, 100);
			this.tbxUhv.Name = "tbxUhv";
			this.tbxUhv.Size = new System.Drawing.Size(100, 20);
			this.tbxUhv.TabIndex = 19;
			this.tbxUhv.Text = "700";
			//
			// label14
			//
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(193, 103);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(43, 13);
			this.label14.TabIndex = 18;
			this.label14.Text = "Uhv[V]:";
			//
			// tbxUbus
			//
			this.tbxUbus.Enabled = false;
			this.tbxUbus.Location = new System.Drawing.Point(78, 99);
			this.tbxUbus.Name = "tbxUbus";
			this.tbxUbus.Size = new System.Drawing.Size(100, 20);
			this.tbxUbus.TabIndex = 17;
			this.tbxUbus.Text = "800";
			//
			// label15
			//
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(10, 102);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(48, 13);
			this.label15.TabIndex = 16;
			this.label15.Text = "Ubus[V]:";
			//
			// tbxTbusMos
			//
			this.tbxTbusMos.Enabled = false;
			this.tbxTbusMos.Location = new System.Drawing.Point(444, 72);
			this.tbxTbusMos.Name = "tbxTbusMos";
			this.tbxTbusMos.Size = new System.Drawing.Size(100, 20);
			this.tbxTbusMos.TabIndex = 15;
			this.tbxTbusMos.Text = "100";
			//
			// label10
			//
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(381, 75);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(51, 13);
			this.label10.TabIndex = 14;
			this.label10.Text = "Tb-m[℃]:";
			//
			// tbxTa
			//
			this.tbxTa.Enabled = false;
			this.tbxTa.Location = new System.Drawing.Point(FRAME_DATA_LEN, 72);
			this.tbxTa.Name = "tbxTa";
			this.tbxTa.Size = new System.Drawing.Size(100, 20);
			this.tbxTa.TabIndex = 13;
			this.tbxTa.Text = "25";
			//
			// label11
			//
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(193, 75);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(40, 13);
			this.label11.TabIndex = 12;
			this.label11.Text = "Ta[℃]:";
			//
			// tbxF_llc
			//
			this.tbxF_llc.Enabled = false;
			this.tbxF_llc.Location = new System.Drawing.Point(78, 71);
			this.tbxF_llc.Name = "tbxF_llc";
			this.tbxF_llc.Size = new System.Drawing.Size(100, 20);
			this.tbxF_llc.TabIndex = 11;
			this.tbxF_llc.Text = "90";
			//
			// label12
			//
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(10, 74);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(54, 13);
			this.label12.TabIndex = 10;
			this.label12.Text = "f_llc[kHz]:";
			//
			// tbxDirection
			//
			this.tbxDirection.Enabled = false;
			this.tbxDirection.Location = new System.Drawing.Point(444, 44);
			this.tbxDirection.Name = "tbxDirection";
			this.tbxDirection.Size = new System.Drawing.Size(100, 20);
			this.tbxDirection.TabIndex = 9;
			this.tbxDirection.Text = "BUS->HV";
			//
			// label9
			//
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(381, 47);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(52, 13);
			this.label9.TabIndex = 8;
			this.label9.Text = "Direction:";
			//
			// tbxSR
			//
			this.tbxSR.Enabled = false;
			this.tbxSR.Location = new System.Drawing.Point(FRAME_DATA_LEN, 44);
			this.tbxSR.Name = "tbxSR";
			this.tbxSR.Size = new System.Drawing.Size(100, 20);
			this.tbxSR.TabIndex = 7;
			this.tbxSR.Text = "Disabled";
			//
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(193, 47);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(25, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "SR:";
			//
			// tbxStatus
			//
			this.tbxStatus.Enabled = false;
			this.tbxStatus.Location = new System.Drawing.Point(78, 43);
			this.tbxStatus.Name = "tbxStatus";
			this.tbxStatus.Size = new System.Drawing.Size(100, 20);
			this.tbxStatus.TabIndex = 5;
			this.tbxStatus.Text = "Run";
			//
			// label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(10, 46);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(40, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "Status:";
			//
			// tbxWorkTime
			//
			this.tbxWorkTime.Enabled = false;
			this.tbxWorkTime.Location = new System.Drawing.Point(FRAME_DATA_LEN, 15);
			this.tbxWorkTime.Name = "tbxWorkTime";
			this.tbxWorkTime.Size = new System.Drawing.Size(100, 20);
			this.tbxWorkTime.TabIndex = 3;
			this.tbxWorkTime.Text = "-";
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(193, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(62, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "Work Time:";
			//
			// tbxWorkMode
			//
			this.tbxWorkMode.Enabled = false;
			this.tbxWorkMode.Location = new System.Drawing.Point(78, 15);
			this.tbxWorkMode.Name = "tbxWorkMode";
			this.tbxWorkMode.Size = new System.Drawing.Size(100, 20);
			this.tbxWorkMode.TabIndex = 1;
			this.tbxWorkMode.Text = "CC MODE";
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 17);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(66, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = "Work Mode:";
			//
			// groupBox3
			//
			this.groupBox3.Controls.Add(lblSend);
			this.groupBox3.Location = new System.Drawing.Point(455, 2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(486, 85);
			this.groupBox3.TabIndex = 22;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Send-message record window";
			//
			// lblSend
			//
			this.lblSend.ForeColor = System.Drawing.Color.Red;
			this.lblSend.Location = new System.Drawing.Point(3, 12);
			this.lblSend.Name = "lblSend";
			this.lblSend.Size = new System.Drawing.Size(477, 75);
			this.lblSend.TabIndex = 1;
			this.lblSend.Text = "--";
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(groupBox13);
			this.groupBox1.Controls.Add(btnConn);
			this.groupBox1.Controls.Add(btnPowerStart);
			this.groupBox1.Controls.Add(btnLoopScan);
			this.groupBox1.Controls.Add(btn_osci);
			this.groupBox1.Location = new System.Drawing.Point(6, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(442, 85);
			this.groupBox1.TabIndex = 21;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Inverter Connect";
			//
			// groupBox13
			//
			this.groupBox13.Controls.Add(cbx_can);
			this.groupBox13.Controls.Add(cbx_wifi);
			this.groupBox13.Location = new System.Drawing.Point(6, 12);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(175, 69);
			this.groupBox13.TabIndex = 26;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Connect mode select";
			//
			// cbx_can
			//
			this.cbx_can.AutoSize = true;
			this.cbx_can.Location = new System.Drawing.Point(10, 43);
			this.cbx_can.Name = "cbx_can";
			this.cbx_can.Size = new System.Drawing.Size(102, 17);
			this.cbx_can.TabIndex = 28;
			this.cbx_can.Text = "CAN ( test only )";
			this.cbx_can.UseVisualStyleBackColor = true;
			this.cbx_can.CheckedChanged += new EventHandler(this.cbx_can_CheckedChanged);
			//
			// cbx_wifi
			//
			this.cbx_wifi.AutoSize = true;
			this.cbx_wifi.Checked = true;
			this.cbx_wifi.CheckState = CheckState.Checked;
			this.cbx_wifi.Enabled = false;
			this.cbx_wifi.Location = new System.Drawing.Point(10, 19);
			this.cbx_wifi.Name = "cbx_wifi";
			this.cbx_wifi.Size = new System.Drawing.Size(49, 17);
			this.cbx_wifi.TabIndex = 27;
			this.cbx_wifi.Text = "WIFI";
			this.cbx_wifi.UseVisualStyleBackColor = true;
			//
			// btnConn
			//
			this.btnConn.BackColor = System.Drawing.Color.SpringGreen;
			this.btnConn.Location = new System.Drawing.Point(210, 15);
			this.btnConn.Name = "btnConn";
			this.btnConn.Size = new System.Drawing.Size(85, 25);
			this.btnConn.TabIndex = 4;
			this.btnConn.Text = "Connect";
			this.btnConn.UseVisualStyleBackColor = false;
			this.btnConn.Click += new EventHandler(this.btnConn_Click);
			//
			// btnPowerStart
			//
			this.btnPowerStart.Enabled = false;
			this.btnPowerStart.Location = new System.Drawing.Point(210, 52);
			this.btnPowerStart.Name = "btnPowerStart";
			this.btnPowerStart.Size = new System.Drawing.Size(85, 25);
			this.btnPowerStart.TabIndex = 25;
			this.btnPowerStart.Text = "Power Start";
			this.btnPowerStart.UseVisualStyleBackColor = true;
			this.btnPowerStart.Click += new EventHandler(this.btnPowerStart_Click);
			//
			// btnLoopScan
			//
			this.btnLoopScan.Location = new System.Drawing.Point(330, 52);
			this.btnLoopScan.Name = "btnLoopScan";
			this.btnLoopScan.Size = new System.Drawing.Size(85, 25);
			this.btnLoopScan.TabIndex = 23;
			this.btnLoopScan.Text = "Loop Scan";
			this.btnLoopScan.UseVisualStyleBackColor = true;
			this.btnLoopScan.Click += new EventHandler(this.btnLoopScan_Click);
			//
			// btn_osci
			//
			this.btn_osci.Location = new System.Drawing.Point(330, 15);
			this.btn_osci.Name = "btn_osci";
			this.btn_osci.Size = new System.Drawing.Size(85, 25);
			this.btn_osci.TabIndex = 24;
			this.btn_osci.Text = "Oscilloscope...";
			this.btn_osci.UseVisualStyleBackColor = true;
			this.btn_osci.Click += new EventHandler(this.btn_osci_Click);
			//
			// groupBox10
			//
			this.groupBox10.Controls.Add(lblRealtimeFaultNews);
			this.groupBox10.Location = new System.Drawing.Point(1148, 332);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(110, 210);
			this.groupBox10.TabIndex = 44;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Realtime Fault";
			//
			// lblRealtimeFaultNews
			//
			this.lblRealtimeFaultNews.AutoSize = true;
			this.lblRealtimeFaultNews.ForeColor = System.Drawing.Color.Red;
			this.lblRealtimeFaultNews.Location = new System.Drawing.Point(13, 18);
			this.lblRealtimeFaultNews.Name = "lblRealtimeFaultNews";
			this.lblRealtimeFaultNews.Size = new System.Drawing.Size(19, 13);
			this.lblRealtimeFaultNews.TabIndex = 0;
			this.lblRealtimeFaultNews.Text = "----";
			//
			// tabControl1
			//
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(-2, -2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1505, 767);
			this.tabControl1.TabIndex = 11;
			this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
			//
			// tabPage3
			//
			this.tabPage3.Controls.Add(splitContainer1);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(1497, 741);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Help";
			this.tabPage3.UseVisualStyleBackColor = true;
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
			this.splitContainer1.Panel1.Controls.Add(this.btnWifiTest);
			this.splitContainer1.Panel1.Controls.Add(this.btnDiagnosticNote);
			this.splitContainer1.Panel1.Controls.Add(this.btnNotePWMLogic);
			this.splitContainer1.Panel1.Controls.Add(this.label3);
			this.splitContainer1.Panel1.Controls.Add(this.btnNoteCodeMap);
			//
			// splitContainer1.Panel2
			//
			this.splitContainer1.Panel2.Controls.Add(this.pnlCenter);
			this.splitContainer1.Size = new System.Drawing.Size(1497, 741);
			this.splitContainer1.SplitterDistance = 48;
			this.splitContainer1.TabIndex = 14;
			//
			// btnWifiTest
			//
			this.btnWifiTest.Enabled = true;
			this.btnWifiTest.Location = new System.Drawing.Point(455, 5);
			this.btnWifiTest.Name = "btnWifiTest";
			this.btnWifiTest.Size = new System.Drawing.Size(110, 44);
			this.btnWifiTest.TabIndex = 8;
			this.btnWifiTest.Text = "Wifi test";
			this.btnWifiTest.UseVisualStyleBackColor = true;
			this.btnWifiTest.Visible = true;
			this.btnWifiTest.Click += new EventHandler(this.btnWifiTest_Click);
			//
			// btnDiagnosticNote
			//
			this.btnDiagnosticNote.Enabled = true;
			this.btnDiagnosticNote.Location = new System.Drawing.Point(308, 5);
			this.btnDiagnosticNote.Name = "btnDiagnosticNote";
			this.btnDiagnosticNote.Size = new System.Drawing.Size(110, 44);
			this.btnDiagnosticNote.TabIndex = 3;
			this.btnDiagnosticNote.Text = "Diagnostic Note";
			this.btnDiagnosticNote.UseVisualStyleBackColor = true;
			this.btnDiagnosticNote.Visible = true;
			this.btnDiagnosticNote.Click += new EventHandler(this.btnDiagnosticNote_Click);
			//
			// btnNotePWMLogic
			//
			this.btnNotePWMLogic.Location = new System.Drawing.Point(36, 5);
			this.btnNotePWMLogic.Name = "btnNotePWMLogic";
			this.btnNotePWMLogic.Size = new System.Drawing.Size(110, 44);
			this.btnNotePWMLogic.TabIndex = 0;
			this.btnNotePWMLogic.Text = "PWM Logic";
			this.btnNotePWMLogic.UseVisualStyleBackColor = true;
			this.btnNotePWMLogic.Click += new EventHandler(this.btnNotePWMLogic_Click);
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(298, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(10, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "-";
			//
			// btnNoteCodeMap
			//
			this.btnNoteCodeMap.Location = new System.Drawing.Point(168, 5);
			this.btnNoteCodeMap.Name = "btnNoteCodeMap";
			this.btnNoteCodeMap.Size = new System.Drawing.Size(110, 44);
			this.btnNoteCodeMap.TabIndex = 1;
			this.btnNoteCodeMap.Text = "Code Map";
			this.btnNoteCodeMap.UseVisualStyleBackColor = true;
			this.btnNoteCodeMap.Click += new EventHandler(this.btnNoteCodeMap_Click);
			//
			// pnlCenter
			//
			this.pnlCenter.BackColor = System.Drawing.Color.PeachPuff;
			this.pnlCenter.Dock = DockStyle.Fill;
			this.pnlCenter.Location = new System.Drawing.Point(0, 0);
			this.pnlCenter.Name = "pnlCenter";
			this.pnlCenter.Size = new System.Drawing.Size(1497, 689);
			this.pnlCenter.TabIndex = 13;
			//
			// tabPage4
			//
			this.tabPage4.Controls.Add(btnAbout);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(1497, 741);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "About";
			this.tabPage4.UseVisualStyleBackColor = true;
			//
			// btnAbout
			//
			this.btnAbout.Location = new System.Drawing.Point(1251, 823);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(110, 39);
			this.btnAbout.TabIndex = 8;
			this.btnAbout.Text = "About Pelrebex";
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new EventHandler(this.btnAbout_Click);
			//
			// FMain
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1504, 781);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusStrip1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			this.IsMdiContainer = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FMain";
			this.Text = "BRIRARA_BiDCDC_Converter GUI";
			this.Load += new EventHandler(this.FMain_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Messagechart)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBox18.ResumeLayout(false);
			this.groupBox18.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabControl2.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			this.tabPage9.ResumeLayout(false);
			this.tabPage9.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
