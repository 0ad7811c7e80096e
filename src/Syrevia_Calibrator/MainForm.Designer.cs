namespace MeterProgram
{
    partial class MainForm
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        private void DisposeResources()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.backgroundWorker_detectDevices = new System.ComponentModel.BackgroundWorker();
            this.timer_readSerial = new System.Windows.Forms.Timer(this.components);
            this.timer_flashDetectDevice = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog_coeffs = new System.Windows.Forms.SaveFileDialog();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem_file = new System.Windows.Forms.MenuItem();
            this.menuItem_exit = new System.Windows.Forms.MenuItem();
            this.menuItem_help = new System.Windows.Forms.MenuItem();
            this.menuItem_aboutSyrevia = new System.Windows.Forms.MenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Meters = new System.Windows.Forms.TabPage();
            this.groupBox_meters = new System.Windows.Forms.GroupBox();
            this.label_meterSelect = new System.Windows.Forms.Label();
            this.comboBox_meterSelect = new System.Windows.Forms.ComboBox();
            this.label_comPort = new System.Windows.Forms.Label();
            this.comboBox_comPort = new System.Windows.Forms.ComboBox();
            this.label_baudRate = new System.Windows.Forms.Label();
            this.comboBox_baudRate = new System.Windows.Forms.ComboBox();
            this.label_meterSerialSelect = new System.Windows.Forms.Label();
            this.comboBox_meterSerial = new System.Windows.Forms.ComboBox();
            this.button_refreshPorts = new System.Windows.Forms.Button();
            this.button_checkPort = new System.Windows.Forms.Button();
            this.button_portOpen = new System.Windows.Forms.Button();
            this.button_liveReading = new System.Windows.Forms.Button();
            this.groupBox_loadCell = new System.Windows.Forms.GroupBox();
            this.label_loadCellSelect = new System.Windows.Forms.Label();
            this.comboBox_loadCellSelect = new System.Windows.Forms.ComboBox();
            this.label_coeffFile = new System.Windows.Forms.Label();
            this.textBox_coeffFile = new System.Windows.Forms.TextBox();
            this.label_coeffForceUnits = new System.Windows.Forms.Label();
            this.comboBox_coeffForceUnits = new System.Windows.Forms.ComboBox();
            this.label_compressionCoeffs = new System.Windows.Forms.Label();
            this.label_tensionCoeffs = new System.Windows.Forms.Label();
            this.textBox_compressionCoeffs = new System.Windows.Forms.RichTextBox();
            this.textBox_tensionCoeffs = new System.Windows.Forms.RichTextBox();
            this.button_newLoadCell = new System.Windows.Forms.Button();
            this.button_coeffUpdate = new System.Windows.Forms.Button();
            this.button_saveCoeffs = new System.Windows.Forms.Button();
            this.button_discardCoeffs = new System.Windows.Forms.Button();
            this.progressBar_comDetect = new System.Windows.Forms.ProgressBar();
            this.label_testString = new System.Windows.Forms.Label();
            this.label_detectingDevices = new System.Windows.Forms.Label();
            this.tabPage_liveReading = new System.Windows.Forms.TabPage();
            this.splitContainer_liveReadings = new System.Windows.Forms.SplitContainer();
            this.textBox_meterReadingEngingeeringUnits = new System.Windows.Forms.TextBox();
            this.label_live = new System.Windows.Forms.Label();
            this.label_hold = new System.Windows.Forms.Label();
            this.label_serialLive = new System.Windows.Forms.Label();
            this.label_disableMeters = new System.Windows.Forms.Label();
            this.label_peak = new System.Windows.Forms.Label();
            this.textBox_peakReading = new System.Windows.Forms.RichTextBox();
            this.label_direcMeterReading = new System.Windows.Forms.Label();
            this.textBox_direcMeterReading = new System.Windows.Forms.TextBox();
            this.label_rawInput = new System.Windows.Forms.Label();
            this.textBox_rawInput = new System.Windows.Forms.TextBox();
            this.label_rawOutput = new System.Windows.Forms.Label();
            this.textbox_rawOutput = new System.Windows.Forms.TextBox();
            this.label_forceTypeCaption = new System.Windows.Forms.Label();
            this.label_forceType = new System.Windows.Forms.Label();
            this.label_meterSerialCaption = new System.Windows.Forms.Label();
            this.label_meterSerial = new System.Windows.Forms.Label();
            this.label_refreshSpeed = new System.Windows.Forms.Label();
            this.trackBar_refreshSpeed = new System.Windows.Forms.TrackBar();
            this.label_decimalPrecision = new System.Windows.Forms.Label();
            this.trackBar_decimalPrecision = new System.Windows.Forms.TrackBar();
            this.label_gridFontSize = new System.Windows.Forms.Label();
            this.trackBar_gridFontSize = new System.Windows.Forms.TrackBar();
            this.label_dataPoints = new System.Windows.Forms.Label();
            this.trackBar_dataPoints = new System.Windows.Forms.TrackBar();
            this.label_numberRuns = new System.Windows.Forms.Label();
            this.trackBar_numberRuns = new System.Windows.Forms.TrackBar();
            this.button_enableRead = new System.Windows.Forms.Button();
            this.button_disableRead = new System.Windows.Forms.Button();
            this.button_tare = new System.Windows.Forms.Button();
            this.button_captureData = new System.Windows.Forms.Button();
            this.label_forceMode = new System.Windows.Forms.Label();
            this.comboBox_forceMode = new System.Windows.Forms.ComboBox();
            this.label_forceUnits = new System.Windows.Forms.Label();
            this.comboBox_forceUnits = new System.Windows.Forms.ComboBox();
            this.label_captureUnits = new System.Windows.Forms.Label();
            this.comboBox_captureUnits = new System.Windows.Forms.ComboBox();
            this.checkBox_averageReadings = new System.Windows.Forms.CheckBox();
            this.pictureBox_mainLogo = new System.Windows.Forms.PictureBox();
            this.textBox_settingStatus = new System.Windows.Forms.RichTextBox();
            this.dataGridView_liveReading = new System.Windows.Forms.DataGridView();
            this.column_liveAppliedLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenu_liveReading = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage_Report = new System.Windows.Forms.TabPage();
            this.tabControl_reports = new System.Windows.Forms.TabControl();
            this.tabPage_compressionReport = new System.Windows.Forms.TabPage();
            this.dataGridView_CompressionReport = new System.Windows.Forms.DataGridView();
            this.column_compressionAppliedLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenu_compression = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllCompression = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCompression = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage_tensionReport = new System.Windows.Forms.TabPage();
            this.dataGridView_TensionReport = new System.Windows.Forms.DataGridView();
            this.column_tensionAppliedLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenu_tension = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllTension = new System.Windows.Forms.ToolStripMenuItem();
            this.copyTension = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBox_compression = new System.Windows.Forms.CheckBox();
            this.checkBox_Tension = new System.Windows.Forms.CheckBox();
            this.checkBox_incColumnHeaders = new System.Windows.Forms.CheckBox();
            this.checkBox_incError = new System.Windows.Forms.CheckBox();
            this.checkBox_incForceUnits = new System.Windows.Forms.CheckBox();
            this.label_exportFormat = new System.Windows.Forms.Label();
            this.comboBox_exportFormat = new System.Windows.Forms.ComboBox();
            this.button_export = new System.Windows.Forms.Button();
            this.tabPage_About = new System.Windows.Forms.TabPage();
            this.panel_about = new System.Windows.Forms.Panel();
            this.panel_resetMeter = new System.Windows.Forms.Panel();
            this.label_resetMeter = new System.Windows.Forms.Label();
            this.textBox_resetMeter = new System.Windows.Forms.RichTextBox();
            this.progressBar_resetMeter = new System.Windows.Forms.ProgressBar();
            this.tabControl.SuspendLayout();
            this.tabPage_Meters.SuspendLayout();
            this.groupBox_meters.SuspendLayout();
            this.groupBox_loadCell.SuspendLayout();
            this.tabPage_liveReading.SuspendLayout();
            this.splitContainer_liveReadings.Panel1.SuspendLayout();
            this.splitContainer_liveReadings.Panel2.SuspendLayout();
            this.splitContainer_liveReadings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_refreshSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_decimalPrecision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_gridFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_dataPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_numberRuns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mainLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_liveReading)).BeginInit();
            this.contextMenu_liveReading.SuspendLayout();
            this.tabPage_Report.SuspendLayout();
            this.tabControl_reports.SuspendLayout();
            this.tabPage_compressionReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CompressionReport)).BeginInit();
            this.contextMenu_compression.SuspendLayout();
            this.tabPage_tensionReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TensionReport)).BeginInit();
            this.contextMenu_tension.SuspendLayout();
            this.tabPage_About.SuspendLayout();
            this.panel_resetMeter.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker_detectDevices
            // 
            this.backgroundWorker_detectDevices.WorkerReportsProgress = true;
            this.backgroundWorker_detectDevices.WorkerSupportsCancellation = true;
            this.backgroundWorker_detectDevices.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_detectDevices_DoWork);
            this.backgroundWorker_detectDevices.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_detectDevices_ProgressChanged);
            this.backgroundWorker_detectDevices.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_detectDevices_RunWorkerCompleted);
            // 
            // timer_readSerial
            // 
            this.timer_readSerial.Interval = 500;
            this.timer_readSerial.Tick += new System.EventHandler(this.serial_readline_Tick);
            // 
            // timer_flashDetectDevice
            // 
            this.timer_flashDetectDevice.Interval = 500;
            this.timer_flashDetectDevice.Tick += new System.EventHandler(this.timer_flashDetectDevice_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_file,
            this.menuItem_help});
            // 
            // menuItem_file
            // 
            this.menuItem_file.Index = 0;
            this.menuItem_file.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_exit});
            this.menuItem_file.Text = "&File";
            // 
            // menuItem_exit
            // 
            this.menuItem_exit.Index = 0;
            this.menuItem_exit.Text = "E&xit";
            this.menuItem_exit.Click += new System.EventHandler(this.Exit_Program);
            // 
            // menuItem_help
            // 
            this.menuItem_help.Index = 1;
            this.menuItem_help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_aboutSyrevia});
            this.menuItem_help.Text = "&Help";
            // 
            // menuItem_aboutSyrevia
            // 
            this.menuItem_aboutSyrevia.Index = 0;
            this.menuItem_aboutSyrevia.Text = "About Syrevia";
            this.menuItem_aboutSyrevia.Click += new System.EventHandler(this.menuItem_aboutSyrevia_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_Meters);
            this.tabControl.Controls.Add(this.tabPage_liveReading);
            this.tabControl.Controls.Add(this.tabPage_Report);
            this.tabControl.Controls.Add(this.tabPage_About);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1024, 720);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl_KeyUp);
            // 
            // tabPage_Meters
            // 
            this.tabPage_Meters.Controls.Add(this.groupBox_meters);
            this.tabPage_Meters.Controls.Add(this.groupBox_loadCell);
            this.tabPage_Meters.Controls.Add(this.progressBar_comDetect);
            this.tabPage_Meters.Controls.Add(this.label_testString);
            this.tabPage_Meters.Controls.Add(this.label_detectingDevices);
            this.tabPage_Meters.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Meters.Name = "tabPage_Meters";
            this.tabPage_Meters.Size = new System.Drawing.Size(1016, 694);
            this.tabPage_Meters.Text = "Meters";
            this.tabPage_Meters.Click += new System.EventHandler(this.tabPage_Meters_Click);
            // 
            // groupBox_meters
            // 
            this.groupBox_meters.Controls.Add(this.label_meterSelect);
            this.groupBox_meters.Controls.Add(this.comboBox_meterSelect);
            this.groupBox_meters.Controls.Add(this.label_comPort);
            this.groupBox_meters.Controls.Add(this.comboBox_comPort);
            this.groupBox_meters.Controls.Add(this.label_baudRate);
            this.groupBox_meters.Controls.Add(this.comboBox_baudRate);
            this.groupBox_meters.Controls.Add(this.label_meterSerialSelect);
            this.groupBox_meters.Controls.Add(this.comboBox_meterSerial);
            this.groupBox_meters.Controls.Add(this.button_refreshPorts);
            this.groupBox_meters.Controls.Add(this.button_checkPort);
            this.groupBox_meters.Controls.Add(this.button_portOpen);
            this.groupBox_meters.Controls.Add(this.button_liveReading);
            this.groupBox_meters.Location = new System.Drawing.Point(20, 20);
            this.groupBox_meters.Name = "groupBox_meters";
            this.groupBox_meters.Size = new System.Drawing.Size(460, 320);
            this.groupBox_meters.Text = "Meters";
            // 
            // label_meterSelect
            // 
            this.label_meterSelect.Location = new System.Drawing.Point(15, 38);
            this.label_meterSelect.Name = "label_meterSelect";
            this.label_meterSelect.Size = new System.Drawing.Size(100, 20);
            this.label_meterSelect.Text = "Meter";
            // 
            // comboBox_meterSelect
            // 
            this.comboBox_meterSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_meterSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", comboBox_Font);
            this.comboBox_meterSelect.Location = new System.Drawing.Point(120, 32);
            this.comboBox_meterSelect.Name = "comboBox_meterSelect";
            this.comboBox_meterSelect.Size = new System.Drawing.Size(comboBox_Size[0], comboBox_Size[1]);
            this.comboBox_meterSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_meterSelect_SelectedIndexChanged);
            // 
            // label_comPort
            // 
            this.label_comPort.Location = new System.Drawing.Point(15, 88);
            this.label_comPort.Name = "label_comPort";
            this.label_comPort.Size = new System.Drawing.Size(100, 20);
            this.label_comPort.Text = "Port";
            // 
            // comboBox_comPort
            // 
            this.comboBox_comPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_comPort.Font = new System.Drawing.Font("Microsoft Sans Serif", comboBox_Font);
            this.comboBox_comPort.Location = new System.Drawing.Point(120, 82);
            this.comboBox_comPort.Name = "comboBox_comPort";
            this.comboBox_comPort.Size = new System.Drawing.Size(comboBox_Size[0], comboBox_Size[1]);
            // 
            // label_baudRate
            // 
            this.label_baudRate.Location = new System.Drawing.Point(15, 138);
            this.label_baudRate.Name = "label_baudRate";
            this.label_baudRate.Size = new System.Drawing.Size(100, 20);
            this.label_baudRate.Text = "Baud rate";
            // 
            // comboBox_baudRate
            // 
            this.comboBox_baudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baudRate.Font = new System.Drawing.Font("Microsoft Sans Serif", comboBox_Font);
            this.comboBox_baudRate.Location = new System.Drawing.Point(120, 132);
            this.comboBox_baudRate.Name = "comboBox_baudRate";
            this.comboBox_baudRate.Size = new System.Drawing.Size(comboBox_Size[0], comboBox_Size[1]);
            // 
            // label_meterSerialSelect
            // 
            this.label_meterSerialSelect.Location = new System.Drawing.Point(15, 188);
            this.label_meterSerialSelect.Name = "label_meterSerialSelect";
            this.label_meterSerialSelect.Size = new System.Drawing.Size(100, 20);
            this.label_meterSerialSelect.Text = "Serial number";
            // 
            // comboBox_meterSerial
            // 
            this.comboBox_meterSerial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_meterSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", comboBox_Font);
            this.comboBox_meterSerial.Location = new System.Drawing.Point(120, 182);
            this.comboBox_meterSerial.Name = "comboBox_meterSerial";
            this.comboBox_meterSerial.Size = new System.Drawing.Size(comboBox_Size[0], comboBox_Size[1]);
            // 
            // button_refreshPorts
            // 
            this.button_refreshPorts.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_refreshPorts.Location = new System.Drawing.Point(320, 28);
            this.button_refreshPorts.Name = "button_refreshPorts";
            this.button_refreshPorts.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_refreshPorts.Text = "Refresh";
            this.button_refreshPorts.Click += new System.EventHandler(this.button_refreshPorts_Click);
            // 
            // button_checkPort
            // 
            this.button_checkPort.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_checkPort.Location = new System.Drawing.Point(320, 78);
            this.button_checkPort.Name = "button_checkPort";
            this.button_checkPort.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_checkPort.Text = "Check Port";
            this.button_checkPort.Click += new System.EventHandler(this.button_checkPort_Click);
            // 
            // button_portOpen
            // 
            this.button_portOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_portOpen.Location = new System.Drawing.Point(320, 128);
            this.button_portOpen.Name = "button_portOpen";
            this.button_portOpen.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_portOpen.Text = "Port Open?";
            this.button_portOpen.Click += new System.EventHandler(this.button_portOpen_Click);
            // 
            // button_liveReading
            // 
            this.button_liveReading.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_liveReading.Location = new System.Drawing.Point(320, 260);
            this.button_liveReading.Name = "button_liveReading";
            this.button_liveReading.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_liveReading.Text = "Live Reading";
            this.button_liveReading.Click += new System.EventHandler(this.button_liveReading_Click);
            // 
            // groupBox_loadCell
            // 
            this.groupBox_loadCell.Controls.Add(this.label_loadCellSelect);
            this.groupBox_loadCell.Controls.Add(this.comboBox_loadCellSelect);
            this.groupBox_loadCell.Controls.Add(this.label_coeffFile);
            this.groupBox_loadCell.Controls.Add(this.textBox_coeffFile);
            this.groupBox_loadCell.Controls.Add(this.label_coeffForceUnits);
            this.groupBox_loadCell.Controls.Add(this.comboBox_coeffForceUnits);
            this.groupBox_loadCell.Controls.Add(this.label_compressionCoeffs);
            this.groupBox_loadCell.Controls.Add(this.label_tensionCoeffs);
            this.groupBox_loadCell.Controls.Add(this.textBox_compressionCoeffs);
            this.groupBox_loadCell.Controls.Add(this.textBox_tensionCoeffs);
            this.groupBox_loadCell.Controls.Add(this.button_newLoadCell);
            this.groupBox_loadCell.Controls.Add(this.button_coeffUpdate);
            this.groupBox_loadCell.Controls.Add(this.button_saveCoeffs);
            this.groupBox_loadCell.Controls.Add(this.button_discardCoeffs);
            for (int b = 0; b < 6; b = b + 1)
            {
                this.groupBox_loadCell.Controls.Add(this.New_CoeffLabel(b, 20));
                this.groupBox_loadCell.Controls.Add(this.New_CoeffLabel(b, 250));
            }
            this.groupBox_loadCell.Location = new System.Drawing.Point(500, 20);
            this.groupBox_loadCell.Name = "groupBox_loadCell";
            this.groupBox_loadCell.Size = new System.Drawing.Size(490, 470);
            this.groupBox_loadCell.Text = "Load cell";
            // 
            // label_loadCellSelect
            // 
            this.label_loadCellSelect.Location = new System.Drawing.Point(15, 38);
            this.label_loadCellSelect.Name = "label_loadCellSelect";
            this.label_loadCellSelect.Size = new System.Drawing.Size(100, 20);
            this.label_loadCellSelect.Text = "Load cell";
            // 
            // comboBox_loadCellSelect
            // 
            this.comboBox_loadCellSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_loadCellSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", comboBox_Font);
            this.comboBox_loadCellSelect.Location = new System.Drawing.Point(120, 32);
            this.comboBox_loadCellSelect.Name = "comboBox_loadCellSelect";
            this.comboBox_loadCellSelect.Size = new System.Drawing.Size(comboBox_Size[0], comboBox_Size[1]);
            this.comboBox_loadCellSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_loadCellSelect_SelectedIndexChanged);
            // 
            // label_coeffFile
            // 
            this.label_coeffFile.Location = new System.Drawing.Point(15, 85);
            this.label_coeffFile.Name = "label_coeffFile";
            this.label_coeffFile.Size = new System.Drawing.Size(100, 20);
            this.label_coeffFile.Text = "File";
            // 
            // textBox_coeffFile
            // 
            this.textBox_coeffFile.Font = new System.Drawing.Font("Microsoft Sans Serif", textBox_Font);
            this.textBox_coeffFile.Location = new System.Drawing.Point(120, 82);
            this.textBox_coeffFile.Name = "textBox_coeffFile";
            this.textBox_coeffFile.ReadOnly = true;
            this.textBox_coeffFile.Size = new System.Drawing.Size(textBox_Size[0], textBox_Size[1]);
            this.textBox_coeffFile.TextChanged += new System.EventHandler(this.textBox_coeffFile_TextChanged);
            // 
            // label_coeffForceUnits
            // 
            this.label_coeffForceUnits.Location = new System.Drawing.Point(15, 128);
            this.label_coeffForceUnits.Name = "label_coeffForceUnits";
            this.label_coeffForceUnits.Size = new System.Drawing.Size(100, 20);
            this.label_coeffForceUnits.Text = "Units";
            // 
            // comboBox_coeffForceUnits
            // 
            this.comboBox_coeffForceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_coeffForceUnits.Enabled = false;
            this.comboBox_coeffForceUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", comboBox_Font);
            this.comboBox_coeffForceUnits.Items.AddRange(new object[] {
            "lbf",
            "kgf",
            "N",
            "kN",
            "gf",
            "tf"});
            this.comboBox_coeffForceUnits.Location = new System.Drawing.Point(120, 122);
            this.comboBox_coeffForceUnits.Name = "comboBox_coeffForceUnits";
            this.comboBox_coeffForceUnits.Size = new System.Drawing.Size(comboBox_Size[0], comboBox_Size[1]);
            // 
            // label_compressionCoeffs
            // 
            this.label_compressionCoeffs.Location = new System.Drawing.Point(55, 170);
            this.label_compressionCoeffs.Name = "label_compressionCoeffs";
            this.label_compressionCoeffs.Size = new System.Drawing.Size(163, 20);
            this.label_compressionCoeffs.Text = "Compression";
            // 
            // label_tensionCoeffs
            // 
            this.label_tensionCoeffs.Location = new System.Drawing.Point(285, 170);
            this.label_tensionCoeffs.Name = "label_tensionCoeffs";
            this.label_tensionCoeffs.Size = new System.Drawing.Size(163, 20);
            this.label_tensionCoeffs.Text = "Tension";
            // 
            // textBox_compressionCoeffs
            // 
            this.textBox_compressionCoeffs.BackColor = System.Drawing.Color.Gray;
            this.textBox_compressionCoeffs.Enabled = false;
            this.textBox_compressionCoeffs.Font = new System.Drawing.Font("Microsoft Sans Serif", richTextBox_Font);
            this.textBox_compressionCoeffs.Location = new System.Drawing.Point(55, 195);
            this.textBox_compressionCoeffs.Name = "textBox_compressionCoeffs";
            this.textBox_compressionCoeffs.ReadOnly = true;
            this.textBox_compressionCoeffs.Size = new System.Drawing.Size(richTextBox_Size[0], richTextBox_Size[1]);
            this.textBox_compressionCoeffs.Text = "";
            // 
            // textBox_tensionCoeffs
            // 
            this.textBox_tensionCoeffs.BackColor = System.Drawing.Color.Gray;
            this.textBox_tensionCoeffs.Enabled = false;
            this.textBox_tensionCoeffs.Font = new System.Drawing.Font("Microsoft Sans Serif", richTextBox_Font);
            this.textBox_tensionCoeffs.Location = new System.Drawing.Point(285, 195);
            this.textBox_tensionCoeffs.Name = "textBox_tensionCoeffs";
            this.textBox_tensionCoeffs.ReadOnly = true;
            this.textBox_tensionCoeffs.Size = new System.Drawing.Size(richTextBox_Size[0], richTextBox_Size[1]);
            this.textBox_tensionCoeffs.Text = "";
            // 
            // button_newLoadCell
            // 
            this.button_newLoadCell.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_newLoadCell.Location = new System.Drawing.Point(55, 360);
            this.button_newLoadCell.Name = "button_newLoadCell";
            this.button_newLoadCell.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_newLoadCell.Text = "New";
            this.button_newLoadCell.Click += new System.EventHandler(this.button_new_Click);
            // 
            // button_coeffUpdate
            // 
            this.button_coeffUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_coeffUpdate.Location = new System.Drawing.Point(285, 360);
            this.button_coeffUpdate.Name = "button_coeffUpdate";
            this.button_coeffUpdate.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_coeffUpdate.Text = "Edit";
            this.button_coeffUpdate.Click += new System.EventHandler(this.button_coeffUpdate_Click);
            // 
            // button_saveCoeffs
            // 
            this.button_saveCoeffs.Enabled = false;
            this.button_saveCoeffs.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_saveCoeffs.Location = new System.Drawing.Point(55, 410);
            this.button_saveCoeffs.Name = "button_saveCoeffs";
            this.button_saveCoeffs.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_saveCoeffs.Text = "Save";
            this.button_saveCoeffs.Click += new System.EventHandler(this.button_saveCoeffs_Click);
            // 
            // button_discardCoeffs
            // 
            this.button_discardCoeffs.Enabled = false;
            this.button_discardCoeffs.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_discardCoeffs.Location = new System.Drawing.Point(285, 410);
            this.button_discardCoeffs.Name = "button_discardCoeffs";
            this.button_discardCoeffs.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_discardCoeffs.Text = "Discard";
            this.button_discardCoeffs.Click += new System.EventHandler(this.button_discardCoeffs_Click);
            // 
            // progressBar_comDetect
            // 
            this.progressBar_comDetect.Location = new System.Drawing.Point(20, 580);
            this.progressBar_comDetect.Name = "progressBar_comDetect";
            this.progressBar_comDetect.Size = new System.Drawing.Size(970, 23);
            this.progressBar_comDetect.Visible = false;
            // 
            // label_testString
            // 
            this.label_testString.AutoSize = true;
            this.label_testString.Location = new System.Drawing.Point(367, 582);
            this.label_testString.Name = "label_testString";
            this.label_testString.Visible = false;
            // 
            // label_detectingDevices
            // 
            this.label_detectingDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_detectingDevices.Location = new System.Drawing.Point(20, 500);
            this.label_detectingDevices.Name = "label_detectingDevices";
            this.label_detectingDevices.Size = new System.Drawing.Size(300, 25);
            this.label_detectingDevices.Text = "Detecting devices...";
            this.label_detectingDevices.Visible = false;
            // 
            // tabPage_liveReading
            // 
            this.tabPage_liveReading.Controls.Add(this.splitContainer_liveReadings);
            this.tabPage_liveReading.Location = new System.Drawing.Point(4, 22);
            this.tabPage_liveReading.Name = "tabPage_liveReading";
            this.tabPage_liveReading.Size = new System.Drawing.Size(1016, 694);
            this.tabPage_liveReading.Text = "Live Reading";
            // 
            // splitContainer_liveReadings
            // 
            this.splitContainer_liveReadings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_liveReadings.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_liveReadings.Name = "splitContainer_liveReadings";
            this.splitContainer_liveReadings.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.textBox_meterReadingEngingeeringUnits);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_live);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_hold);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_serialLive);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_disableMeters);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_peak);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.textBox_peakReading);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_direcMeterReading);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.textBox_direcMeterReading);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_rawInput);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.textBox_rawInput);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_rawOutput);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.textbox_rawOutput);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_forceTypeCaption);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_forceType);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_meterSerialCaption);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_meterSerial);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_refreshSpeed);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.trackBar_refreshSpeed);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_decimalPrecision);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.trackBar_decimalPrecision);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_gridFontSize);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.trackBar_gridFontSize);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_dataPoints);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.trackBar_dataPoints);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_numberRuns);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.trackBar_numberRuns);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.button_enableRead);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.button_disableRead);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.button_tare);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.button_captureData);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_forceMode);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.comboBox_forceMode);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_forceUnits);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.comboBox_forceUnits);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_captureUnits);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.comboBox_captureUnits);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.checkBox_averageReadings);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.pictureBox_mainLogo);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.textBox_settingStatus);
            this.splitContainer_liveReadings.Panel2.Controls.Add(this.dataGridView_liveReading);
            this.splitContainer_liveReadings.Size = new System.Drawing.Size(1016, 694);
            this.splitContainer_liveReadings.SplitterDistance = 400;
            this.splitContainer_liveReadings.KeyUp += new System.Windows.Forms.KeyEventHandler(this.splitContainer_liveReadings_KeyUp);
            // 
            // textBox_meterReadingEngingeeringUnits
            // 
            this.textBox_meterReadingEngingeeringUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold);
            this.textBox_meterReadingEngingeeringUnits.Location = new System.Drawing.Point(10, 10);
            this.textBox_meterReadingEngingeeringUnits.Name = "textBox_meterReadingEngingeeringUnits";
            this.textBox_meterReadingEngingeeringUnits.ReadOnly = true;
            this.textBox_meterReadingEngingeeringUnits.Size = new System.Drawing.Size(390, 47);
            this.textBox_meterReadingEngingeeringUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_live
            // 
            this.label_live.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.label_live.ForeColor = System.Drawing.Color.Red;
            this.label_live.Location = new System.Drawing.Point(420, 10);
            this.label_live.Name = "label_live";
            this.label_live.Size = new System.Drawing.Size(80, 25);
            this.label_live.Text = "LIVE";
            this.label_live.Visible = false;
            // 
            // label_hold
            // 
            this.label_hold.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.label_hold.ForeColor = System.Drawing.Color.Blue;
            this.label_hold.Location = new System.Drawing.Point(420, 10);
            this.label_hold.Name = "label_hold";
            this.label_hold.Size = new System.Drawing.Size(80, 25);
            this.label_hold.Text = "HOLD";
            // 
            // label_serialLive
            // 
            this.label_serialLive.Location = new System.Drawing.Point(510, 15);
            this.label_serialLive.Name = "label_serialLive";
            this.label_serialLive.Size = new System.Drawing.Size(180, 20);
            this.label_serialLive.Visible = false;
            // 
            // label_disableMeters
            // 
            this.label_disableMeters.ForeColor = System.Drawing.Color.Red;
            this.label_disableMeters.Location = new System.Drawing.Point(420, 40);
            this.label_disableMeters.Name = "label_disableMeters";
            this.label_disableMeters.Size = new System.Drawing.Size(270, 20);
            this.label_disableMeters.Text = "Reading meter";
            this.label_disableMeters.Visible = false;
            // 
            // label_peak
            // 
            this.label_peak.Location = new System.Drawing.Point(10, 75);
            this.label_peak.Name = "label_peak";
            this.label_peak.Size = new System.Drawing.Size(95, 20);
            this.label_peak.Text = "Peak";
            // 
            // textBox_peakReading
            // 
            this.textBox_peakReading.Location = new System.Drawing.Point(110, 70);
            this.textBox_peakReading.Name = "textBox_peakReading";
            this.textBox_peakReading.ReadOnly = true;
            this.textBox_peakReading.Size = new System.Drawing.Size(290, 28);
            this.textBox_peakReading.Text = "0.0 ";
            // 
            // label_direcMeterReading
            // 
            this.label_direcMeterReading.Location = new System.Drawing.Point(10, 113);
            this.label_direcMeterReading.Name = "label_direcMeterReading";
            this.label_direcMeterReading.Size = new System.Drawing.Size(95, 20);
            this.label_direcMeterReading.Text = "Meter reading";
            // 
            // textBox_direcMeterReading
            // 
            this.textBox_direcMeterReading.Font = new System.Drawing.Font("Microsoft Sans Serif", textBox_Font);
            this.textBox_direcMeterReading.Location = new System.Drawing.Point(110, 110);
            this.textBox_direcMeterReading.Name = "textBox_direcMeterReading";
            this.textBox_direcMeterReading.Size = new System.Drawing.Size(textBox_Size[0], textBox_Size[1]);
            // 
            // label_rawInput
            // 
            this.label_rawInput.Location = new System.Drawing.Point(10, 143);
            this.label_rawInput.Name = "label_rawInput";
            this.label_rawInput.Size = new System.Drawing.Size(95, 20);
            this.label_rawInput.Text = "Command";
            // 
            // textBox_rawInput
            // 
            this.textBox_rawInput.Font = new System.Drawing.Font("Microsoft Sans Serif", textBox_Font);
            this.textBox_rawInput.Location = new System.Drawing.Point(110, 140);
            this.textBox_rawInput.Name = "textBox_rawInput";
            this.textBox_rawInput.Size = new System.Drawing.Size(textBox_Size[0], textBox_Size[1]);
            // 
            // label_rawOutput
            // 
            this.label_rawOutput.Location = new System.Drawing.Point(10, 173);
            this.label_rawOutput.Name = "label_rawOutput";
            this.label_rawOutput.Size = new System.Drawing.Size(95, 20);
            this.label_rawOutput.Text = "Reply";
            // 
            // textbox_rawOutput
            // 
            this.textbox_rawOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", textBox_Font);
            this.textbox_rawOutput.Location = new System.Drawing.Point(110, 170);
            this.textbox_rawOutput.Name = "textbox_rawOutput";
            this.textbox_rawOutput.Size = new System.Drawing.Size(textBox_Size[0], textBox_Size[1]);
            // 
            // label_forceTypeCaption
            // 
            this.label_forceTypeCaption.Location = new System.Drawing.Point(10, 203);
            this.label_forceTypeCaption.Name = "label_forceTypeCaption";
            this.label_forceTypeCaption.Size = new System.Drawing.Size(45, 20);
            this.label_forceTypeCaption.Text = "Mode:";
            this.label_forceTypeCaption.Visible = false;
            // 
            // label_forceType
            // 
            this.label_forceType.Location = new System.Drawing.Point(55, 203);
            this.label_forceType.Name = "label_forceType";
            this.label_forceType.Size = new System.Drawing.Size(100, 20);
            this.label_forceType.Visible = false;
            // 
            // label_meterSerialCaption
            // 
            this.label_meterSerialCaption.Location = new System.Drawing.Point(160, 203);
            this.label_meterSerialCaption.Name = "label_meterSerialCaption";
            this.label_meterSerialCaption.Size = new System.Drawing.Size(70, 20);
            this.label_meterSerialCaption.Text = "Meter S/N:";
            this.label_meterSerialCaption.Visible = false;
            // 
            // label_meterSerial
            // 
            this.label_meterSerial.Location = new System.Drawing.Point(230, 203);
            this.label_meterSerial.Name = "label_meterSerial";
            this.label_meterSerial.Size = new System.Drawing.Size(170, 20);
            this.label_meterSerial.Visible = false;
            // 
            // label_refreshSpeed
            // 
            this.label_refreshSpeed.Location = new System.Drawing.Point(10, 240);
            this.label_refreshSpeed.Name = "label_refreshSpeed";
            this.label_refreshSpeed.Size = new System.Drawing.Size(95, 20);
            this.label_refreshSpeed.Text = "Refresh (ms)";
            // 
            // trackBar_refreshSpeed
            // 
            this.trackBar_refreshSpeed.LargeChange = 100;
            this.trackBar_refreshSpeed.Location = new System.Drawing.Point(105, 235);
            this.trackBar_refreshSpeed.Maximum = 2000;
            this.trackBar_refreshSpeed.Minimum = 50;
            this.trackBar_refreshSpeed.Name = "trackBar_refreshSpeed";
            this.trackBar_refreshSpeed.Size = new System.Drawing.Size(100, 45);
            this.trackBar_refreshSpeed.SmallChange = 50;
            this.trackBar_refreshSpeed.TickFrequency = 250;
            this.trackBar_refreshSpeed.Value = 500;
            this.trackBar_refreshSpeed.Scroll += new System.EventHandler(this.trackBar_refreshSpeed_Scroll);
            // 
            // label_decimalPrecision
            // 
            this.label_decimalPrecision.Location = new System.Drawing.Point(10, 290);
            this.label_decimalPrecision.Name = "label_decimalPrecision";
            this.label_decimalPrecision.Size = new System.Drawing.Size(95, 20);
            this.label_decimalPrecision.Text = "Precision";
            // 
            // trackBar_decimalPrecision
            // 
            this.trackBar_decimalPrecision.Location = new System.Drawing.Point(105, 285);
            this.trackBar_decimalPrecision.Maximum = 9;
            this.trackBar_decimalPrecision.Name = "trackBar_decimalPrecision";
            this.trackBar_decimalPrecision.Size = new System.Drawing.Size(100, 45);
            this.trackBar_decimalPrecision.Value = 6;
            // 
            // label_gridFontSize
            // 
            this.label_gridFontSize.Location = new System.Drawing.Point(10, 340);
            this.label_gridFontSize.Name = "label_gridFontSize";
            this.label_gridFontSize.Size = new System.Drawing.Size(95, 20);
            this.label_gridFontSize.Text = "Grid font size";
            // 
            // trackBar_gridFontSize
            // 
            this.trackBar_gridFontSize.Location = new System.Drawing.Point(105, 335);
            this.trackBar_gridFontSize.Maximum = 2;
            this.trackBar_gridFontSize.Name = "trackBar_gridFontSize";
            this.trackBar_gridFontSize.Size = new System.Drawing.Size(100, 45);
            this.trackBar_gridFontSize.Scroll += new System.EventHandler(this.trackBar_gridFontSize_Scroll);
            // 
            // label_dataPoints
            // 
            this.label_dataPoints.Location = new System.Drawing.Point(210, 240);
            this.label_dataPoints.Name = "label_dataPoints";
            this.label_dataPoints.Size = new System.Drawing.Size(90, 20);
            this.label_dataPoints.Text = "Points per run";
            // 
            // trackBar_dataPoints
            // 
            this.trackBar_dataPoints.Location = new System.Drawing.Point(300, 235);
            this.trackBar_dataPoints.Maximum = 20;
            this.trackBar_dataPoints.Minimum = 1;
            this.trackBar_dataPoints.Name = "trackBar_dataPoints";
            this.trackBar_dataPoints.Size = new System.Drawing.Size(100, 45);
            this.trackBar_dataPoints.Value = 10;
            this.trackBar_dataPoints.Scroll += new System.EventHandler(this.trackBar_dataPoints_Scroll);
            // 
            // label_numberRuns
            // 
            this.label_numberRuns.Location = new System.Drawing.Point(210, 290);
            this.label_numberRuns.Name = "label_numberRuns";
            this.label_numberRuns.Size = new System.Drawing.Size(90, 20);
            this.label_numberRuns.Text = "Runs";
            // 
            // trackBar_numberRuns
            // 
            this.trackBar_numberRuns.Location = new System.Drawing.Point(300, 285);
            this.trackBar_numberRuns.Minimum = 1;
            this.trackBar_numberRuns.Name = "trackBar_numberRuns";
            this.trackBar_numberRuns.Size = new System.Drawing.Size(100, 45);
            this.trackBar_numberRuns.Value = 3;
            this.trackBar_numberRuns.Scroll += new System.EventHandler(this.trackBar_numberRuns_Scroll);
            // 
            // button_enableRead
            // 
            this.button_enableRead.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_enableRead.Location = new System.Drawing.Point(420, 70);
            this.button_enableRead.Name = "button_enableRead";
            this.button_enableRead.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_enableRead.Text = "Start";
            this.button_enableRead.Click += new System.EventHandler(this.enable_read_Click);
            // 
            // button_disableRead
            // 
            this.button_disableRead.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_disableRead.Location = new System.Drawing.Point(550, 70);
            this.button_disableRead.Name = "button_disableRead";
            this.button_disableRead.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_disableRead.Text = "Stop";
            this.button_disableRead.Click += new System.EventHandler(this.disable_read_Click);
            // 
            // button_tare
            // 
            this.button_tare.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_tare.Location = new System.Drawing.Point(420, 120);
            this.button_tare.Name = "button_tare";
            this.button_tare.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_tare.Text = "Tare";
            this.button_tare.Click += new System.EventHandler(this.enable_Tare_click);
            // 
            // button_captureData
            // 
            this.button_captureData.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_captureData.Location = new System.Drawing.Point(550, 120);
            this.button_captureData.Name = "button_captureData";
            this.button_captureData.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_captureData.Text = "Capture";
            this.button_captureData.Click += new System.EventHandler(this.button_captureData_Click);
            // 
            // label_forceMode
            // 
            this.label_forceMode.Location = new System.Drawing.Point(420, 183);
            this.label_forceMode.Name = "label_forceMode";
            this.label_forceMode.Size = new System.Drawing.Size(80, 20);
            this.label_forceMode.Text = "Mode";
            // 
            // comboBox_forceMode
            // 
            this.comboBox_forceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_forceMode.Font = new System.Drawing.Font("Microsoft Sans Serif", comboBox_Font);
            this.comboBox_forceMode.Items.AddRange(new object[] {
            "Compression",
            "Tension"});
            this.comboBox_forceMode.Location = new System.Drawing.Point(500, 178);
            this.comboBox_forceMode.Name = "comboBox_forceMode";
            this.comboBox_forceMode.Size = new System.Drawing.Size(comboBox_Size[0], comboBox_Size[1]);
            // 
            // label_forceUnits
            // 
            this.label_forceUnits.Location = new System.Drawing.Point(420, 223);
            this.label_forceUnits.Name = "label_forceUnits";
            this.label_forceUnits.Size = new System.Drawing.Size(80, 20);
            this.label_forceUnits.Text = "Units";
            // 
            // comboBox_forceUnits
            // 
            this.comboBox_forceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_forceUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", comboBox_Font);
            this.comboBox_forceUnits.Items.AddRange(new object[] {
            "lbf",
            "kgf",
            "N",
            "kN",
            "gf",
            "tf",
            "mV/V"});
            this.comboBox_forceUnits.Location = new System.Drawing.Point(500, 218);
            this.comboBox_forceUnits.Name = "comboBox_forceUnits";
            this.comboBox_forceUnits.Size = new System.Drawing.Size(comboBox_Size[0], comboBox_Size[1]);
            this.comboBox_forceUnits.SelectedIndexChanged += new System.EventHandler(this.comboBox_forceUnits_SelectedIndexChanged);
            // 
            // label_captureUnits
            // 
            this.label_captureUnits.Location = new System.Drawing.Point(420, 263);
            this.label_captureUnits.Name = "label_captureUnits";
            this.label_captureUnits.Size = new System.Drawing.Size(80, 20);
            this.label_captureUnits.Text = "Capture";
            // 
            // comboBox_captureUnits
            // 
            this.comboBox_captureUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_captureUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", comboBox_Font);
            this.comboBox_captureUnits.Items.AddRange(new object[] {
            "Force",
            "Meter reading",
            "Force / meter reading"});
            this.comboBox_captureUnits.Location = new System.Drawing.Point(500, 258);
            this.comboBox_captureUnits.Name = "comboBox_captureUnits";
            this.comboBox_captureUnits.Size = new System.Drawing.Size(comboBox_Size[0], comboBox_Size[1]);
            this.comboBox_captureUnits.SelectedIndex = 0;
            // 
            // checkBox_averageReadings
            // 
            this.checkBox_averageReadings.Location = new System.Drawing.Point(500, 300);
            this.checkBox_averageReadings.Name = "checkBox_averageReadings";
            this.checkBox_averageReadings.Size = new System.Drawing.Size(181, 24);
            this.checkBox_averageReadings.Text = "Average readings";
            this.checkBox_averageReadings.CheckedChanged += new System.EventHandler(this.checkBox_averageReadings_CheckedChanged);
            // 
            // pictureBox_mainLogo
            // 
            this.pictureBox_mainLogo.Location = new System.Drawing.Point(420, 335);
            this.pictureBox_mainLogo.Name = "pictureBox_mainLogo";
            this.pictureBox_mainLogo.Size = new System.Drawing.Size(260, 50);
            this.pictureBox_mainLogo.TabStop = false;
            // 
            // textBox_settingStatus
            // 
            this.textBox_settingStatus.Location = new System.Drawing.Point(700, 10);
            this.textBox_settingStatus.Name = "textBox_settingStatus";
            this.textBox_settingStatus.ReadOnly = true;
            this.textBox_settingStatus.Size = new System.Drawing.Size(305, 380);
            this.textBox_settingStatus.Text = "";
            // 
            // dataGridView_liveReading
            // 
            this.dataGridView_liveReading.AllowUserToAddRows = false;
            this.dataGridView_liveReading.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_liveReading.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_liveAppliedLoad});
            this.dataGridView_liveReading.ContextMenuStrip = this.contextMenu_liveReading;
            this.dataGridView_liveReading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_liveReading.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_liveReading.Name = "dataGridView_liveReading";
            this.dataGridView_liveReading.RowTemplate.Height = 36;
            this.dataGridView_liveReading.Size = new System.Drawing.Size(1016, 290);
            // 
            // column_liveAppliedLoad
            // 
            this.column_liveAppliedLoad.HeaderText = "Applied Load";
            this.column_liveAppliedLoad.Name = "column_liveAppliedLoad";
            // 
            // contextMenu_liveReading
            // 
            this.contextMenu_liveReading.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.copyToolStripMenuItem});
            this.contextMenu_liveReading.Name = "contextMenu_liveReading";
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // tabPage_Report
            // 
            this.tabPage_Report.Controls.Add(this.tabControl_reports);
            this.tabPage_Report.Controls.Add(this.checkBox_compression);
            this.tabPage_Report.Controls.Add(this.checkBox_Tension);
            this.tabPage_Report.Controls.Add(this.checkBox_incColumnHeaders);
            this.tabPage_Report.Controls.Add(this.checkBox_incError);
            this.tabPage_Report.Controls.Add(this.checkBox_incForceUnits);
            this.tabPage_Report.Controls.Add(this.label_exportFormat);
            this.tabPage_Report.Controls.Add(this.comboBox_exportFormat);
            this.tabPage_Report.Controls.Add(this.button_export);
            this.tabPage_Report.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Report.Name = "tabPage_Report";
            this.tabPage_Report.Size = new System.Drawing.Size(1016, 694);
            this.tabPage_Report.Text = "Report";
            this.tabPage_Report.Click += new System.EventHandler(this.tabPage_Report_Click);
            // 
            // tabControl_reports
            // 
            this.tabControl_reports.Controls.Add(this.tabPage_compressionReport);
            this.tabControl_reports.Controls.Add(this.tabPage_tensionReport);
            this.tabControl_reports.Location = new System.Drawing.Point(10, 10);
            this.tabControl_reports.Name = "tabControl_reports";
            this.tabControl_reports.SelectedIndex = 0;
            this.tabControl_reports.Size = new System.Drawing.Size(995, 560);
            // 
            // tabPage_compressionReport
            // 
            this.tabPage_compressionReport.Controls.Add(this.dataGridView_CompressionReport);
            this.tabPage_compressionReport.Name = "tabPage_compressionReport";
            this.tabPage_compressionReport.Text = "Compression Report";
            // 
            // dataGridView_CompressionReport
            // 
            this.dataGridView_CompressionReport.AllowUserToAddRows = false;
            this.dataGridView_CompressionReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_CompressionReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_compressionAppliedLoad});
            this.dataGridView_CompressionReport.ContextMenuStrip = this.contextMenu_compression;
            this.dataGridView_CompressionReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_CompressionReport.Name = "dataGridView_CompressionReport";
            // 
            // column_compressionAppliedLoad
            // 
            this.column_compressionAppliedLoad.HeaderText = "Applied Load";
            this.column_compressionAppliedLoad.Name = "column_compressionAppliedLoad";
            // 
            // contextMenu_compression
            // 
            this.contextMenu_compression.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllCompression,
            this.copyCompression});
            this.contextMenu_compression.Name = "contextMenu_compression";
            // 
            // selectAllCompression
            // 
            this.selectAllCompression.Name = "selectAllCompression";
            this.selectAllCompression.Text = "Select All";
            this.selectAllCompression.Click += new System.EventHandler(this.selectAllCompression_Click);
            // 
            // copyCompression
            // 
            this.copyCompression.Name = "copyCompression";
            this.copyCompression.Text = "Copy";
            this.copyCompression.Click += new System.EventHandler(this.copyCompression_Click);
            // 
            // tabPage_tensionReport
            // 
            this.tabPage_tensionReport.Controls.Add(this.dataGridView_TensionReport);
            this.tabPage_tensionReport.Name = "tabPage_tensionReport";
            this.tabPage_tensionReport.Text = "Tension Report";
            // 
            // dataGridView_TensionReport
            // 
            this.dataGridView_TensionReport.AllowUserToAddRows = false;
            this.dataGridView_TensionReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_TensionReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_tensionAppliedLoad});
            this.dataGridView_TensionReport.ContextMenuStrip = this.contextMenu_tension;
            this.dataGridView_TensionReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_TensionReport.Name = "dataGridView_TensionReport";
            // 
            // column_tensionAppliedLoad
            // 
            this.column_tensionAppliedLoad.HeaderText = "Applied Load";
            this.column_tensionAppliedLoad.Name = "column_tensionAppliedLoad";
            // 
            // contextMenu_tension
            // 
            this.contextMenu_tension.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllTension,
            this.copyTension});
            this.contextMenu_tension.Name = "contextMenu_tension";
            // 
            // selectAllTension
            // 
            this.selectAllTension.Name = "selectAllTension";
            this.selectAllTension.Text = "Select All";
            this.selectAllTension.Click += new System.EventHandler(this.selectAllTension_Click);
            // 
            // copyTension
            // 
            this.copyTension.Name = "copyTension";
            this.copyTension.Text = "Copy";
            this.copyTension.Click += new System.EventHandler(this.copyTension_Click);
            // 
            // checkBox_compression
            // 
            this.checkBox_compression.Location = new System.Drawing.Point(10, 585);
            this.checkBox_compression.Name = "checkBox_compression";
            this.checkBox_compression.Size = new System.Drawing.Size(110, 24);
            this.checkBox_compression.Text = "Compression";
            // 
            // checkBox_Tension
            // 
            this.checkBox_Tension.Location = new System.Drawing.Point(125, 585);
            this.checkBox_Tension.Name = "checkBox_Tension";
            this.checkBox_Tension.Size = new System.Drawing.Size(90, 24);
            this.checkBox_Tension.Text = "Tension";
            // 
            // checkBox_incColumnHeaders
            // 
            this.checkBox_incColumnHeaders.Location = new System.Drawing.Point(220, 585);
            this.checkBox_incColumnHeaders.Name = "checkBox_incColumnHeaders";
            this.checkBox_incColumnHeaders.Size = new System.Drawing.Size(165, 24);
            this.checkBox_incColumnHeaders.Text = "Include column headers";
            // 
            // checkBox_incError
            // 
            this.checkBox_incError.Location = new System.Drawing.Point(390, 585);
            this.checkBox_incError.Name = "checkBox_incError";
            this.checkBox_incError.Size = new System.Drawing.Size(130, 24);
            this.checkBox_incError.Text = "Include error %";
            this.checkBox_incError.CheckedChanged += new System.EventHandler(this.checkBox_incError_CheckedChanged);
            // 
            // checkBox_incForceUnits
            // 
            this.checkBox_incForceUnits.Location = new System.Drawing.Point(525, 585);
            this.checkBox_incForceUnits.Name = "checkBox_incForceUnits";
            this.checkBox_incForceUnits.Size = new System.Drawing.Size(140, 24);
            this.checkBox_incForceUnits.Text = "Include force units";
            // 
            // label_exportFormat
            // 
            this.label_exportFormat.Location = new System.Drawing.Point(680, 590);
            this.label_exportFormat.Name = "label_exportFormat";
            this.label_exportFormat.Size = new System.Drawing.Size(50, 20);
            this.label_exportFormat.Text = "Format";
            // 
            // comboBox_exportFormat
            // 
            this.comboBox_exportFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_exportFormat.Items.AddRange(new object[] {
            "xls",
            "csv",
            "txt",
            "pdf"});
            this.comboBox_exportFormat.Location = new System.Drawing.Point(735, 586);
            this.comboBox_exportFormat.Name = "comboBox_exportFormat";
            this.comboBox_exportFormat.Size = new System.Drawing.Size(100, 21);
            this.comboBox_exportFormat.SelectedIndex = 0;
            // 
            // button_export
            // 
            this.button_export.Font = new System.Drawing.Font("Microsoft Sans Serif", button_Font);
            this.button_export.Location = new System.Drawing.Point(875, 577);
            this.button_export.Name = "button_export";
            this.button_export.Size = new System.Drawing.Size(button_Size[0], button_Size[1]);
            this.button_export.Text = "Export";
            this.button_export.Click += new System.EventHandler(this.button_export_Click);
            // 
            // tabPage_About
            // 
            this.tabPage_About.Controls.Add(this.panel_about);
            this.tabPage_About.Location = new System.Drawing.Point(4, 22);
            this.tabPage_About.Name = "tabPage_About";
            this.tabPage_About.Size = new System.Drawing.Size(1016, 694);
            this.tabPage_About.Text = "About";
            // 
            // panel_about
            // 
            this.panel_about.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_about.Location = new System.Drawing.Point(0, 0);
            this.panel_about.Name = "panel_about";
            this.panel_about.Size = new System.Drawing.Size(1016, 694);
            // 
            // panel_resetMeter
            // 
            this.panel_resetMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_resetMeter.Controls.Add(this.label_resetMeter);
            this.panel_resetMeter.Controls.Add(this.textBox_resetMeter);
            this.panel_resetMeter.Controls.Add(this.progressBar_resetMeter);
            this.panel_resetMeter.Location = new System.Drawing.Point(262, 140);
            this.panel_resetMeter.Name = "panel_resetMeter";
            this.panel_resetMeter.Size = new System.Drawing.Size(500, 420);
            this.panel_resetMeter.Visible = false;
            // 
            // label_resetMeter
            // 
            this.label_resetMeter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_resetMeter.Location = new System.Drawing.Point(10, 10);
            this.label_resetMeter.Name = "label_resetMeter";
            this.label_resetMeter.Size = new System.Drawing.Size(478, 25);
            this.label_resetMeter.Text = "Resetting Meter";
            // 
            // textBox_resetMeter
            // 
            this.textBox_resetMeter.Location = new System.Drawing.Point(10, 40);
            this.textBox_resetMeter.Name = "textBox_resetMeter";
            this.textBox_resetMeter.ReadOnly = true;
            this.textBox_resetMeter.Size = new System.Drawing.Size(478, 330);
            this.textBox_resetMeter.Text = "";
            // 
            // progressBar_resetMeter
            // 
            this.progressBar_resetMeter.Location = new System.Drawing.Point(10, 382);
            this.progressBar_resetMeter.Name = "progressBar_resetMeter";
            this.progressBar_resetMeter.Size = new System.Drawing.Size(478, 23);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.panel_resetMeter);
            this.Controls.Add(this.tabControl);
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Syrevia Calibrator";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Meters.ResumeLayout(false);
            this.tabPage_Meters.PerformLayout();
            this.groupBox_meters.ResumeLayout(false);
            this.groupBox_loadCell.ResumeLayout(false);
            this.groupBox_loadCell.PerformLayout();
            this.tabPage_liveReading.ResumeLayout(false);
            this.splitContainer_liveReadings.Panel1.ResumeLayout(false);
            this.splitContainer_liveReadings.Panel1.PerformLayout();
            this.splitContainer_liveReadings.Panel2.ResumeLayout(false);
            this.splitContainer_liveReadings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_refreshSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_decimalPrecision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_gridFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_dataPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_numberRuns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mainLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_liveReading)).EndInit();
            this.contextMenu_liveReading.ResumeLayout(false);
            this.tabPage_Report.ResumeLayout(false);
            this.tabControl_reports.ResumeLayout(false);
            this.tabPage_compressionReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CompressionReport)).EndInit();
            this.contextMenu_compression.ResumeLayout(false);
            this.tabPage_tensionReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TensionReport)).EndInit();
            this.contextMenu_tension.ResumeLayout(false);
            this.tabPage_About.ResumeLayout(false);
            this.panel_resetMeter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label New_CoeffLabel(int b, int x)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Font = new System.Drawing.Font("Microsoft Sans Serif", coeffLabel_Font);
            label.Location = new System.Drawing.Point(x, 197 + (b * coeffLabel_Size[1]));
            label.Size = new System.Drawing.Size(coeffLabel_Size[0], coeffLabel_Size[1]);
            label.Text = "B" + b;
            return label;
        }

        private System.IO.Ports.SerialPort serialPort;
        private System.ComponentModel.BackgroundWorker backgroundWorker_detectDevices;
        private System.Windows.Forms.Timer timer_readSerial;
        private System.Windows.Forms.Timer timer_flashDetectDevice;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_coeffs;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItem_file;
        private System.Windows.Forms.MenuItem menuItem_exit;
        private System.Windows.Forms.MenuItem menuItem_help;
        private System.Windows.Forms.MenuItem menuItem_aboutSyrevia;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Meters;
        private System.Windows.Forms.GroupBox groupBox_meters;
        private System.Windows.Forms.Label label_meterSelect;
        private System.Windows.Forms.ComboBox comboBox_meterSelect;
        private System.Windows.Forms.Label label_comPort;
        private System.Windows.Forms.ComboBox comboBox_comPort;
        private System.Windows.Forms.Label label_baudRate;
        private System.Windows.Forms.ComboBox comboBox_baudRate;
        private System.Windows.Forms.Label label_meterSerialSelect;
        private System.Windows.Forms.ComboBox comboBox_meterSerial;
        private System.Windows.Forms.Button button_refreshPorts;
        private System.Windows.Forms.Button button_checkPort;
        private System.Windows.Forms.Button button_portOpen;
        private System.Windows.Forms.Button button_liveReading;
        private System.Windows.Forms.GroupBox groupBox_loadCell;
        private System.Windows.Forms.Label label_loadCellSelect;
        private System.Windows.Forms.ComboBox comboBox_loadCellSelect;
        private System.Windows.Forms.Label label_coeffFile;
        private System.Windows.Forms.TextBox textBox_coeffFile;
        private System.Windows.Forms.Label label_coeffForceUnits;
        private System.Windows.Forms.ComboBox comboBox_coeffForceUnits;
        private System.Windows.Forms.Label label_compressionCoeffs;
        private System.Windows.Forms.Label label_tensionCoeffs;
        private System.Windows.Forms.RichTextBox textBox_compressionCoeffs;
        private System.Windows.Forms.RichTextBox textBox_tensionCoeffs;
        private System.Windows.Forms.Button button_newLoadCell;
        private System.Windows.Forms.Button button_coeffUpdate;
        private System.Windows.Forms.Button button_saveCoeffs;
        private System.Windows.Forms.Button button_discardCoeffs;
        private System.Windows.Forms.ProgressBar progressBar_comDetect;
        private System.Windows.Forms.Label label_testString;
        private System.Windows.Forms.Label label_detectingDevices;
        private System.Windows.Forms.TabPage tabPage_liveReading;
        private System.Windows.Forms.SplitContainer splitContainer_liveReadings;
        private System.Windows.Forms.TextBox textBox_meterReadingEngingeeringUnits;
        private System.Windows.Forms.Label label_live;
        private System.Windows.Forms.Label label_hold;
        private System.Windows.Forms.Label label_serialLive;
        private System.Windows.Forms.Label label_disableMeters;
        private System.Windows.Forms.Label label_peak;
        private System.Windows.Forms.RichTextBox textBox_peakReading;
        private System.Windows.Forms.Label label_direcMeterReading;
        private System.Windows.Forms.TextBox textBox_direcMeterReading;
        private System.Windows.Forms.Label label_rawInput;
        private System.Windows.Forms.TextBox textBox_rawInput;
        private System.Windows.Forms.Label label_rawOutput;
        private System.Windows.Forms.TextBox textbox_rawOutput;
        private System.Windows.Forms.Label label_forceTypeCaption;
        private System.Windows.Forms.Label label_forceType;
        private System.Windows.Forms.Label label_meterSerialCaption;
        private System.Windows.Forms.Label label_meterSerial;
        private System.Windows.Forms.Label label_refreshSpeed;
        private System.Windows.Forms.TrackBar trackBar_refreshSpeed;
        private System.Windows.Forms.Label label_decimalPrecision;
        private System.Windows.Forms.TrackBar trackBar_decimalPrecision;
        private System.Windows.Forms.Label label_gridFontSize;
        private System.Windows.Forms.TrackBar trackBar_gridFontSize;
        private System.Windows.Forms.Label label_dataPoints;
        private System.Windows.Forms.TrackBar trackBar_dataPoints;
        private System.Windows.Forms.Label label_numberRuns;
        private System.Windows.Forms.TrackBar trackBar_numberRuns;
        private System.Windows.Forms.Button button_enableRead;
        private System.Windows.Forms.Button button_disableRead;
        private System.Windows.Forms.Button button_tare;
        private System.Windows.Forms.Button button_captureData;
        private System.Windows.Forms.Label label_forceMode;
        private System.Windows.Forms.ComboBox comboBox_forceMode;
        private System.Windows.Forms.Label label_forceUnits;
        private System.Windows.Forms.ComboBox comboBox_forceUnits;
        private System.Windows.Forms.Label label_captureUnits;
        private System.Windows.Forms.ComboBox comboBox_captureUnits;
        private System.Windows.Forms.CheckBox checkBox_averageReadings;
        private System.Windows.Forms.PictureBox pictureBox_mainLogo;
        private System.Windows.Forms.RichTextBox textBox_settingStatus;
        private System.Windows.Forms.DataGridView dataGridView_liveReading;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_liveAppliedLoad;
        private System.Windows.Forms.ContextMenuStrip contextMenu_liveReading;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage_Report;
        private System.Windows.Forms.TabControl tabControl_reports;
        private System.Windows.Forms.TabPage tabPage_compressionReport;
        private System.Windows.Forms.DataGridView dataGridView_CompressionReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_compressionAppliedLoad;
        private System.Windows.Forms.ContextMenuStrip contextMenu_compression;
        private System.Windows.Forms.ToolStripMenuItem selectAllCompression;
        private System.Windows.Forms.ToolStripMenuItem copyCompression;
        private System.Windows.Forms.TabPage tabPage_tensionReport;
        private System.Windows.Forms.DataGridView dataGridView_TensionReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_tensionAppliedLoad;
        private System.Windows.Forms.ContextMenuStrip contextMenu_tension;
        private System.Windows.Forms.ToolStripMenuItem selectAllTension;
        private System.Windows.Forms.ToolStripMenuItem copyTension;
        private System.Windows.Forms.CheckBox checkBox_compression;
        private System.Windows.Forms.CheckBox checkBox_Tension;
        private System.Windows.Forms.CheckBox checkBox_incColumnHeaders;
        private System.Windows.Forms.CheckBox checkBox_incError;
        private System.Windows.Forms.CheckBox checkBox_incForceUnits;
        private System.Windows.Forms.Label label_exportFormat;
        private System.Windows.Forms.ComboBox comboBox_exportFormat;
        private System.Windows.Forms.Button button_export;
        private System.Windows.Forms.TabPage tabPage_About;
        private System.Windows.Forms.Panel panel_about;
        private System.Windows.Forms.Panel panel_resetMeter;
        private System.Windows.Forms.Label label_resetMeter;
        private System.Windows.Forms.RichTextBox textBox_resetMeter;
        private System.Windows.Forms.ProgressBar progressBar_resetMeter;
    }
}
