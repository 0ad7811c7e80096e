/*
 * Detects serial instruments on a list of COM ports, handles keyboard shortcuts on the main tab
 * control, and resets DSC and HADI meters. Discover_Devices runs on a BackgroundWorker and calls
 * the Try_Hello_* probes one after another. The probes share the form's serialPort field: each
 * sets its port and baud rate, opens it and closes it again before the next probe. The result is a
 * list of "port,baud,type,reply" strings. For a reset, HADI meters are reconfigured synchronously
 * on the UI thread. For DSC meters the current settings are read first, then a SerialPort is
 * handed to a worker that runs Reset_Sequence, and its completion handler reads the settings back
 * and refreshes the port list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO.Ports;
using System.Threading;

using Excel = Microsoft.Office.Interop.Excel;


using System.DirectoryServices;
using System.Data.OleDb;


namespace MeterProgram
{
    public partial class MainForm : Form
    {
        //
        //Device detection subroutines
        //
        #region DETECT DEVICE CODE

        #region discover device subroutine

        private String[] Discover_Devices(String[] comPorts, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Progress accumulates across all ports. Each probe adds 100/(ports*17) using integer
            // division: with 2 ports that is 100/34 = 2 per probe, and with 7 ports it is 100/119
            // = 0, so the bar only moves when a device is found.
            int percent_done = 0;
            int i;
            String hello_reply = null;
            // Starts as null; resizing it to length 0 below makes an empty comPorts list return an
            // empty array rather than null, and lets the loop read device_list.Length safely.
            String[] device_list = null;

            // Cancellation is looked at only here, before any port is probed; setting e.Cancel
            // marks the worker's run as cancelled.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }

            Array.Resize(ref device_list, 0);
            // Each port is tried in a fixed order: DMP at 2 baud rates, then HADI, DSC and M4215
            // at 5 each, 17 probes in all. The first non-empty reply records an entry, and
            // continue skips the remaining probes, so a port yields at most one entry.
            for (i = 0; i < comPorts.Length; i++)
            {
                // dmp check
                hello_reply = this.Try_Hello_DMP("IDN?\r", comPorts[i], 9600);
                // 100/(comPorts.Length*17) is the progress share of one probe; a failed probe only
                // advances the bar by this step.
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    // Entry layout is port, baud, type tag and the probe's reply, separated by
                    // commas, e.g. "COM3,9600,DMP40,<reply>"; callers split on commas, so the
                    // reply text follows the third comma.
                    device_list[device_list.Length - 1] = comPorts[i] + ",9600," + "DMP40," + hello_reply; 
                    // A match jumps progress to the end of this port's share: with 2 ports, a
                    // match on port 0 sets 1*(100/2) = 50, however many probes ran.
                    percent_done = (i+1) * (100 / comPorts.Length);
                    continue;
                }

                // Second and last DMP attempt; the DMP probe is not tried above 19200.
                hello_reply = this.Try_Hello_DMP("IDN?\r", comPorts[i], 19200);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",19200," + "DMP40," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }


                // ldu check
                hello_reply = this.Try_Hello_LDU("RS\r", comPorts[i], 9600);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",9600," + "HADI," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_LDU("RS\r", comPorts[i], 19200);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",19200," + "HADI," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_LDU("RS\r", comPorts[i], 38400);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",38400," + "HADI," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_LDU("RS\r", comPorts[i], 57600);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",57600," + "HADI," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_LDU("RS\r", comPorts[i], 115200);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",115200," + "HADI," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                // dsc check
                hello_reply = this.Try_Hello_DSC("!001:SERH?\r", "!001:SERL?\r", comPorts[i], 9600);
                percent_done = percent_done + (100/(comPorts.Length*17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",9600," + "DSC,"+hello_reply;
                    percent_done = (i + 1)*(100/comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_DSC("!001:SERH?\r", "!001:SERL?\r", comPorts[i], 19200);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",19200," + "DSC," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_DSC("!001:SERH?\r", "!001:SERL?\r", comPorts[i], 38400);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",38400," + "DSC," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_DSC("!001:SERH?\r", "!001:SERL?\r", comPorts[i], 57600);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",57600," + "DSC," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_DSC("!001:SERH?\r", "!001:SERL?\r", comPorts[i], 115200);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",115200," + "DSC," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                // m4215 check
                hello_reply = this.Try_Hello_M4215("@001H\r", comPorts[i], 9600);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",9600," + "M4215," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_M4215("@001H\r", comPorts[i], 19200);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",19200," + "M4215," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_M4215("@001H\r", comPorts[i], 38400);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",38400," + "M4215," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_M4215("@001H\r", comPorts[i], 57600);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",57600," + "M4215," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }

                hello_reply = this.Try_Hello_M4215("@001H\r", comPorts[i], 115200);
                percent_done = percent_done + (100 / (comPorts.Length * 17));
                worker.ReportProgress(percent_done);
                if (string.IsNullOrEmpty(hello_reply) == false)
                {
                    Array.Resize(ref device_list, device_list.Length + 1);
                    device_list[device_list.Length - 1] = comPorts[i] + ",115200," + "M4215," + hello_reply;
                    percent_done = (i + 1) * (100 / comPorts.Length);
                    continue;
                }
            }
            // Integer steps can stop short of 100: with 3 ports each share is 33, so three matches
            // reach only 99. This final report brings the bar to 100.
            worker.ReportProgress(100);
            return device_list;
        }
        #endregion

        #region M4215 device check and data extraction
        /// <summary>
        /// Sends the hello string, reads one line and returns the text between the two '#' markers
        /// minus some framing characters, or null on any failure.
        /// </summary>
        private String Try_Hello_M4215(String hello, String comPort, int baudrate)
        {
            String data_extracted = null;

            String return_string;
            int left_zero = 0, right_zero = 0;

            serialPort.PortName = comPort;
            serialPort.BaudRate = baudrate;
            // The 300 ms read timeout keeps a silent port from stalling the scan; ReadLine waits
            // for the port's NewLine, which is "\n" unless it is set elsewhere.
            serialPort.ReadTimeout = 300; 

            try
            {
                serialPort.Open();

                serialPort.Write(hello);
                data_extracted = serialPort.ReadLine();

                // left_zero is one past the first '#' and right_zero is the last '#'. Worked
                // example: '#' at 0 and 20 gives a start of 2 and a length of (20-1)-8 = 11, i.e.
                // indexes 2..12, dropping the character after the first '#' and the 7 before the
                // last.
                left_zero = data_extracted.IndexOf('#') + 1;
                right_zero = data_extracted.LastIndexOf('#');

                return_string = data_extracted.Substring(left_zero + 1, ((right_zero - left_zero) - (1 + 7)));

                // Reached only when every step succeeded. A timeout, a reply without '#', or a
                // negative computed length makes Substring throw, and the catch returns null.
                serialPort.Close();
            }
            catch (Exception)
            {
                serialPort.Close();
                return_string =null;
            }

            return return_string;
        }
        #endregion

        #region dsc device check and data extraction
        /// <summary>
        /// Asks for the high and low halves of a serial number, parses each as an integer and
        /// returns high*65536+low as text, or null if anything fails.
        /// </summary>
        private String Try_Hello_DSC(String serialHigh,String serialLow, String comPort, int baudrate)
        {
            char[] charDataReceived=null;
            String returnString = null;
            String HighSerialNum = null, LowSerialNum = null;

            serialPort.PortName = comPort;
            serialPort.BaudRate = baudrate;
            serialPort.ReadTimeout = 300;

            // One 12-char buffer is shared by both reads, so the second read overwrites the first
            // reply in place.
            Array.Resize(ref charDataReceived, 12);

            try {
                serialPort.Open();


                serialPort.Write(serialHigh);
                // The 40 ms pause gives the reply time to arrive. Read then returns whatever is
                // buffered, up to 12 chars, and waits at most 300 ms for the first one.
                System.Threading.Thread.Sleep(40);
                serialPort.Read(charDataReceived, 0, 12);
                HighSerialNum = new string(charDataReceived);

                // Convert.ToInt32 throws on non-numeric text, which lands in the catch. A port
                // therefore counts as DSC only if both replies parse as integers.
                int intHighSerial = Convert.ToInt32(HighSerialNum);
                serialPort.Write(serialLow);
                System.Threading.Thread.Sleep(40);
                serialPort.Read(charDataReceived, 0, 12);
                LowSerialNum = new string(charDataReceived);

                int intLowSerial = Convert.ToInt32(LowSerialNum);

                serialPort.Close();
                // Example: a high reply of 1 and a low reply of 2 give 1*65536 + 2 = 65538.
                returnString = Convert.ToString((intHighSerial * 65536) + intLowSerial);
            }
            catch (Exception)
            {
                serialPort.Close();
                returnString =null;
            }

            return returnString;
        }


        #endregion
        
        #region hadi device check and data extraction
        /// <summary>
        /// Sends one command, reads up to '\r' and returns the reply without its first two
        /// characters, or null on timeout or error.
        /// </summary>
        private String Try_Hello_LDU(String serial, String comPort, int baudrate)
        {
            String data_received = null;
            serialPort.PortName = comPort;
            serialPort.BaudRate = baudrate;
            serialPort.ReadTimeout = 300;
            String return_string;
            try {
                serialPort.Open();
                serialPort.Write(serial);
                // The 50 ms pause lets the meter start answering before ReadTo, which then waits
                // up to 300 ms for '\r'.
                System.Threading.Thread.Sleep(50);
                data_received = serialPort.ReadTo("\r");
                // Drops the first two characters: a reply "ab1234" returns "1234". A reply shorter
                // than 2 characters throws, and the catch returns null.
                data_received = data_received.Substring(2, data_received.Length - 2);
                serialPort.Close();
                return_string = data_received;
            }
            catch (Exception)
            {
                // DiscardInBuffer and DiscardOutBuffer throw on a closed port, so they run only if
                // Open succeeded. This clears leftover bytes before the next probe reuses the
                // port.
                if (serialPort.IsOpen)
                {
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                }
                serialPort.Close();
                return_string =null;
            }

            return return_string;
        }
        #endregion

        #region dmp device check and data extraction
        /// <summary>
        /// Talks through an adapter that takes "++" commands. It makes sure the target address is
        /// 4, sends the identification query and returns the third comma-separated field of the
        /// answer.
        /// </summary>
        private String Try_Hello_DMP(String serial, String comPort, int baudrate)
        {
            String data_received = null;
            String return_string = null;

            serialPort.PortName = comPort;
            serialPort.BaudRate = baudrate;
            serialPort.ReadTimeout = 300;

            try
            {
                serialPort.Open();
                // Asks the adapter for its current address; the reply is read up to '\r'.
                serialPort.Write("++addr\r");
                System.Threading.Thread.Sleep(50);
                data_received = serialPort.ReadTo("\r");

                // "ERR" is turned into an exception so that it follows the same catch path as a
                // timeout and returns null.
                if (data_received == "ERR")
                {
                    throw new TimeoutException();
                }
                else if (data_received != "4")
                {
                    // Any address other than "4" is replaced with 4; no reply is read for this
                    // command.
                    serialPort.Write("++addr 4\r");
                    System.Threading.Thread.Sleep(50);
                }

                serialPort.Write(serial);
                System.Threading.Thread.Sleep(50);
                // The first two ReadTo calls discard the text up to each of the first two commas.
                // Example: "A,B,C,D" returns "C", and a reply with fewer than three commas times
                // out.
                serialPort.ReadTo(",");
                serialPort.ReadTo(",");
                return_string = serialPort.ReadTo(",");
                // DCL is written after the field is read and before closing, with a 50 ms pause so
                // it goes out before Close.
                serialPort.Write("DCL\r");
                System.Threading.Thread.Sleep(50);
                serialPort.Close();
            }
            catch (Exception)
            {
                if (serialPort.IsOpen)
                {
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                }
                serialPort.Close();
                return_string = null;
            }

            return return_string;
        }
        #endregion

        #endregion

        //
        //
        #region LIVE READING TAB CODE
        //
        private void timer_flashDetectDevice_Tick(object sender, EventArgs e)
        {
            // Each tick flips the label's visibility, so the detecting message blinks at the
            // timer's interval.
            if (label_detectingDevices.Visible == false)
            {
                label_detectingDevices.Visible = true;
            }
            else
            {
                label_detectingDevices.Visible = false;
            }
        }
        #endregion

        //
        //Responds to key pressed
        //
        #region KEYUP
        private void tabControl_KeyUp(object sender, KeyEventArgs e)
        {
            //Reset the DSC gauge
            if ((e.KeyCode == Keys.R && e.Shift && e.Control) && comboBox_meterSelect.Text == "DSC")
            {
                // Ctrl+Shift+R resets only when the selector reads "DSC"; any other type gets an
                // information box instead. Ctrl+Shift+T below does the same for "HADI", so each
                // shortcut belongs to one meter type.
                this.Reset_Meter();
            }
            else if ((e.KeyCode == Keys.R && e.Shift && e.Control) && (comboBox_meterSelect.Text != "DSC"))
            {
                MessageBox.Show("Cannot reset this meter type.", "No reset", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //Reset the Hadi gauge
            if ((e.KeyCode == Keys.T && e.Shift && e.Control) && comboBox_meterSelect.Text == "HADI")
            {
                this.Reset_Meter();
            }
            else if ((e.KeyCode == Keys.T && e.Shift && e.Control) && (comboBox_meterSelect.Text != "HADI"))
            {
                MessageBox.Show("Cannot reset this meter type.", "No reset", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Space triggers a capture unless a grid cell is being edited, so typing a space into
            // a cell is not taken as a capture.
            if (e.KeyCode == Keys.Space && !dataGridView_liveReading.IsCurrentCellInEditMode)
            {
                // Focus moves to the panel before the capture handler runs.
                splitContainer_liveReadings.Panel2.Focus();
                // The click handler is called directly with null sender and args.
                this.button_captureData_Click(null, null);
            }
            // Keys.Next is the Page Down key; unlike Space it captures even while a grid cell is
            // in edit mode.
            if (e.KeyCode == Keys.Next)
            {
                splitContainer_liveReadings.Panel2.Focus();
                this.button_captureData_Click(null, null);
            }
        }
        #endregion 

        //
        //Reset the gauges
        //
        #region RESET METER

        private void Reset_Meter()
        {
            // Reset_Meter uses the selected COM port and baud rate. The HADI branch runs its whole
            // command sequence here on the UI thread. The DSC branch only reads the current
            // settings here and leaves the writes to a background worker. KeyUp calls this only
            // when the selector reads "DSC" or "HADI".
            SerialPort port = null;
            BackgroundWorker resetWorker = null;

            //Create the worker that runs the reset sequence
            resetWorker = new BackgroundWorker();
            // Only the DSC branch starts this worker; the HADI branch never uses it.
            resetWorker.WorkerReportsProgress = true;
            resetWorker.WorkerSupportsCancellation = true;
            resetWorker.DoWork += new DoWorkEventHandler(backgroundWorker_resetMeter_DoWork);
            resetWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_resetMeter_RunWorkerCompleted);
            resetWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_resetMeter_ProgressChanged);

            //Create access to the port the gauge is on
            port = new SerialPort();

            //Check to see what port the gauge is on, and error check
            port.PortName = this.comboBox_comPort.Text;
            port.BaudRate = Convert.ToInt32(this.comboBox_baudRate.Text);
            // The 2000 ms timeout applies to every ReadTo and Read below; a timeout throws into
            // that branch's catch.
            port.ReadTimeout = 2000;

            
            this.panel_resetMeter.Visible = true;
            this.panel_resetMeter.BringToFront();
            
            // The HADI branch blocks the UI thread for the whole exchange, including the 50 ms
            // sleeps between commands.
            if (comboBox_meterSelect.Text == "HADI")
            {
                try
                {
                    port.Open();
                    textBox_resetMeter.Text = "Running Meter Diagnostics \n\nResetting Settings...\n\n";
                    
                    String passCode = null;
                    // Each of the 4 passes first unlocks the meter with a fresh passcode, then
                    // sends one setting selected by i and reports ERR or OK in the text box.
                    for (int i=0; i<4; i++)
                    {
                        port.Write("CE\r");
                        System.Threading.Thread.Sleep(50);
                            
                        // The passcode is the CE reply without its first two characters; a reply
                        // shorter than 2 characters throws and aborts the reset.
                        passCode = port.ReadTo("\r").Substring(2);

                        System.Threading.Thread.Sleep(50);
                        // Echoing the passcode back with CE is done before each setting command in
                        // this loop.
                        port.Write("CE" + passCode + "\r");
                        System.Threading.Thread.Sleep(50);

                        if (i == 0)
                        {
                            // A reply of exactly "ERR" counts as a failure; any other line is
                            // reported as OK.
                            port.Write("FP 0\r");
                            System.Threading.Thread.Sleep(50);
                            if (port.ReadTo("\r") == "ERR")
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Performing factory reset\nResult: ERR\n\n";
                            }
                            else
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Performing factory reset\nResult: OK\n\n";
                            }
                        }

                        if (i == 1)
                        {
                            port.Write("DP 5\r");
                            System.Threading.Thread.Sleep(50);
                            if (port.ReadTo("\r") == "ERR")
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Performing decimal point reset\nResult: ERR\n\n";
                            }
                            else
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Performing decimal point reset\nResult: OK\n\n";
                            }
                        }

                        if (i == 2)
                        {
                            port.Write("CI -999999\r");
                            System.Threading.Thread.Sleep(50);
                            if (port.ReadTo("\r") == "ERR")
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting max negative value to -999999\nResult: ERR\n\n";
                            }
                            else
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting max negative value to -999999\nResult: OK\n\n";
                            }
                        }

                        if (i == 3)
                        {
                            port.Write("ZR 999999\r");
                            System.Threading.Thread.Sleep(50);
                            if (port.ReadTo("\r") == "ERR")
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting zero range to 999999\nResult: ERR\n\n";
                            }
                            else
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting zero range to 999999\nResult: OK\n\n";
                            }
                        }
                        
                        // Any unread input is dropped so the next pass's ReadTo sees the reply to
                        // its own CE query.
                        port.DiscardInBuffer();
                        
                    }

                    // The final block reuses the passcode from the last pass instead of asking for
                    // a new one.
                    port.Write("CE" + passCode + "\r");
                    System.Threading.Thread.Sleep(50);

                    port.Write("CS\r");
                    System.Threading.Thread.Sleep(50);

                    // CS and UR 3 are written without reading their replies. The ReadTo after the
                    // next WP returns the first '\r'-terminated line still waiting, and that line
                    // is reported under the sampling-rate label.
                    port.Write("UR 3\r");
                    System.Threading.Thread.Sleep(50);

                    port.Write("WP\r");
                    System.Threading.Thread.Sleep(50);
                    if (port.ReadTo("\r") == "ERR")
                    {
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting sampling rate to 21 samples/second\nResult: ERR\n\n";
                    }
                    else
                    {
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting sampling rate to 21 samples/second\nResult: OK\n\n";
                    }
                    // This second WP is sent with no pause and no read before the next command.
                    port.Write("WP\r");

                    port.Write("FL 4\r");
                    System.Threading.Thread.Sleep(50);

                    port.Write("WP\r");
                    System.Threading.Thread.Sleep(50);
                    // The result after FL 4 is appended as a bare OK or ERR without a label.
                    if (port.ReadTo("\r") == "ERR")
                    {
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "ERR\n\n";
                    }
                    else
                    {
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "OK\n\n";
                    }
                    port.Write("WP\r");

                    // BR 19200 is answered and checked like the other settings.
                    port.Write("BR 19200\r");
                    System.Threading.Thread.Sleep(50);
                    if (port.ReadTo("\r") == "ERR")
                    {
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting baud rate to 19200\nResult: ERR\n\n";
                    }
                    else
                    {
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting baud rate to 19200\nResult: OK\n\n";
                    }
                    port.Write("WP\r");
                    // A 100 ms pause follows the last WP before SR is sent; SR's reply is not
                    // read.
                    System.Threading.Thread.Sleep(100);

                    port.Write("SR\r");
                    
                    // The modal box keeps the panel and its results visible until the user presses
                    // OK.
                    MessageBox.Show("Press OK to return", "Return", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    this.panel_resetMeter.Visible = false;
                    this.panel_resetMeter.Hide();
                }
                catch (Exception ex)
                {
                    // Buffers are discarded only if the port was opened; the finally below closes
                    // it either way.
                    if (port.IsOpen)
                    {
                        port.DiscardInBuffer();
                        port.DiscardOutBuffer();
                    }
                    
                    MessageBox.Show("Unable to resolve meter problem. Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.panel_resetMeter.Visible = false;
                    this.panel_resetMeter.Hide();
                }
                finally
                {
                    // Runs after both the success and the error path.
                    port.Close();
                }
            }

            // The DSC branch reads seven settings as a before picture, then hands the port to the
            // worker for the writes.
            if (comboBox_meterSelect.Text == "DSC")
            {
                try
                {
                    char[] charDataReceived = null;
                    String stringDataReceived;

                    // Each read fills this 12-char buffer, and it is cleared after every
                    // conversion so a shorter reply is padded with '\0' instead of showing
                    // characters from the previous reply.
                    Array.Resize(ref charDataReceived, 12); // resize the array to 12 elements
                    textBox_resetMeter.Text = "Running Meter Diagnostics \n\nCurrent Settings:";

                    port.Open();

                    // Each query follows the same pattern: write, wait 50 ms, read up to 12 chars,
                    // append the text under the setting's name.
                    port.Write("!001:SZ?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "\nSZ: " + stringDataReceived + "\n";

                    port.Write("!001:DP?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "DP: " + stringDataReceived + "\n";

                    port.Write("!001:DPB?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "DPB: " + stringDataReceived + "\n";

                    port.Write("!001:SERH?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "SERH: " + stringDataReceived + "\n";

                    port.Write("!001:SERL?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "SERL: " + stringDataReceived + "\n";
                    
                    port.Write("!001:BAUD?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "BAUD: " + stringDataReceived + "\n";

                    port.Write("!001:RATE?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "RATE: " + stringDataReceived + "\n\n";

                    // Closed before being handed over because Reset_Sequence opens it itself, and
                    // Open throws on a port that is already open.
                    port.Close();

                    // RunWorkerAsync returns at once; the panel stays visible until the completion
                    // handler hides it.
                    resetWorker.RunWorkerAsync(port);
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to resolve meter problem. Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.panel_resetMeter.Visible = false;
                    this.panel_resetMeter.Hide();
                }
                finally
                {
                    // Also runs after the worker has been started.
                    port.Close();
                }
            }
           
        }

        private void backgroundWorker_resetMeter_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = null;
            worker = sender as BackgroundWorker;

            // The SerialPort passed to RunWorkerAsync arrives as e.Argument; the worker is passed
            // along so Reset_Sequence can report progress.
            e.Result = this.Reset_Sequence((SerialPort)e.Argument, worker, e);
        }

        /// <summary>
        /// Writes the DSC settings in a fixed order and then a reset command, pausing after each
        /// write and reporting progress in steps of 20. It touches no controls, so it is fit for
        /// the worker thread.
        /// </summary>
        private int Reset_Sequence(SerialPort port, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Open sits outside the try, so a failure to open leaves nothing to close and reaches
            // the completion handler as e.Error.
            port.Open();
            try
            {
                worker.ReportProgress(0);
                port.Write("!001:DP=5\r");
                // The pauses add up to about 4.7 seconds; no reply is read in this method, so each
                // write relies on its pause.
                System.Threading.Thread.Sleep(700);
                port.Write("!001:DPB=1\r");
                // Two progress reports are sent back to back with no command between them.
                worker.ReportProgress(20);
                worker.ReportProgress(40);
                System.Threading.Thread.Sleep(40);
                port.Write("!001:BAUD=7\r");           //Set Baud Rate
                System.Threading.Thread.Sleep(500);
                worker.ReportProgress(60);
                System.Threading.Thread.Sleep(500);
                port.Write("!001:SZ=0.00000\r");
                System.Threading.Thread.Sleep(1000);
                worker.ReportProgress(80);
                System.Threading.Thread.Sleep(500);
                // RST is sent last, after all settings are written, followed by a 1500 ms wait
                // before 100% is reported.
                port.Write("!001:RST\r");
                System.Threading.Thread.Sleep(1500);
                worker.ReportProgress(100);
            }
            finally
            {
                port.Close();
            }
            // The result goes into e.Result.
            return 1;
        }

        /// <summary>
        /// Raised when Reset_Sequence ends. It reports an error, does nothing if cancelled, or
        /// reopens the port to read the settings back and refresh the port list.
        /// </summary>
        private void backgroundWorker_resetMeter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            char[] charDataReceived = null;
            SerialPort port =null;
            String stringDataReceived =null;
            
            // An exception thrown inside Reset_Sequence arrives here as e.Error and only its
            // message is shown.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
            }
            else
            {
                try
                {
                    port = new SerialPort();

                    //Check to see which port the device is running on, and error check
                    port.PortName = this.comboBox_comPort.Text;
                    // The read-back uses a fixed 115200 baud instead of the baud-rate box used
                    // before the reset.
                    port.BaudRate = 115200;
                    port.ReadTimeout = 2000;

                    Array.Resize(ref charDataReceived, 12);
                    // Appended below the before-reset listing so both sets of values can be
                    // compared in one text box.
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "\n\nSettings After Reset: \n";

                    // The same seven queries as before the reset, in the same order, so the two
                    // listings line up.
                    port.Open();
                    port.Write("!001:SZ?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "\nSZ: " + stringDataReceived + "\n";

                    port.Write("!001:DP?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "DP: " + stringDataReceived + "\n";

                    port.Write("!001:DPB?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "DPB: " + stringDataReceived + "\n";

                    port.Write("!001:SERH?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "SERH: " + stringDataReceived + "\n";

                    port.Write("!001:SERL?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "SERL: " + stringDataReceived + "\n";

                    port.Write("!001:BAUD?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "BAUD: " + stringDataReceived + "\n";

                    port.Write("!001:RATE?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(charDataReceived, 0, 12);
                    stringDataReceived = new string(charDataReceived);
                    Array.Clear(charDataReceived, 0, 12);
                    textBox_resetMeter.Text = textBox_resetMeter.Text + "RATE: " + stringDataReceived + "\n\n";

                    port.Close();

                    // Success is reported once all seven reads complete; any read timing out goes
                    // to the catch instead.
                    MessageBox.Show("Meter Reset Successful", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.panel_resetMeter.Visible = false;
                    this.panel_resetMeter.Hide();

                    // Refreshing the ports lets the list reflect the meter as it is after the
                    // reset.
                    this.button_refreshPorts_Click(null, null);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to resolve meter problem. Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.panel_resetMeter.Visible = false;
                    this.panel_resetMeter.Hide();
                }
                finally
                {
                    // The port is created at the start of the try, so it is closed here after both
                    // success and failure.
                    port.Close();
                }
               
            }
        }

        #endregion
    }
}
