/*
 * Sets up the form's shared static defaults and two instance behaviours. The static constructor
 * fills control sizes, font sizes, flags, coefficient arrays and the readings queue before any
 * MainForm is used. The trackbar handler changes the live-reading grid's font and column sizing
 * together. Dispose runs DisposeResources before the base form cleanup, but only on the disposing
 * path.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Color = System.Drawing.Color;

namespace MeterProgram
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs once, before the first MainForm instance or static member is used, so every form
        /// shares these values.
        /// </summary>
        static MainForm()
        {
            comboBox_Font = 12;
            comboBox_Size = new int[2];
            comboBox_Size[0] = 181;
            comboBox_Size[1] = 28;
            textBox_Size = new int[2];
            textBox_Size[0] = 181;
            textBox_Size[1] = 20;
            button_Size = new int[2];
            button_Size[0] = 120;
            button_Size[1] = 40;
            richTextBox_Size = new int[2];
            richTextBox_Size[0] = 163;
            richTextBox_Size[1] = 146;
            coeffLabel_Size = new int[2];
            coeffLabel_Size[0] = 32;
            coeffLabel_Size[1] = 24;
            textBox_Font = 8.25F;
            button_Font = 8.25F;
            richTextBox_Font = 14.25F;
            coeffLabel_Font = 14.25F;
            first_time_enabled = false;
            averageReadings = false;
            // Each coefficient array starts as five empty strings, so indices 0 to 4 read as ""
            // rather than null.
            compression_Coeffs = new string[5];
            compression_Coeffs[0] = "";
            compression_Coeffs[1] = "";
            compression_Coeffs[2] = "";
            compression_Coeffs[3] = "";
            compression_Coeffs[4] = "";
            tension_Coeffs = new string[5];
            tension_Coeffs[0] = "";
            tension_Coeffs[1] = "";
            tension_Coeffs[2] = "";
            tension_Coeffs[3] = "";
            tension_Coeffs[4] = "";
            // Starts empty, so nothing is queued until readings are added.
            average_list = new Queue<double>();
        }

        /// <summary>
        /// Picks the grid font from the trackbar position and switches to AllCells sizing once
        /// larger text would crowd many columns. For example, with four columns, value 1 keeps Fill
        /// because 4 &gt; 4 is false, while value 2 uses AllCells because 4 &gt; 3.
        /// </summary>
        void trackBar_gridFontSize_Scroll(object sender, EventArgs e)
        {
            switch (trackBar_gridFontSize.Value)
            {
                case 0:
                    dataGridView_liveReading.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
                    dataGridView_liveReading.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                    break;
                case 1:
                    dataGridView_liveReading.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 12.25F);
                    if (dataGridView_liveReading.Columns.Count > 4)
                    {
                        dataGridView_liveReading.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                    }
                    else
                    {
                        dataGridView_liveReading.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                    }
                    break;
                case 2:
                    dataGridView_liveReading.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 16.25F);
                    if (dataGridView_liveReading.Columns.Count > 3)
                    {
                        dataGridView_liveReading.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                    }
                    else
                    {
                        dataGridView_liveReading.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                    }
                    break;
                // Any trackbar value other than 0, 1 or 2 falls back to the same settings as 0.
                default:
                    dataGridView_liveReading.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
                    dataGridView_liveReading.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeResources();
                }
                finally
                {
                    // Being in finally, the base form cleanup still runs even if DisposeResources
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // The non-disposing path skips DisposeResources and only passes false to the base.
                base.Dispose(false);
            }
        }
    }
}
