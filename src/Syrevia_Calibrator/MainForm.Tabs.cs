/*
 * Loads a load cell's coefficient file into the compression and tension text boxes and picks a
 * force-unit conversion factor relative to the unit named in that file. It also provides
 * select-all and copy for three data grids, and finds serial-port meters in the background. The
 * coefficient loader sets the shared field baseUnit, and the force-unit handler reads it to choose
 * one row of its conversion table. That handler writes the conversion and mvvOutput fields.
 * Discovery runs in this order: Get_COM_Ports starts backgroundWorker_detectDevices, DoWork calls
 * Discover_Devices, ProgressChanged updates the status label, and RunWorkerCompleted splits each
 * "port,baud,meter,serial" result into four combo boxes filled in parallel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using System.IO.Ports;
using System.DirectoryServices;
using System.Collections.Generic;
using DSCUSBDrv_dotnet; //USB Dll

namespace MeterProgram
{
    public partial class MainForm : Form
    {
        #region "Load Cell Tab"

        /// <summary>
        /// Reads the coefficient file named after the selected load cell. The first line of the
        /// file names the force unit, and each later line holds one "compression,tension" pair. The
        /// handler then sets baseUnit and aligns the displayed force unit with the file's unit.
        /// </summary>
        private void comboBox_loadCellSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            StreamReader sr = null;
            
            string tempLine = null;
            String[] arryCoeffs = null;
            string coeffFile = null;

            // An empty selection returns before anything is touched, so the text boxes keep
            // whatever they held. The discard handler relies on this to leave its zero
            // placeholders in place.
            if (string.IsNullOrEmpty(comboBox_loadCellSelect.Text))
                return;
            else
                coeffFile = Directory.GetCurrentDirectory()+"\\Load Cells\\Coefficient Files\\" + comboBox_loadCellSelect.Text + ".mhcoeff";
            // The path is shown before the file is opened, so it stays visible even if opening
            // fails. Because the path is built from the current working directory, the lookup
            // depends on where the process was started.
            textBox_coeffFile.Text = coeffFile;
            // The reader is created outside the try, so a missing file throws straight out of the
            // handler and there is nothing to close.
            sr = new StreamReader(coeffFile);
            try
            {
                // Both boxes are cleared first because the loop below appends, and reloading would
                // otherwise stack rows onto the old ones.
                textBox_compressionCoeffs.Clear();
                textBox_tensionCoeffs.Clear();

                // The unit line is matched against the combo's items to select one; it is not
                // parsed as a number.
                comboBox_coeffForceUnits.SelectedItem = sr.ReadLine();
                // Each remaining line becomes one row in each box. For example, "1.5,2.0" appends
                // "1.5\n" to compression and "2.0\n" to tension.
                while ((tempLine = sr.ReadLine()) != null)
                {
                    arryCoeffs = tempLine.Split(new Char[] { ',' });
                    textBox_compressionCoeffs.Text += arryCoeffs[0] + "\n";
                    // A line with no comma still appends an empty row to tension, which keeps the
                    // two boxes row-aligned. For example, "3.1" gives compression "3.1\n" and
                    // tension "\n".
                    textBox_tensionCoeffs.Text += (arryCoeffs.Length > 1 ? arryCoeffs[1] : "") + "\n";
                }
            }
            finally
            {
                // The reader is released even if filling the boxes throws partway through the
                // file.
                sr.Close();
            }
            // baseUnit must be set before comboBox_forceUnits changes. The index change raises
            // comboBox_forceUnits_SelectedIndexChanged, which reads baseUnit to pick its
            // conversion row.
            baseUnit = comboBox_coeffForceUnits.SelectedIndex;
            comboBox_forceUnits.SelectedIndex = comboBox_coeffForceUnits.SelectedIndex;
            
        }

        /// <summary>
        /// Leaves coefficient editing: it locks and greys both text boxes, restores the button and
        /// combo states of viewing mode, and reloads the saved coefficients so unsaved edits are
        /// thrown away.
        /// </summary>
        private void button_discardCoeffs_Click(object sender, EventArgs e)
        {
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
            // These six zero rows are placeholders. The reload on the next line overwrites them
            // whenever a load cell is selected, so they remain only when the selection is empty.
            textBox_compressionCoeffs.Text = "0\n0\n0\n0\n0\n0";
            textBox_tensionCoeffs.Text = "0\n0\n0\n0\n0\n0";
            // The handler is called directly rather than through an event. Passing null is
            // harmless because it never reads its EventArgs.
            comboBox_loadCellSelect_SelectedIndexChanged(button_discardCoeffs, null);
        }

        /// <summary>
        /// Chooses the multiplier from the coefficient file's unit (baseUnit, the outer switch) to
        /// the unit picked here (the inner switch). Index 6 in the inner switch sets a flag instead
        /// of a factor. Example: baseUnit 2 with selection 4 gives conversion = 101.972.
        /// </summary>
        private void comboBox_forceUnits_SelectedIndexChanged(object sender, EventArgs e)
        {          
            
            // The flag is cleared on every change, so only a selection of index 6 leaves it true.
            mvvOutput = false;
            // A baseUnit outside 0 to 5, such as -1 when the unit combo has no selection, matches
            // no case, so conversion keeps its previous value.
            switch (baseUnit)
            {
                // Each row's own index maps to 1, and mirrored entries are near reciprocals. For
                // example, row 0 column 1 is 0.453592 and row 1 column 0 is 2.20462; their product
                // is about 1.
                case 0:
                    switch (comboBox_forceUnits.SelectedIndex)
                    {  
                        case 0:
                            conversion = 1;
                            break;
                        case 1:
                            conversion = 0.453592;
                            break;
                        case 2:
                            conversion = 4.44822;
                            break;
                        case 3:
                            conversion = 0.00444822;
                            break;
                        case 4:
                            conversion = 453.592;
                            break;
                        case 5:
                            conversion = 0.000453592;
                            break;
                        case 6:
                            // Index 6 sets only the flag and leaves conversion at whatever the
                            // previous selection assigned.
                            mvvOutput = true;
                            break;
                    }
                    break;
                case 1:
                    switch (comboBox_forceUnits.SelectedIndex)
                    {
                        case 0:
                            conversion = 2.20462;
                            break;
                        case 1:
                            conversion = 1;
                            break;
                        case 2:
                            conversion = 9.80665;
                            break;
                        case 3:
                            conversion = 0.00980665;
                            break;
                        case 4:
                            conversion = 1000;
                            break;
                        case 5:
                            conversion = 0.001;
                            break;
                        case 6:
                            mvvOutput = true;
                            break;
                    }
                    break;
                case 2:
                    switch (comboBox_forceUnits.SelectedIndex)
                    {
                        case 0:
                            conversion = 0.2248089;
                            break;
                        case 1:
                            conversion = 0.101972;
                            break;
                        case 2:
                            conversion = 1;
                            break;
                        case 3:
                            conversion = 0.001;
                            break;
                        case 4:
                            conversion = 101.972;
                            break;
                        case 5:
                            conversion = 0.000101972;
                            break;
                        case 6:
                            mvvOutput = true;
                            break;
                    }
                    break;
                case 3:
                    switch (comboBox_forceUnits.SelectedIndex)
                    {
                        case 0:
                            conversion = 224.8089;
                            break;
                        case 1:
                            conversion = 101.97162;
                            break;
                        case 2:
                            conversion = 1000;
                            break;
                        case 3:
                            conversion = 1;
                            break;
                        case 4:
                            conversion = 101971.62;
                            break;
                        case 5:
                            conversion = 0.10197162;
                            break;
                        case 6:
                            mvvOutput = true;
                            break;
                    }
                    break;
                case 4:
                    switch (comboBox_forceUnits.SelectedIndex)
                    {
                        case 0:
                            conversion = 0.00220462;
                            break;
                        case 1:
                            conversion = 0.001;
                            break;
                        case 2:
                            conversion = 0.00980665;
                            break;
                        case 3:
                            conversion = 0.00000980665;
                            break;
                        case 4:
                            conversion = 1;
                            break;
                        case 5:
                            conversion = 0.000001;
                            break;
                        case 6:
                            mvvOutput = true;
                            break;
                    }
                    break;
                case 5:
                    switch (comboBox_forceUnits.SelectedIndex)
                    {
                        case 0:
                            conversion = 2204.62;
                            break;
                        case 1:
                            conversion = 1000;
                            break;
                        case 2:
                            conversion = 9806.65;
                            break;
                        case 3:
                            conversion = 9.80665;
                            break;
                        case 4:
                            conversion = 1000000;
                            break;
                        case 5:
                            conversion = 1;
                            break;
                        case 6:
                            mvvOutput = true;
                            break;
                    }
                    break;
            }
        }
        
        #endregion

            #region "Live Reading Tab"

        /// <summary>
        /// Selects every cell of the live-reading grid so that the copy item that follows copies
        /// the whole table.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridView_liveReading.SelectAll();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The copied text follows the grid's ClipboardCopyMode. Passing true asks for the data
            // to stay on the clipboard after the application exits.
            Clipboard.SetDataObject(dataGridView_liveReading.GetClipboardContent(), true);
        }

        #endregion

        #region "Compression Report Tab"

        /// <summary>
        /// Selects every cell of the compression report grid, ready for copying.
        /// </summary>
        private void selectAllCompression_Click(object sender, EventArgs e)
        {
            dataGridView_CompressionReport.SelectAll();
        }

        /// <summary>
        /// Copies the selected compression report cells, with the same persistence flag as the
        /// live-reading copy.
        /// </summary>
        private void copyCompression_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(dataGridView_CompressionReport.GetClipboardContent(), true);
        }

        #endregion

        #region "Tension Report Tab"

        /// <summary>
        /// Selects every cell of the tension report grid, ready for copying.
        /// </summary>
        private void selectAllTension_Click(object sender, EventArgs e)
        {
            dataGridView_TensionReport.SelectAll();
        }

        /// <summary>
        /// Copies the selected tension report cells to the clipboard.
        /// </summary>
        private void copyTension_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(dataGridView_TensionReport.GetClipboardContent(), true);
        }

        #endregion

        #region "Meters Tab"

        /// <summary>
        /// The four combo boxes are filled in parallel from the same discovery results, so index i
        /// in each one describes the same device. Choosing a meter moves the other three to the
        /// matching index.
        /// </summary>
        private void comboBox_meterSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_baudRate.SelectedIndex = comboBox_meterSelect.SelectedIndex;
            comboBox_comPort.SelectedIndex = comboBox_meterSelect.SelectedIndex;
            comboBox_meterSerial.SelectedIndex = comboBox_meterSelect.SelectedIndex;
        }

        #endregion

        #region "Meters Tab"

        /// <summary>
        /// Starts device discovery: it lists the system's serial ports, shows the progress
        /// indicators and hands the port names to the background worker.
        /// </summary>
        private void Get_COM_Ports()
        {
            string[] portNames = null;

            try
            {
                portNames = SerialPort.GetPortNames();
                // With no ports the method returns before any indicator is shown, so there is
                // nothing to hide again.
                if (portNames.Length == 0)
                {
                    MessageBox.Show("No COM ports detected", "No Ports", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The indicators become visible here, and RunWorkerCompleted hides them again on
                // every path except Retry, which restarts discovery.
                label_detectingDevices.Visible = true;
                timer_flashDetectDevice.Enabled = true;
                label_testString.Visible = true;
                progressBar_comDetect.Visible = true;

                // The port array becomes e.Argument in DoWork, which runs off the UI thread.
                backgroundWorker_detectDevices.RunWorkerAsync(portNames);
            }
            catch (Exception)
            {
                // Any exception lands here, including InvalidOperationException from
                // RunWorkerAsync when the worker is already busy, and it is reported as if no
                // ports exist.
                MessageBox.Show("No COM ports detected", "No Ports", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }

        /// <summary>
        /// Runs on a worker thread and must not touch controls. Whatever Discover_Devices returns
        /// reaches RunWorkerCompleted as e.Result, and an exception it throws arrives there as
        /// e.Error.
        /// </summary>
        private void backgroundWorker_detectDevices_DoWork(object sender, DoWorkEventArgs e)
        {
            //Get a handle to the worker
            BackgroundWorker worker = null;
            // The worker is passed on so that Discover_Devices can report progress, which raises
            // ProgressChanged on the UI thread.
            worker = sender as BackgroundWorker;

            //pass e.Argument to the function using a variable as well as the worker
            e.Result = Discover_Devices((string[])e.Argument, worker, e);

        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. It turns the discovery results into combo-box
        /// entries and hides the progress indicators.
        /// </summary>
        private void backgroundWorker_detectDevices_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
         
            string[] devices = null;
            string[] baud, meterSelect, meterSerial;
            string[] comPorts = null;
            string[] fields = null;
            meterSelect = meterSerial = baud = null;

            // Error and Cancelled are checked before Result is read, because the Result getter
            // throws when either of them is set.
            if (e.Error != null)
            {
                label_detectingDevices.Visible = false;
                timer_flashDetectDevice.Enabled = false;
                label_testString.Visible = false;
                progressBar_comDetect.Visible = false;
                MessageBox.Show(e.Error.Message);
                return;
            }
            if (e.Cancelled)
            {
                label_detectingDevices.Visible = false;
                timer_flashDetectDevice.Enabled = false;
                label_testString.Visible = false;
                progressBar_comDetect.Visible = false;
                return;
            }

            try
            {
                // Each result string must be "port,baud,meter,serial". For example,
                // "COM3,9600,M,42" yields port COM3, baud 9600, meter M and serial "#42".
                devices = (string[])e.Result;
                // A null result throws here and ends in the "No recognized devices" dialog below.
                comPorts = new string[devices.Length];
                meterSelect = new string[devices.Length];
                baud = new string[devices.Length];
                meterSerial = new string[devices.Length];

                for (int i = 0; i < devices.Length; i++)
                {
                    // A string with fewer than four fields throws IndexOutOfRangeException, which
                    // also leads to that dialog.
                    fields = devices[i].Split(new Char[] { ',' });
                    comPorts[i] = fields[0];
                    baud[i] = fields[1];
                    meterSelect[i] = fields[2];
                    meterSerial[i] = "#"+fields[3];
                }
                // The summary messages list one, two or three devices. Each device appears as
                // meter, serial, port and baud.
                if (devices.Length == 1)
                {
                    MessageBox.Show("Devices FOUND!"+"\n\n"+ meterSelect[0] + " (S/N: " + meterSerial[0] + ") on " + comPorts[0] + " @ " + baud[0], "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (devices.Length == 2)
                {
                    MessageBox.Show("Devices FOUND!" + "\n\n" + meterSelect[0] + " (S/N: " + meterSerial[0] + ") on " + comPorts[0] + " @ " + baud[0] + "\n\n" + meterSelect[1] + " (S/N: " + meterSerial[1] + ") on " + comPorts[1] + " @ " + baud[1], "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (devices.Length == 3)
                {
                    MessageBox.Show("Devices FOUND!" + "\n\n" + meterSelect[0] + " (S/N: " + meterSerial[0] + ") on " + comPorts[0] + " @ " + baud[0] + "\n\n" + meterSelect[1] + " (S/N: " + meterSerial[1] + ") on " + comPorts[1] + " @ " + baud[1] + "\n\n" + meterSelect[2] + " (S/N: " + meterSerial[2] + ") on " + comPorts[2] + " @ " + baud[2], "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // With more than three devices only the error is shown; the combo boxes are left
                // unfilled, and the indicators are still hidden below.
                if (devices.Length > 3)
                {
                    MessageBox.Show("Too many devices detected. Please connect 3 or fewer devices.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // An empty result also passes this test. Setting SelectedIndex to 0 on the empty
                // combos then throws ArgumentOutOfRangeException, so finding no devices ends in
                // the catch dialog.
                if (devices.Length <= 3)
                {
                    comboBox_comPort.Items.AddRange(comPorts);
                    comboBox_meterSelect.Items.AddRange(meterSelect);
                    comboBox_baudRate.Items.AddRange(baud);
                    comboBox_meterSerial.Items.AddRange(meterSerial);


                    // Selecting the meter first raises its handler, which already moves the other
                    // three combos to index 0. The three assignments that follow repeat that.
                    comboBox_meterSelect.SelectedIndex = 0;
                    comboBox_comPort.SelectedIndex = 0;
                    comboBox_baudRate.SelectedIndex = 0;
                    comboBox_meterSerial.SelectedIndex = 0;

                }

                label_detectingDevices.Visible = false;
                timer_flashDetectDevice.Enabled = false;
                label_testString.Visible = false;
                progressBar_comDetect.Visible = false;
                
            }
            catch (Exception)
            {
                // Retry clears all four combos, resets the progress bar and status text, and
                // restarts discovery. The indicators stay visible because Get_COM_Ports shows them
                // again.
                DialogResult result = MessageBox.Show("No recognized devices found on system", "No Devices", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                if (result == DialogResult.Retry)
                {
                    comboBox_baudRate.Items.Clear();
                    comboBox_comPort.Items.Clear();
                    comboBox_meterSelect.Items.Clear();
                    comboBox_meterSerial.Items.Clear();
                    progressBar_comDetect.Value = 0;
                    label_testString.Text = null;
                    Get_COM_Ports();
                }
                else
                {
                    label_detectingDevices.Visible = false;
                    timer_flashDetectDevice.Enabled = false;
                    label_testString.Visible = false;
                    progressBar_comDetect.Visible = false;
                }
                
            }
            
            
        }

        
        
        /// <summary>
        /// Updates the progress bar and the status label from the percentage that Discover_Devices
        /// reports.
        /// </summary>
        private void backgroundWorker_detectDevices_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string[] portNames;
            //Update the progress bar using e.ProgressPercentage
            progressBar_comDetect.Value = e.ProgressPercentage;
            // Port names are read again on each report rather than taken from the list the worker
            // received.
            portNames = SerialPort.GetPortNames();
            
            // Longer status text is given a smaller x position, so the message starts further
            // left. With a single port the label stays where it is.
            if (portNames.Length == 2)
            {
                label_testString.Location = new System.Drawing.Point(337, 582);
            }
            
            if (portNames.Length == 3)
            {
                label_testString.Location = new System.Drawing.Point(307, 582);
            }
            
            // Dividing by about 5.8824, which is 100/17, maps the percentage onto cases 0 to 17.
            // For example, 30 gives 5.1, which is case 5, and 47 gives about 7.99, which is case
            // 7. Cases 0–4, 5–9 and 10–14 each step one protocol through five baud rates, 15–16
            // try two rates, and 17 reports completion.
            switch(((int)(e.ProgressPercentage / 5.882352941176471182)))
            {
                
                //CASE' 1 - HADI USB
                case 0:
                    // The message is built for one, two or three ports only. With more ports the
                    // label keeps its previous text.
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] +" @ 9600 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + ", "+portNames[1] + " @ 9600 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 9600 baud";
                    break;
                case 1:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + " @ 19200 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 19200 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 19200 baud";
                    break;
                case 2:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + " @ 38400 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 38400 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 38400 baud";
                    break;
                case 3:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + " @ 57600 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 57600 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 57600 baud";
                    break;
                case 4:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + " @ 115200 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 115200 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying HADI Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 115200 baud";
                    break;

                //CASE' 2 - DSC USB
                case 5:
                    // Cases 5 to 9 repeat the same five baud rates for the second protocol.
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + " @ 9600 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 9600 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 9600 baud";
                    break;
                case 6:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + " @ 19200 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 19200 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 19200 baud";
                    break;
                case 7:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + " @ 38400 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 38400 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 38400 baud";
                    break;
                case 8:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + " @ 57600 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 57600 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 57600 baud";
                    break;
                case 9:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + " @ 115200 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 115200 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying DSC Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 115200 baud";
                    break;


                //CASE' 3 - M4215
                case 10:
                    // Cases 10 to 14 repeat the five baud rates for the third protocol.
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + " @ 9600 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 9600 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 9600 baud";
                    break;
                case 11:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + " @ 19200 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 19200 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 19200 baud";
                    break;
                case 12:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + " @ 38400 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 38400 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 38400 baud";
                    break;
                case 13:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + " @ 57600 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 57600 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 57600 baud";
                    break;
                case 14:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + " @ 115200 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 115200 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 115200 baud";
                    break;

                //CASE' 4 - DMP40
                case 15:
                    // Only two rates are tried for this last protocol, 9600 and 19200, before the
                    // done case.
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying DMP40 Disovery Protocol on " + portNames[0] + " @ 9600 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying DMP40 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 9600 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying DMP40 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 9600 baud";
                    break;
                case 16:
                    if (portNames.Length == 1)
                        label_testString.Text = "Trying DMP40 Disovery Protocol on " + portNames[0] + " @ 19200 baud";
                    else if (portNames.Length == 2)
                        label_testString.Text = "Trying DMP40 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + " @ 19200 baud";
                    else if (portNames.Length == 3)
                        label_testString.Text = "Trying DMP40 Disovery Protocol on " + portNames[0] + ", " + portNames[1] + ", " + portNames[2] + " @ 19200 baud";
                    break;


                //CASE 17 - DONE
                case 17:
                    // The label returns to its own position for the short completion text,
                    // whatever the port count.
                    label_testString.Location = new Point(367, 582);
                    label_testString.Text = "Done Discovery.";
                    break;


            }
        }

        #endregion

        private void tabPage_Meters_Click(object sender, EventArgs e)
        {

        }


        
        
    }
}
