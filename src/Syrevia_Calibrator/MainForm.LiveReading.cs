/*
 * Reads a load cell through a serial meter and shows the result as force, and manages the load
 * cell coefficient files and the capture grids. enable_read_Click opens serialPort and starts
 * timer_readSerial. Each tick sends the selected meter's command and parses the reply into a
 * number. That number goes through a fifth-order polynomial whose coefficients are held as strings
 * in compression_Coeffs or tension_Coeffs, and the result is rounded to a chosen step and checked
 * against the peak. Those arrays are only padded to six entries when the live reading tab is
 * selected, so that should happen before reading starts. disable_read_Click, or any port error
 * inside a tick, stops the timer and restores the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.ServiceProcess;
namespace MeterProgram
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form
    {




        private void Test_USB_Meter()
        {

        }

        /// <summary>
        /// Fills the load cell list from the .mhcoeff files in the Load Cells\Coefficient Files
        /// folder under the current working directory, creating that folder first if needed. It
        /// then selects the entry whose base name matches startingCell. startingCell may be a full
        /// path, as passed after saving, because only its name without extension is compared.
        /// </summary>
        private void Initialize_LoadCells(string startingCell) {
            string base_directory = null;
            string[] cellFiles = null;
            base_directory = System.IO.Directory.GetCurrentDirectory();
            if (!Directory.Exists(base_directory + @"\Load Cells\Coefficient Files\"))
            {
                Directory.CreateDirectory(base_directory + @"\Load Cells\Coefficient Files\");
            }
            comboBox_loadCellSelect.Items.Clear();
            cellFiles = Directory.GetFiles(base_directory + @"\Load Cells\Coefficient Files\", "*.mhcoeff");
            // With no files the list stays empty, the force mode and units selections are left as
            // they were, and the user is told to create one.
            if (cellFiles.Length == 0)
            {
                MessageBox.Show("No load cell coefficient files found. Please use the \"New\" button to create one.", "No Load Cells", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Both selections go back to their first entry each time the list is rebuilt.
                comboBox_forceMode.SelectedIndex = 0;
                comboBox_forceUnits.SelectedIndex = 0;
                for (int i = 0; i < cellFiles.Length; i = i + 1) {
                    comboBox_loadCellSelect.Items.Add(Path.GetFileNameWithoutExtension(cellFiles[i]));
                }
                comboBox_loadCellSelect.SelectedItem = Path.GetFileNameWithoutExtension(startingCell);
            }
        }

        /// <summary>
        /// Ends the application's message loop, which closes all of its forms.
        /// </summary>
        void Exit_Program(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Returns the arithmetic mean of the queued readings rounded to five decimal places,
        /// working on a copied array so the queue itself is not changed. For 1.2, 1.4 and 1.3 the
        /// sum 3.9 over a count of 3 gives 1.3. An empty queue gives 0/0, which is NaN for doubles.
        /// </summary>
        private double average_reading(Queue<double> avg_list) {
            double sum = 0;
            double[] avg_array = null;
            avg_array = avg_list.ToArray();
            for (int i = 0; i < avg_array.Length; i = i+1) {
                sum = sum + avg_array[i];
            }
            return Math.Round(sum / avg_list.Count, 5);

        }

        /// <summary>
        /// Handles each timer_readSerial tick: sends the command for the selected meter, shows the
        /// raw exchange, parses the reply into serialRead, converts it to force and updates the
        /// peak. With mvvOutput set, the meter's own reading is copied to the engineering units box
        /// and the polynomial is skipped. When no meter branch matches or the port is closed,
        /// serialRead stays 0, so the display shows B0 after scaling.
        /// </summary>
        void serial_readline_Tick(object sender, EventArgs e)
        {
            double serialRead = 0;
            string decimals = null;
            string raw = null;
            string read_DSC = null;
            decimal current_reading = 0;
            decimal previous_reading = 0;
            string read_M4215 = null;
            // Flipping visibility on every tick makes this label blink at the refresh rate while
            // reading is live.
            if (label_disableMeters.Visible == true)
            {
                label_disableMeters.Visible = false;
            }
            else {
                label_disableMeters.Visible = true;
            }
            // decimals is the rounding step for the displayed force: position 0 rounds to the
            // nearest 10000, position 9 to the nearest 0.00001, and any value outside 0 to 9 falls
            // back to 1.
            switch (trackBar_decimalPrecision.Value)
            {
                case 0:
                    {
                        decimals = "10000.0";
                        break;
                    }

                case 1:
                    {
                        decimals = "1000.0";
                        break;
                    }

                case 2:
                    {
                        decimals = "100.0";
                        break;
                    }

                case 3:
                    {
                        decimals = "10.0";
                        break;
                    }

                case 4:
                    {
                        decimals = "1.0";
                        break;
                    }

                case 5:
                    {
                        decimals = ".1";
                        break;
                    }

                case 6:
                    {
                        decimals = ".01";
                        break;
                    }

                case 7:
                    {
                        decimals = ".001";
                        break;
                    }

                case 8:
                    {
                        decimals = ".0001";
                        break;
                    }

                case 9:
                    {
                        decimals = ".00001";
                        break;
                    }

                default:
                    {
                        decimals = "1.0";
                        break;
                    }
            }
            try
            {
                if (comboBox_meterSelect.Text == "DMP40" && serialPort.IsOpen)
                {
                    // Both buffers are cleared before the query so ReadTo returns the answer to
                    // this request and not an older unread reply. The reading is the reply up to,
                    // but not including, the first comma.
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                    serialPort.Write("MSV? 2\r");
                    raw = serialPort.ReadTo(",");
                    textBox_rawInput.Text = "MSV? 2\r";
                    textbox_rawOutput.Text = raw;
                    textBox_direcMeterReading.Text = raw;
                    if (mvvOutput)
                    {
                        textBox_meterReadingEngingeeringUnits.Text = textBox_direcMeterReading.Text;
                        return;
                    }
                    else
                    {
                        try
                        {
                            // A reply that does not parse leaves the raw text in the engineering
                            // units box and ends the tick before the polynomial and the peak
                            // check.
                            serialRead =Convert.ToDouble(convert_culture_string(textBox_direcMeterReading.Text));
                        }
                        catch (Exception)
                        {
                            serialRead = 0;
                            textBox_meterReadingEngingeeringUnits.Text = textbox_rawOutput.Text;
                            return;
                        }
                    }
                }
                if (comboBox_meterSelect.Text == "HADI" && serialPort.IsOpen)
                {
                    // Unlike the other meters, this branch does not clear the buffers first, and
                    // it drops the first character of the reply before display and parsing.
                    serialPort.Write("GN\r");
                    raw = serialPort.ReadTo("\r");
                    textBox_rawInput.Text = "GN\r";
                    textbox_rawOutput.Text = raw;
                    // With averaging on, the direct reading shows the mean of the queue as it
                    // stood before this reply is added to it.
                    if(averageReadings == false){
                        textBox_direcMeterReading.Text = raw.Substring(1, raw.Length - 1);
                    }else {
                        textBox_direcMeterReading.Text = average_reading(average_list).ToString("0.00000");
                    }
                    try
                    {
                        serialRead = Convert.ToDouble(convert_culture_string(raw.Substring(1, raw.Length - 1)));
                    }
                    catch (Exception)
                    {
                        serialRead = 0;
                        textBox_meterReadingEngingeeringUnits.Text = textbox_rawOutput.Text;
                        return;
                    }
                    // The queue is sized to one second of readings. The target is 1000 divided by
                    // the timer interval in milliseconds, using integer division, so an interval
                    // of 100 gives 10 and an interval of 300 gives 3. Each tick moves the count at
                    // most one step toward the target: below it the reading is added, above it the
                    // oldest is dropped without adding the new one, and at the target the oldest
                    // is swapped for the new one.
                    if (1000 / trackBar_refreshSpeed.Value > average_list.Count)
                    {
                        average_list.Enqueue(serialRead);
                    }
                    else if (1000 / trackBar_refreshSpeed.Value < average_list.Count)
                    {
                        average_list.Dequeue();
                    }
                    else {
                        average_list.Dequeue();
                        average_list.Enqueue(serialRead);
                    }
                    // Without mvvOutput the branch falls through to the polynomial using this
                    // tick's unaveraged serialRead.
                    if (mvvOutput)
                    {
                        if (averageReadings == false)
                        {
                            textBox_meterReadingEngingeeringUnits.Text = textBox_direcMeterReading.Text;
                        }
                        else
                        {
                            textBox_meterReadingEngingeeringUnits.Text = average_reading(average_list).ToString("0.00000");
                        }
                        return;
                    }
                }
                if (comboBox_meterSelect.Text == "M4215" && serialPort.IsOpen)
                {
                    serialPort.Write("@001V00081\r");
                    read_M4215 = serialPort.ReadLine();
                    textBox_rawInput.Text = "@001V00081\\r";
                    textbox_rawOutput.Text = read_M4215;
                    // The reading is the first 8 characters of the last 13 of the line. A line
                    // shorter than 13 characters makes Substring throw, which the outer catch
                    // handles as a port error.
                    raw = read_M4215.Substring(read_M4215.Length - 13);
                    textBox_direcMeterReading.Text = read_M4215.Substring(read_M4215.Length - 13, 8);
                    if (mvvOutput)
                    {
                        textBox_meterReadingEngingeeringUnits.Text = textBox_direcMeterReading.Text;
                        return;
                    }
                    else
                    {
                        try
                        {
                            serialRead = Convert.ToDouble(convert_culture_string(textBox_direcMeterReading.Text));
                        }
                        catch (Exception)
                        {
                            serialRead = 0;
                            textBox_meterReadingEngingeeringUnits.Text = textbox_rawOutput.Text;
                            return;
                        }
                    }
                }
                if (comboBox_meterSelect.Text == "DSC" && serialPort.IsOpen)
                {
                    serialPort.Write("!001:SYS?\r");
                    // For this meter the whole reply up to the carriage return is used as the
                    // reading.
                    read_DSC = serialPort.ReadTo("\r");
                    textBox_rawInput.Text = "!001:SYS?\\r";
                    textbox_rawOutput.Text = read_DSC;
                    textBox_direcMeterReading.Text = read_DSC;
                    if (mvvOutput)
                    {
                        textBox_meterReadingEngingeeringUnits.Text = textBox_direcMeterReading.Text;
                        return;
                    }
                    else
                    {
                        try
                        {
                            serialRead = Convert.ToDouble(convert_culture_string(read_DSC));
                        }
                        catch (Exception)
                        {
                            serialRead = 0;
                            textBox_meterReadingEngingeeringUnits.Text = textbox_rawOutput.Text;
                            return;
                        }
                    }
                }
            }
            catch (Exception caught)
            {
                // Any failure in the exchange lands here, including a TimeoutException once the
                // 3000 ms ReadTimeout set in enable_read_Click runs out. The port is closed and
                // the timer stopped through disable_read_Click before the message box opens, so
                // ticks do not keep firing behind it.
                serialPort.Close();
                disable_read_Click(null, null);
                MessageBox.Show(caught.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Force mode index 0 selects the compression coefficients; any other index selects the
            // tension ones.
            if (comboBox_forceMode.SelectedIndex == 0)
            {
                // Evaluates B0 + B1*r + ... + B5*r^5 with the coefficients parsed from their
                // strings on every tick, then multiplies by conversion, divides by the step,
                // rounds away from zero, truncates to long, multiplies back by the step and
                // appends the units. For a result of 12.3456 and a step of .01, 1234.56 rounds to
                // 1235, giving 12.35; with a step of 10, 1234.5 becomes 123.45, rounds to 123 and
                // gives 1230. Indexing up to 5 needs at least six entries, which the live tab
                // selection guarantees.
                textBox_meterReadingEngingeeringUnits.Text = Convert.ToString(System.Convert.ToDouble(convert_culture_string(decimals)) * (long)(Math.Round(conversion * (System.Convert.ToDouble(convert_culture_string(compression_Coeffs[0])) + (Convert.ToDouble(convert_culture_string(compression_Coeffs[1])) * serialRead) + (Convert.ToDouble(convert_culture_string(compression_Coeffs[2])) * Math.Pow(serialRead, 2)) + (Convert.ToDouble(convert_culture_string(compression_Coeffs[3])) * Math.Pow(serialRead, 3)) + (Convert.ToDouble(convert_culture_string(compression_Coeffs[4])) * Math.Pow(serialRead, 4)) + (Convert.ToDouble(convert_culture_string(compression_Coeffs[5])) * Math.Pow(serialRead, 5))) / Convert.ToDouble(convert_culture_string(decimals)), MidpointRounding.AwayFromZero))) + " " + comboBox_forceUnits.Text;
                // The status text lists the coefficients as their stored strings and each power of
                // the reading rounded to 8 places. It shows neither conversion nor the rounding
                // step.
                textBox_settingStatus.Text = 
                    "Using equation" +
                    "\n\nForce = B0 + B1*response + B2*response² + B3*response³ + B4*response" + '⁴' +
                    " + B5*response" + '⁵' +
                    "\n\nin COMPRESSION on LOAD CELL " + comboBox_loadCellSelect.Text +
                    " read by " + comboBox_meterSelect.Text + " where:\n" +
                    "\nB0=" + compression_Coeffs[0] +
                    "\nB1=" + compression_Coeffs[1] +
                    "\nB2=" + compression_Coeffs[2] +
                    "\nB3=" + compression_Coeffs[3] +
                    "\nB4=" + compression_Coeffs[4] +
                    "\nB5=" + compression_Coeffs[5] +
                    "\n\nLOAD = " + compression_Coeffs[0] + " + (" + compression_Coeffs[1] + " * " + Math.Round(serialRead, 8) + ") + (" +
                    compression_Coeffs[2] + " * " + Math.Round(Math.Pow(serialRead, 2), 8) + ") + (" +
                    compression_Coeffs[3] + " * " + Math.Round(Math.Pow(serialRead, 3), 8) + ") + (" +
                    compression_Coeffs[4] + " * " + Math.Round(Math.Pow(serialRead, 4), 8) + ") + (" +
                    compression_Coeffs[5] + " * " + Math.Round(Math.Pow(serialRead, 5), 8) + ")";
            } else
            {
                // Same scaling and rounding as the compression case, using tension_Coeffs.
                textBox_meterReadingEngingeeringUnits.Text = Convert.ToString(System.Convert.ToDouble(convert_culture_string(decimals)) * (long)(Math.Round(conversion * (System.Convert.ToDouble(convert_culture_string(tension_Coeffs[0])) + (Convert.ToDouble(convert_culture_string(tension_Coeffs[1])) * serialRead) + (Convert.ToDouble(convert_culture_string(tension_Coeffs[2])) * Math.Pow(serialRead, 2)) + (Convert.ToDouble(convert_culture_string(tension_Coeffs[3])) * Math.Pow(serialRead, 3)) + (Convert.ToDouble(convert_culture_string(tension_Coeffs[4])) * Math.Pow(serialRead, 4)) + (Convert.ToDouble(convert_culture_string(tension_Coeffs[5])) * Math.Pow(serialRead, 5))) / Convert.ToDouble(convert_culture_string(decimals)), MidpointRounding.AwayFromZero))) + " " + comboBox_forceUnits.Text;
                textBox_settingStatus.Text = "Using equation" +
                        "\n\nForce = B0 + B1*response + B2*response² + B3*response³ + B4*response" + '⁴' +
                        " + B5*response" + '⁵' +
                        " " +
                        "\n\nin TENSION on LOAD CELL " + comboBox_loadCellSelect.Text +
                        " read by " + comboBox_meterSelect.Text + " where:\n" +
                        "\nB0= " + tension_Coeffs[0] +
                        "\nB1= " + tension_Coeffs[1] +
                        "\nB2= " + tension_Coeffs[2] +
                        "\nB3= " + tension_Coeffs[3] +
                        "\nB4= " + tension_Coeffs[4] +
                        "\nB5= " + tension_Coeffs[5] +
                        "\n\nLOAD = " + tension_Coeffs[0] + " + (" + tension_Coeffs[1] + " * " + Math.Round(serialRead, 8) + ") + (" +
                        tension_Coeffs[2] + " * " + Math.Round(Math.Pow(serialRead, 2), 8) + ") + (" +
                        tension_Coeffs[3] + " * " + Math.Round(Math.Pow(serialRead, 3), 8) + ") + (" +
                        tension_Coeffs[4] + " * " + Math.Round(Math.Pow(serialRead, 4), 8) + ") + (" +
                        tension_Coeffs[5] + " * " + Math.Round(Math.Pow(serialRead, 5), 8) + ")";
            }
            try
            {
                // Each value is the text before the first space, so both boxes need a space: the
                // force string has one before its units, and the tare handler sets the peak to
                // "0.0 ". Text without a space, or text that is not a decimal, throws, and the
                // peak is left unchanged. The peak only moves upward, so readings below a 0.0
                // peak, such as negative ones, never replace it.
                previous_reading = Convert.ToDecimal(textBox_peakReading.Text.Substring(0, textBox_peakReading.Text.IndexOf(" ")));
                current_reading = Convert.ToDecimal(textBox_meterReadingEngingeeringUnits.Text.Substring(0, textBox_meterReadingEngingeeringUnits.Text.IndexOf(" ")));
                if (current_reading > previous_reading)
                {
                    textBox_peakReading.Text = textBox_meterReadingEngingeeringUnits.Text;
                }
            }
            catch {
                ;
            }
        }

        private string convert_culture_string(string number) {
            if (Convert.ToDouble("1.23e-1") != 0.123)
            {
                return (number.Replace(".", ","));
            }
            else {
                return (number);
            }
        }

        /// <summary>
        /// Zeroes the selected meter by writing its tare command and then resets the peak display.
        /// If the port is closed, it is first opened with the selected name and baud rate.
        /// </summary>
        void enable_Tare_click(object sender, EventArgs e)
        {
            string reply = null;
            char[] buf = null;
            string command = null;
            string temp_m4215 = null;
            try
            {
                if (!serialPort.IsOpen)
                {
                    serialPort.PortName = comboBox_comPort.Text;
                    serialPort.BaudRate = Convert.ToInt32(comboBox_baudRate.Text);
                    serialPort.Open();
                }
                if (comboBox_meterSelect.Text == "DMP40")
                {
                    serialPort.Write("TAR\r");
                    serialPort.Write("DCL\r");
                }
                if (comboBox_meterSelect.Text == "HADI")
                {
                    // After a 50 ms pause both buffers are cleared, dropping whatever the meter
                    // sent in return.
                    serialPort.Write("SZ\r");
                    System.Threading.Thread.Sleep(50);
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                }
                if (comboBox_meterSelect.Text == "M4215")
                {
                    serialPort.Write("@001R1000000\r");
                    temp_m4215 = serialPort.ReadLine();
                    textBox_rawInput.Text = "@001R1000000\\r";
                    textbox_rawOutput.Text = temp_m4215;
                }
                if (comboBox_meterSelect.Text == "DSC")
                {
                    // The current value is queried, and its reply up to the carriage return is
                    // sent back inside the next command. The 40 ms waits give the meter time to
                    // answer before each read.
                    serialPort.DiscardOutBuffer();
                    serialPort.DiscardInBuffer();
                    Array.Resize(ref buf, 12);
                    serialPort.Write("!001:SRAW?\r");
                    System.Threading.Thread.Sleep(40);
                    reply = serialPort.ReadTo("\r");
                    command = "!001:SZ=" + reply + "\r";
                    serialPort.Write(command);
                    System.Threading.Thread.Sleep(40);
                    // Read returns what is available, up to 9 characters, into a 12-character
                    // buffer. Unfilled positions stay '\0', so the displayed reply always has 12
                    // characters.
                    serialPort.Read(buf, 0, 9);
                    reply = new string(buf);
                    textBox_rawInput.Text = command;
                    textbox_rawOutput.Text =reply;

                }
                // The trailing space keeps the peak in the "value space" form that the tick
                // parses.
                textBox_peakReading.Text = "0.0 ";
            }
            catch (Exception caught)
            {
                MessageBox.Show(caught.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Starts live reading. The port is closed first because its name and baud rate cannot be
        /// changed while it is open, then it is reopened with a 3000 ms read timeout. If Open
        /// throws, the error is shown and the timer is never enabled. The meter settings tab is
        /// disabled while reading, so port settings stay fixed until disable_read_Click.
        /// </summary>
        void enable_read_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh stopwatch is started on each enable and is stopped in
                // disable_read_Click.
                stopWatch = new Stopwatch();
                stopWatch.Start();
                serialPort.Close();
                serialPort.PortName = comboBox_comPort.Text;
                serialPort.BaudRate = Convert.ToInt32(comboBox_baudRate.Text);
                serialPort.ReadTimeout = 3000;
                serialPort.Open();
                if (comboBox_meterSelect.Text == "DSC") { Condition_USB_Meter(); }
                first_time_enabled = true;
                timer_readSerial.Enabled = true;
                label_serialLive.Visible = true;
                label_live.Visible = true;
                label_hold.Visible = false;
                tabPage_Meters.Enabled = false;
                label_forceType.Visible = true;
                label_meterSerial.Visible = true;
                label_forceTypeCaption.Visible = true;
                label_meterSerialCaption.Visible = true;
                label_forceType.Text = comboBox_forceMode.Text;
                label_meterSerial.Text = comboBox_meterSerial.Text;
                label_disableMeters.Visible = true;
                label_disableMeters.Enabled = true;
                pictureBox_mainLogo.Enabled = false;
            }
            catch (Exception caught)
            {
                MessageBox.Show(caught.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        private void Condition_USB_Meter() {

        }

        /// <summary>
        /// Stops live reading and restores the form. The port is closed whenever it is open, but
        /// the rest of the reset only runs while the timer is enabled, so a call before reading
        /// starts, or a second call, only closes the port. The tick's error handler calls it with
        /// null arguments.
        /// </summary>
        void disable_read_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                if (comboBox_meterSelect.Text == "DMP40")
                {
                    // DMP40 gets this command once more before closing; its tare also ends with
                    // it.
                    serialPort.Write("DCL\r");
                }
                serialPort.Close();
            }
            if (!(timer_readSerial.Enabled))
            {
                return;
            }
            stopWatch.Stop();
            timer_readSerial.Enabled = false;
            label_live.Visible = false;
            label_hold.Visible = true;
            label_serialLive.Visible = false;
            tabPage_Meters.Enabled = true;
            label_forceType.Visible = false;
            label_meterSerial.Visible = false;
            label_forceTypeCaption.Visible = false;
            label_meterSerialCaption.Visible = false;
            label_disableMeters.Visible = false;
            label_disableMeters.Enabled = false;
            pictureBox_mainLogo.Enabled = true;
        }

        void trackBar_refreshSpeed_Scroll(object sender, EventArgs e)
        {
            // The trackbar value is the tick interval in milliseconds. Through 1000 / value it
            // also sets the size of the averaging queue in the tick.
            toolTips.SetToolTip(trackBar_refreshSpeed, trackBar_refreshSpeed.Value.ToString());
            timer_readSerial.Interval = trackBar_refreshSpeed.Value;
        }

        private void Set_ToolTips()
        {
            // The tooltips repeat the current text of the load cell list and the coefficient file
            // box.
            toolTips.SetToolTip(comboBox_loadCellSelect, comboBox_loadCellSelect.Text);
            toolTips.SetToolTip(textBox_coeffFile, textBox_coeffFile.Text);
        }

        void button_captureData_Click(object sender, EventArgs e)
        {


            // Stores the current reading in the selected cell of the live grid, where each column
            // is a run and each row a data point, then moves the selection to the next point.
            // Capture units index 0 stores the engineering reading, 1 the direct meter reading,
            // and 2 both, separated by " / ".
            try
            {
                int selected_run = dataGridView_liveReading.SelectedCells[0].ColumnIndex;
                int selected_data_point = dataGridView_liveReading.SelectedCells[0].RowIndex;
                if (comboBox_captureUnits.SelectedIndex == 0)
                {
                 
                    dataGridView_liveReading.SelectedCells[0].Value = textBox_meterReadingEngingeeringUnits.Text + " ";
                }
                if (comboBox_captureUnits.SelectedIndex == 1)
                {
                    dataGridView_liveReading.SelectedCells[0].Value = textBox_direcMeterReading.Text + " ";
                }
                if (comboBox_captureUnits.SelectedIndex == 2)
                {
                    dataGridView_liveReading.SelectedCells[0].Value = textBox_meterReadingEngingeeringUnits.Text + " / " + textBox_direcMeterReading.Text;
                }
                // After the last point of a run the selection jumps to row 0 of the next column.
                // Past the last column the indexer throws, and the catch reports that all runs are
                // complete; the same message appears when no cell is selected.
                if (selected_data_point == trackBar_dataPoints.Value - 1)
                {
                    dataGridView_liveReading.CurrentCell = dataGridView_liveReading[(selected_run + 1), 0];
                }
                else
                {
                    dataGridView_liveReading.CurrentCell = dataGridView_liveReading[(selected_run), (selected_data_point + 1)];
                }
            }
            catch (Exception) {
                MessageBox.Show("No more points to be captured.", "Runs Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }        

        /// <summary>
        /// Records the trackbar values so trackBar_dataPoints_Scroll can restore the old point
        /// count if the user cancels. It also animates the label: "Resetting Meter" is 15
        /// characters, so a length of 21 means six dots have been added and the text starts over,
        /// cycling between one and six dots.
        /// </summary>
        void timer2_Tick(object sender, EventArgs e)
        {
            previousDataPoints = trackBar_dataPoints.Value;
            previousRuns = trackBar_numberRuns.Value;
            if (label_resetMeter.Text.Length == 21)
            {
                label_resetMeter.Text = "Resetting Meter";
            }
            label_resetMeter.Text = label_resetMeter.Text + (".");
        }

        /// <summary>
        /// Tests the selected port by opening a separate SerialPort with the chosen name and baud
        /// rate. A failed open is ignored and detected afterwards through IsOpen, and a successful
        /// open is closed at once. A baud rate that is not a number throws before the port exists
        /// and is reported by the outer catch.
        /// </summary>
        void button_checkPort_Click(object sender, EventArgs e)
        {
            SerialPort check_port = null;
            try
            {
                check_port = new SerialPort(comboBox_comPort.Text, Convert.ToInt32(comboBox_baudRate.Text));
                try
                {
                    check_port.Open();
                }
                catch (Exception)
                {
                    // busy or missing: it stays closed
                }
                if (check_port.IsOpen)
                {
                    check_port.Close();
                    MessageBox.Show("Port " + comboBox_comPort.Text + " is available for communication.", "Serial", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Port " + comboBox_comPort.Text + " is already open or unavailable.", "Serial", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception caught)
            {
                MessageBox.Show(caught.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Puts the coefficient page into edit mode and locks the load cell choice until the
        /// coefficients are saved.
        /// </summary>
        void button_coeffUpdate_Click(object sender, EventArgs e)
        {
            button_newLoadCell.Enabled = false;
            button_coeffUpdate.Enabled = false;
            button_discardCoeffs.Enabled = true;
            button_saveCoeffs.Enabled = true;
            comboBox_coeffForceUnits.Enabled = true;
            comboBox_loadCellSelect.Enabled = false;
            textBox_compressionCoeffs.ReadOnly = false;
            textBox_compressionCoeffs.Enabled = true;
            textBox_compressionCoeffs.BackColor = System.Drawing.Color.White;
            textBox_tensionCoeffs.ReadOnly = false;
            textBox_tensionCoeffs.Enabled = true;
            textBox_tensionCoeffs.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Does the same as button_coeffUpdate_Click, but first fills each box with six zero lines,
        /// one for each coefficient B0 to B5.
        /// </summary>
        void button_new_Click(object sender, EventArgs e)
        {
            textBox_compressionCoeffs.Clear();
            textBox_tensionCoeffs.Clear();
            textBox_compressionCoeffs.Text = "0\n0\n0\n0\n0\n0";
            textBox_tensionCoeffs.Text = "0\n0\n0\n0\n0\n0";
            button_newLoadCell.Enabled = false;
            button_coeffUpdate.Enabled = false;
            button_discardCoeffs.Enabled = true;
            button_saveCoeffs.Enabled = true;
            comboBox_coeffForceUnits.Enabled = true;
            comboBox_loadCellSelect.Enabled = false;
            textBox_compressionCoeffs.ReadOnly = false;
            textBox_compressionCoeffs.Enabled = true;
            textBox_compressionCoeffs.BackColor = System.Drawing.Color.White;
            textBox_tensionCoeffs.ReadOnly = false;
            textBox_tensionCoeffs.Enabled = true;
            textBox_tensionCoeffs.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Sets the number of data points per run to the trackbar value, adding or removing rows at
        /// the end of the live grid and both report grids together so all three keep the same row
        /// count. Before rows are removed, rows at or beyond the new count are scanned for any
        /// captured value. One prompt covers the whole grid, and Cancel restores the count saved by
        /// timer2_Tick.
        /// </summary>
        void trackBar_dataPoints_Scroll(object sender, EventArgs e)
        {
            int j = 0;
            DialogResult result;
            int previousPoints = previousDataPoints;
            toolTips.SetToolTip(trackBar_dataPoints, trackBar_dataPoints.Value.ToString());
            int count_changed = 0;
            for (int i = 0; i < dataGridView_liveReading.ColumnCount; i = i + 1)
            {
                for (int row = trackBar_dataPoints.Value; row < dataGridView_liveReading.Rows.Count; row = row + 1)
                {
                    if (dataGridView_liveReading.Rows[row].Cells[i].Value != null)
                    {
                        result = MessageBox.Show("Changing the number of desired points per run will cause loss of data. Continue?", "Possible Data Loss", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (result == DialogResult.Cancel)
                        {
                            trackBar_dataPoints.Value = previousPoints;
                            return;
                        }
                        else
                        {
                            count_changed = 1;
                            break;
                        }
                    }
                }
                if (count_changed == 1)
                {
                    break;
                }
            }
            if (trackBar_dataPoints.Value < dataGridView_liveReading.Rows.Count)
            {
                // Rows are removed from the last index down: going from 10 rows to 7 removes
                // indexes 9, 8 and 7 from each grid.
                for (j = dataGridView_liveReading.Rows.Count; j > trackBar_dataPoints.Value; j = j - 1)
                {
                    dataGridView_liveReading.Rows.RemoveAt(j - 1);
                    dataGridView_CompressionReport.Rows.RemoveAt(j - 1);
                    dataGridView_TensionReport.Rows.RemoveAt(j - 1);
                }
            }
            else
            {
                for (j = dataGridView_liveReading.Rows.Count; j < trackBar_dataPoints.Value; j = j + 1)
                {
                    // Each pass adds one row to each grid, so growing from 7 to 10 takes three
                    // passes.
                    dataGridView_liveReading.Rows.Add(1);
                    dataGridView_CompressionReport.Rows.Add(1);
                    dataGridView_TensionReport.Rows.Add(1);
                }
            }

            dataGridView_CompressionReport.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_TensionReport.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_liveReading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }

        void button_refreshPorts_Click(object sender, EventArgs e)
        {
            // Clears the port, baud, meter and serial lists and the detection progress before
            // Get_COM_Ports refills them.
            comboBox_baudRate.Items.Clear();
            comboBox_comPort.Items.Clear();
            comboBox_meterSelect.Items.Clear();
            comboBox_meterSerial.Items.Clear();
            progressBar_comDetect.Value = 0;
            label_testString.Text = null;
            Get_COM_Ports();
        }

        void tabPage_Report_Click(object sender, EventArgs e)
        {

        }

        void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int j;
            switch (tabControl.SelectedIndex)
            {
                case 1:
                    {
                        try
                        {
                            // Index 1 is the live reading page. Entering it copies the coefficient
                            // text boxes into the arrays the tick reads, and forces each array to
                            // exactly six entries. Extra lines are dropped, and missing or empty
                            // ones become "0", so the two lines "1.5" and "2" become 1.5, 2, 0, 0,
                            // 0, 0.
                            compression_Coeffs = textBox_compressionCoeffs.Lines;
                            tension_Coeffs = textBox_tensionCoeffs.Lines;
                            if (compression_Coeffs.Length != 6 || Array.Exists(compression_Coeffs, String.IsNullOrEmpty))
                            {
                                Array.Resize(ref compression_Coeffs, 6);
                                for (j = 0; j < compression_Coeffs.Length; j = j + 1)
                                {
                                    if (String.IsNullOrEmpty(compression_Coeffs[j]))
                                    {
                                        compression_Coeffs[j] = "0";
                                    }
                                }
                            }
                            if (tension_Coeffs.Length != 6 || Array.Exists(tension_Coeffs, String.IsNullOrEmpty))
                            {
                                Array.Resize(ref tension_Coeffs, 6);
                                for (j = 0; j < tension_Coeffs.Length; j = j + 1)
                                {
                                    if (String.IsNullOrEmpty(tension_Coeffs[j]))
                                    {
                                        tension_Coeffs[j] = "0";
                                    }
                                }
                            }
                            label_serialLive.Text = comboBox_loadCellSelect.Text;
                            label_hold.BringToFront();
                            label_live.BringToFront();
                            label_serialLive.BringToFront();
                            label_forceType.BringToFront();
                        }
                        catch (Exception caught)
                        {
                            MessageBox.Show(caught.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        break;
                    }

                case 3:
                    {
                        // Index 3 builds the browser only once, because after it is added the
                        // panel is no longer empty.
                        if (panel_about.Controls.Count == 0)
                        {
                            webBrowser_global = init_web_browser();
                            panel_about.Controls.Add(webBrowser_global);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Creates a browser control that fills its parent and points it at a fixed absolute
        /// address.
        /// </summary>
        private System.Windows.Forms.WebBrowser init_web_browser() {
            WebBrowser webBrowser = null;
            webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Location = new System.Drawing.Point(0, 0);
            webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser.Name = "webBrowser_AboutTab";
            webBrowser.Size = new System.Drawing.Size(997, 643);
            webBrowser.TabIndex = 0;
            webBrowser.Url = new System.Uri("http://www.forcelab.example", System.UriKind.Absolute);
            return (webBrowser);
        }

        private void dispose_web_browser() {
            ;
        }

        void button_liveReading_Click(object sender, EventArgs e)
        {
            // When this changes the page, tabControl_SelectedIndexChanged runs and reloads the
            // coefficients.
            tabControl.SelectedIndex = 1;
        }

      
        
        void button_portOpen_Click(object sender, EventArgs e)
        {
            // Shows whether the main serial port is open, as True or False.
            MessageBox.Show(serialPort.IsOpen.ToString());
        }

        /// <summary>
        /// Saves the coefficient boxes to a .mhcoeff file chosen in a dialog. The first line is the
        /// force units, and each following line is "compression,tension" for one coefficient. The
        /// shorter list is padded so both have the same length, and a missing entry writes as empty
        /// text: with six compression and four tension lines, the last two rows hold only the
        /// compression value followed by a comma.
        /// </summary>
        void button_saveCoeffs_Click(object sender, EventArgs e)
        {
            int b;
            System.IO.StreamWriter sw = null;
            System.IO.Stream s = null;
            if (String.IsNullOrEmpty(comboBox_coeffForceUnits.Text))
            {
                MessageBox.Show("Force units not specified for coefficients.");
            }
            else
            {
                // The fields take the raw lines here, without the six-entry padding applied on
                // entering the live page.
                compression_Coeffs = textBox_compressionCoeffs.Lines;
                tension_Coeffs = textBox_tensionCoeffs.Lines;
                saveFileDialog_coeffs.InitialDirectory = System.IO.Directory.GetCurrentDirectory() + @"\Load Cells\Coefficient Files\";
                saveFileDialog_coeffs.Filter = "mhcoeff files (*.mhcoeff)|*.mhcoeff|All files (*.*)|*.*";
                saveFileDialog_coeffs.FilterIndex = 1;
                saveFileDialog_coeffs.RestoreDirectory = true;
                if (saveFileDialog_coeffs.ShowDialog() == DialogResult.OK)
                {
                    if ((s = saveFileDialog_coeffs.OpenFile()) != null)
                    {
                        sw = new StreamWriter(s);
                        sw.WriteLine(comboBox_coeffForceUnits.Text);
                        Array.Resize(ref tension_Coeffs, Math.Max(compression_Coeffs.Length, tension_Coeffs.Length));
                        Array.Resize(ref compression_Coeffs, tension_Coeffs.Length);
                        for (b = 0; b < compression_Coeffs.Length; b = b + 1)
                        {
                            sw.WriteLine(compression_Coeffs[b] + "," + tension_Coeffs[b]);
                        }
                        sw.Close();
                        s.Close();
                    }
                }
                // Edit mode ends and the load cell list is reloaded whether or not the dialog was
                // confirmed. The entry matching the dialog's FileName is then selected.
                textBox_compressionCoeffs.ReadOnly = true;
                textBox_compressionCoeffs.Enabled = false;
                textBox_compressionCoeffs.BackColor = System.Drawing.Color.Gray;
                textBox_tensionCoeffs.ReadOnly = true;
                textBox_tensionCoeffs.Enabled = false;
                textBox_tensionCoeffs.BackColor = System.Drawing.Color.Gray;
                button_newLoadCell.Enabled = true;
                button_coeffUpdate.Enabled = true;
                button_saveCoeffs.Enabled = false;
                button_discardCoeffs.Enabled = false;
                comboBox_coeffForceUnits.Enabled = false;
                comboBox_loadCellSelect.Enabled = true;
                Initialize_LoadCells(saveFileDialog_coeffs.FileName);
            }
        }
    }

}
