/*
 * Sets up the main window: it builds the controls, sizes the live-reading grid and both report
 * grids from the initial number-of-runs trackbar value, and loads load cells. Each run owns one
 * live-reading column after the grid's first column and two report columns, "Run n" and "Error n
 * (%)", in both the compression and tension reports, and the runs handler keeps all three grids in
 * step. The other two handlers pass the export options to Export_Data and move the reset progress
 * bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace MeterProgram
{
    public partial class MainForm : Form
    {
        private static float comboBox_Font, textBox_Font, button_Font, richTextBox_Font, coeffLabel_Font;
        private static int[] comboBox_Size, textBox_Size, button_Size, richTextBox_Size, coeffLabel_Size;
        private static bool first_time_enabled, averageReadings;
        private static string[] compression_Coeffs, tension_Coeffs;
        private static Queue<double> average_list;

        private int baseUnit;
        private double conversion = 1;
        private bool mvvOutput;
        private int previousDataPoints, previousRuns;
        private Stopwatch stopWatch;
        private WebBrowser webBrowser_global;

        public MainForm()
        {
            InitializeComponent();
            // The scroll handlers are called directly with null arguments so the grid columns
            // match the trackbar values from the designer before the form is first shown.
            trackBar_numberRuns_Scroll(null, null);
            trackBar_dataPoints_Scroll(null, null);
            Initialize_LoadCells("");
            Set_ToolTips();
        }

        /// <summary>
        /// Only columns past the new run count are checked for data; e.g. going from 5 runs to 3
        /// checks live columns 4 and 5, then removes two live columns and four columns from each
        /// report.
        /// </summary>
        void trackBar_numberRuns_Scroll(object sender, EventArgs e)
        {
            int previousRunsValue = previousRuns;
            int runs = trackBar_numberRuns.Value;
            toolTips.SetToolTip(trackBar_numberRuns, runs.ToString());
            bool dataLost = false;
            for (int i = runs + 1; i < dataGridView_liveReading.ColumnCount; i = i + 1)
            {
                foreach (DataGridViewRow row in dataGridView_liveReading.Rows)
                {
                    dataLost = dataLost || row.Cells[i].Value != null;
                }
            }
            // On Cancel the trackbar is put back to previousRuns and no column is touched.
            if (dataLost && MessageBox.Show("Changing the number of runs will cause loss of data. Continue?", "Possible Data Loss", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                trackBar_numberRuns.Value = previousRunsValue;
                return;
            }
            while (dataGridView_liveReading.ColumnCount > runs + 1)
            {
                dataGridView_liveReading.Columns.RemoveAt(dataGridView_liveReading.ColumnCount - 1);
                foreach (DataGridView report in new[] { dataGridView_CompressionReport, dataGridView_TensionReport })
                {
                    // Each removed live column takes two report columns, the trailing Error and
                    // Run pair, so the reports stay at 1 + 2 × runs columns relative to their own
                    // first columns.
                    report.Columns.RemoveAt(report.ColumnCount - 1);
                    report.Columns.RemoveAt(report.ColumnCount - 1);
                }
            }
            // The loop starts at the current column count, so only missing runs are added; with
            // one column and 3 runs it adds Run 1 to Run 3.
            for (int run = dataGridView_liveReading.ColumnCount; run <= runs; run = run + 1)
            {
                dataGridView_liveReading.Columns.Add("Run" + run, "Run " + run);
                foreach (DataGridView report in new[] { dataGridView_CompressionReport, dataGridView_TensionReport })
                {
                    report.Columns.Add("Run" + run, "Run " + run);
                    report.Columns.Add("Error" + run, "Error " + run + " (%)");
                }
            }
        }

        private void button_export_Click(object sender, EventArgs e)
        {
            Export_Data(checkBox_compression.Checked, checkBox_Tension.Checked, checkBox_incForceUnits.Checked, checkBox_incError.Checked, comboBox_exportFormat.Text);
        }

        private void backgroundWorker_resetMeter_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage must lie within the bar's Minimum and Maximum, or setting Value
            // throws.
            progressBar_resetMeter.Value = e.ProgressPercentage;
        }
    }
}
