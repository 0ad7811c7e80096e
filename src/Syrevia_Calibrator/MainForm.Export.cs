/*
 * Exports the compression and/or tension report grids to a file through Excel automation, and also
 * holds several small form event handlers. Export_Data opens a save dialog and starts Excel. It
 * then copies header text and cell values from the report grids into one worksheet, in a layout
 * chosen by the form's checkboxes, formats a fixed cell range, and saves in the format named by
 * the extension. Whenever Excel was started, its finally block quits Excel and releases each COM
 * object through releaseObject. The live-reading key handler writes the meter text box into the
 * selected grid cell and moves the current cell down each column, wrapping to the next column
 * after the number of points set on the track bar.
 */
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using SyreviaDSCDLL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Load_Cells;

namespace MeterProgram
{
    /// <summary>
    /// This form controls the user interface for the load cell calibration software
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds one worksheet from the report grids and writes it to a file the user chooses. The
        /// compression and tension arguments only decide whether anything is exported at all. Which
        /// grids go out, whether headers and error columns are included, and whether units are
        /// stripped are all read from the form's checkboxes at the time of the call.
        /// </summary>
        private void Export_Data(bool compression, bool tension, bool includeForceUnits, bool includeErrorPercentages, string fileExtension)
        {
            // With both flags false there is nothing to export, so the user gets an error box and
            // no dialog or Excel instance is created.
            if (compression == false && tension == false)
            {
                MessageBox.Show("No data to export selected", "No data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (fileExtension != "doc")
            {
                // These are declared outside the try so the finally block can quit Excel and
                // release each COM object even when an exception is thrown part-way through. All
                // three stay null if the dialog is cancelled.
                Microsoft.Office.Interop.Excel.Application excelApp = null;
                Microsoft.Office.Interop.Excel.Workbook wb = null;
                Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = null;
                try
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    // Missing.Value fills every optional COM argument of SaveAs, Close and
                    // ExportAsFixedFormat, so Excel uses its own default for each.
                    object missing = System.Reflection.Missing.Value;
                    // The dialog opens in the Load Cells\Raw Data Files folder under the current
                    // working directory. RestoreDirectory puts the working directory back after
                    // the dialog closes, so this starting path stays the same between exports.
                    saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory() + "\\Load Cells\\Raw Data Files\\";
                    // The filter is built from the extension: "csv" gives "csv files
                    // (*.csv)|*.csv|All files (*.*)|*.*", and FilterIndex 1 preselects that first
                    // entry.
                    saveFileDialog.Filter = fileExtension + " files (*." + fileExtension + ")|*." + fileExtension + "|All files (*.*)|*.*";
                    saveFileDialog.FilterIndex = 1;
                    saveFileDialog.RestoreDirectory = true;
                    saveFileDialog.OverwritePrompt = false;
                    // Excel is started only after the user confirms a file name. Cancelling leaves
                    // excelApp null, and the finally block then does nothing.
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        excelApp = new Microsoft.Office.Interop.Excel.Application();
                        // A new workbook receives every value before any save is attempted.
                        wb = excelApp.Workbooks.Add(1);
                        // All data goes to the workbook's active sheet. Every write below uses
                        // Excel's 1-based [row, column] cell indices, so grid index i becomes
                        // sheet index i + 1 or more.
                        excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)wb.ActiveSheet;
                        // There are three layouts: compression only, tension only, and (the final
                        // else) both, where the tension block is appended below the compression
                        // block on the same sheet.
                        if (checkBox_compression.Checked == true && checkBox_Tension.Checked == false)
                        {
                            // Header text goes in row 1. When headers are off, row 1 stays empty
                            // and the data still starts at row 2.
                            if (checkBox_incColumnHeaders.Checked == true)
                            {
                                // With error columns included, every report column header is
                                // copied in order into columns A onward.
                                if (checkBox_incError.Checked == true)
                                {
                                    for (int i = 0; i < dataGridView_CompressionReport.ColumnCount; i++)
                                    {
                                        excelWorksheet.Cells[1, i + 1] = dataGridView_CompressionReport.Columns[i].HeaderText;
                                    }
                                }
                                else
                                {
                                    // Without error columns, only column 0 and the odd-numbered
                                    // report columns are exported. The loop runs
                                    // dataGridView_liveReading.ColumnCount - 1 times, so the live
                                    // grid sets how many of them there are. For example, with 4
                                    // live columns j runs 0..2, and report columns 1, 3 and 5 go
                                    // to sheet columns B, C and D.
                                    excelWorksheet.Cells[1, 1] = dataGridView_CompressionReport.Columns[0].HeaderText;
                                    for (int j = 0; j < dataGridView_liveReading.ColumnCount - 1; j++)
                                    {
                                        excelWorksheet.Cells[1, j + 2] = dataGridView_CompressionReport.Columns[(j * 2) + 1].HeaderText;
                                    }
                                }

                                Microsoft.Office.Interop.Excel.Range headerRow = excelWorksheet.get_Range("a1", "i1");
                                headerRow.Font.Bold = true;
                            }
                            // Grid row i is written to sheet row i + 2, whether or not a header
                            // was written in row 1.
                            if (checkBox_incError.Checked == true)
                            {
                                for (int i = 0; i < dataGridView_CompressionReport.Rows.Count; i++)
                                {
                                    for (int j = 0; j < dataGridView_CompressionReport.ColumnCount; j++)
                                    {
                                        DataGridViewCell cell = dataGridView_CompressionReport[j, i];
                                        // A cell is written as it is unless force units are
                                        // excluded and its column header starts with "Run". Only
                                        // in that case is the text after the first space cut off.
                                        if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                        {
                                            excelWorksheet.Cells[i + 2, j + 1] = cell.Value;
                                        }
                                        else
                                        {
                                            // The value is cut at its first space, so "12.5 lbf"
                                            // becomes "12.5". A null value gives index 0 and a
                                            // value with no space gives -1. Neither is greater
                                            // than 0, so both are written unchanged, as is a value
                                            // that begins with a space.
                                            int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                            if (index > 0)
                                            {
                                                excelWorksheet.Cells[i + 2, j + 1] = cell.Value.ToString().Remove(index);
                                            }
                                            else
                                            {
                                                excelWorksheet.Cells[i + 2, j + 1] = cell.Value;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Column 0 is written in its own pass so that the odd-column pass
                                // below can start one sheet column to the right.
                                for (int i = 0; i < dataGridView_CompressionReport.Rows.Count; i++)
                                {
                                    DataGridViewCell cell = dataGridView_CompressionReport[0, i];
                                    // The same Run-header rule applies to column 0, judged by
                                    // column 0's own header text.
                                    if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                    {
                                        excelWorksheet.Cells[i + 2, 1] = cell.Value;
                                    }
                                    else
                                    {
                                        int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                        if (index > 0)
                                        {
                                            excelWorksheet.Cells[i + 2, 1] = cell.Value.ToString().Remove(index);
                                        }
                                        else
                                        {
                                            excelWorksheet.Cells[i + 2, 1] = cell.Value;
                                        }
                                    }
                                }
                                // This second pass writes the odd report columns (1, 3, 5, ...)
                                // into consecutive sheet columns starting at B, using the same
                                // unit-stripping rule.
                                for (int i = 0; i < dataGridView_CompressionReport.Rows.Count; i++)
                                {
                                    for (int j = 0; j < dataGridView_liveReading.ColumnCount - 1; j++)
                                    {
                                        // Report column (j * 2) + 1 maps to sheet column j + 2,
                                        // which closes the gaps left by the skipped even columns:
                                        // report column 3 (j = 1) goes to sheet column C.
                                        DataGridViewCell cell = dataGridView_CompressionReport[(j * 2) + 1, i];
                                        if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                        {
                                            excelWorksheet.Cells[i + 2, j + 2] = cell.Value;
                                        }
                                        else
                                        {
                                            int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                            if (index > 0)
                                            {
                                                excelWorksheet.Cells[i + 2, j + 2] = cell.Value.ToString().Remove(index);
                                            }
                                            else
                                            {
                                                excelWorksheet.Cells[i + 2, j + 2] = cell.Value;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (checkBox_compression.Checked == false && checkBox_Tension.Checked == true)
                        {
                            // This branch repeats the compression-only layout but reads
                            // dataGridView_TensionReport: headers in row 1 and data from row 2.
                            if (checkBox_incColumnHeaders.Checked == true)
                            {
                                if (checkBox_incError.Checked == true)
                                {
                                    for (int i = 0; i < dataGridView_TensionReport.ColumnCount; i++)
                                    {
                                        excelWorksheet.Cells[1, i + 1] = dataGridView_TensionReport.Columns[i].HeaderText;
                                    }
                                }
                                else
                                {
                                    // Without error columns, the tension header row keeps column 0
                                    // plus the odd columns, counted by the live grid exactly as
                                    // for compression.
                                    excelWorksheet.Cells[1, 1] = dataGridView_TensionReport.Columns[0].HeaderText;
                                    for (int j = 0; j < dataGridView_liveReading.ColumnCount - 1; j++)
                                    {
                                        excelWorksheet.Cells[1, j + 2] = dataGridView_TensionReport.Columns[(j * 2) + 1].HeaderText;
                                    }
                                }
                                Microsoft.Office.Interop.Excel.Range headerRow = excelWorksheet.get_Range("a1", "i1");
                                headerRow.Font.Bold = true;
                            }
                            // With error columns, every tension column is copied, and units are
                            // stripped only from Run columns when force units are off.
                            if (checkBox_incError.Checked == true)
                            {
                                for (int i = 0; i < dataGridView_TensionReport.Rows.Count; i++)
                                {
                                    for (int j = 0; j < dataGridView_TensionReport.ColumnCount; j++)
                                    {
                                        // Tension grid cell [j, i] goes to sheet row i + 2, column
                                        // j + 1.
                                        DataGridViewCell cell = dataGridView_TensionReport[j, i];
                                        if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                        {
                                            excelWorksheet.Cells[i + 2, j + 1] = cell.Value;
                                        }
                                        else
                                        {
                                            int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                            if (index > 0)
                                            {
                                                excelWorksheet.Cells[i + 2, j + 1] = cell.Value.ToString().Remove(index);
                                            }
                                            else
                                            {
                                                excelWorksheet.Cells[i + 2, j + 1] = cell.Value;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Column 0 is written first, then the odd columns in the pass
                                // below, matching the compression layout.
                                for (int i = 0; i < dataGridView_TensionReport.Rows.Count; i++)
                                {
                                    DataGridViewCell cell = dataGridView_TensionReport[0, i];
                                    if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                    {
                                        excelWorksheet.Cells[i + 2, 1] = cell.Value;
                                    }
                                    else
                                    {
                                        int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                        if (index > 0)
                                        {
                                            excelWorksheet.Cells[i + 2, 1] = cell.Value.ToString().Remove(index);
                                        }
                                        else
                                        {
                                            excelWorksheet.Cells[i + 2, 1] = cell.Value;
                                        }
                                    }
                                }
                                for (int i = 0; i < dataGridView_TensionReport.Rows.Count; i++)
                                {
                                    for (int j = 0; j < dataGridView_liveReading.ColumnCount - 1; j++)
                                    {
                                        // Odd tension column (j * 2) + 1 lands in sheet column j +
                                        // 2.
                                        DataGridViewCell cell = dataGridView_TensionReport[(j * 2) + 1, i];
                                        if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                        {
                                            excelWorksheet.Cells[i + 2, j + 2] = cell.Value;
                                        }
                                        else
                                        {
                                            int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                            if (index > 0)
                                            {
                                                excelWorksheet.Cells[i + 2, j + 2] = cell.Value.ToString().Remove(index);
                                            }
                                            else
                                            {
                                                excelWorksheet.Cells[i + 2, j + 2] = cell.Value;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The compression row count fixes where the tension block starts.
                            // Compression data ends at sheet row rowCount + 1, the tension header
                            // goes in row rowCount + 2, and tension data starts at row rowCount +
                            // 3. With 5 compression rows, that is data in rows 2–6, the tension
                            // header in row 7 and tension data from row 8, with no blank row
                            // between the blocks.
                            int rowCount = dataGridView_CompressionReport.Rows.Count;
                            // The compression block is written exactly as in the compression-only
                            // branch, at the top of the sheet.
                            if (checkBox_incColumnHeaders.Checked == true)
                            {
                                if (checkBox_incError.Checked == true)
                                {
                                    for (int i = 0; i < dataGridView_CompressionReport.ColumnCount; i++)
                                    {
                                        excelWorksheet.Cells[1, i + 1] = dataGridView_CompressionReport.Columns[i].HeaderText;
                                    }
                                }
                                else
                                {
                                    excelWorksheet.Cells[1, 1] = dataGridView_CompressionReport.Columns[0].HeaderText;

                                    for (int j = 0; j < dataGridView_liveReading.ColumnCount - 1; j++)
                                    {
                                        excelWorksheet.Cells[1, j + 2] = dataGridView_CompressionReport.Columns[(j * 2) + 1].HeaderText;
                                    }
                                }
                                Microsoft.Office.Interop.Excel.Range headerRow = excelWorksheet.get_Range("a1", "i1");
                                headerRow.Font.Bold = true;
                            }
                            if (checkBox_incError.Checked == true)
                            {
                                for (int i = 0; i < dataGridView_CompressionReport.Rows.Count; i++)
                                {
                                    for (int j = 0; j < dataGridView_CompressionReport.ColumnCount; j++)
                                    {
                                        DataGridViewCell cell =  dataGridView_CompressionReport[j, i];
                                        if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                        {
                                            excelWorksheet.Cells[i + 2, j + 1] = cell.Value;
                                        }
                                        else
                                        {
                                            int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                            if (index > 0)
                                            {
                                                excelWorksheet.Cells[i + 2, j + 1] = cell.Value.ToString().Remove(index);
                                            }
                                            else
                                            {
                                                excelWorksheet.Cells[i + 2, j + 1] = cell.Value;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < dataGridView_CompressionReport.Rows.Count; i++)
                                {
                                    DataGridViewCell cell = dataGridView_CompressionReport[0, i];
                                    if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                    {
                                        excelWorksheet.Cells[i + 2, 1] = cell.Value;
                                    }
                                    else
                                    {
                                        int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                        if (index > 0)
                                        {
                                            excelWorksheet.Cells[i + 2, 1] = cell.Value.ToString().Remove(index);
                                        }
                                        else
                                        {
                                            excelWorksheet.Cells[i + 2, 1] = cell.Value;
                                        }
                                    }
                                }
                                for (int i = 0; i < dataGridView_CompressionReport.Rows.Count; i++)
                                {
                                    for (int j = 0; j < dataGridView_liveReading.ColumnCount - 1; j++)
                                    {
                                        DataGridViewCell cell = dataGridView_CompressionReport[(j * 2) + 1, i];
                                        if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                        {
                                            excelWorksheet.Cells[i + 2, j + 2] = cell.Value;
                                        }
                                        else
                                        {
                                            int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                            if (index > 0)
                                            {
                                                excelWorksheet.Cells[i + 2, j + 2] = cell.Value.ToString().Remove(index);
                                            }
                                            else
                                            {
                                                excelWorksheet.Cells[i + 2, j + 2] = cell.Value;
                                            }
                                        }
                                    }
                                }
                            }

                            // The tension header is placed directly under the last compression
                            // row. It is written only when headers are on, but the data offset
                            // below always reserves that row, so the row is blank otherwise.
                            if (checkBox_incColumnHeaders.Checked == true)
                            {
                                if (checkBox_incError.Checked == true)
                                {
                                    for (int i = 0; i < dataGridView_TensionReport.ColumnCount; i++)
                                    {
                                        excelWorksheet.Cells[rowCount + 2, i + 1] = dataGridView_TensionReport.Columns[i].HeaderText;
                                    }
                                }
                                else
                                {
                                    excelWorksheet.Cells[rowCount + 2, 1] = dataGridView_TensionReport.Columns[0].HeaderText;
                                    for (int j = 0; j < dataGridView_liveReading.ColumnCount - 1; j++)
                                    {
                                        excelWorksheet.Cells[rowCount + 2, j + 2] = dataGridView_TensionReport.Columns[(j * 2) + 1].HeaderText;
                                    }
                                }
                                Microsoft.Office.Interop.Excel.Range headerRow = excelWorksheet.get_Range("a" + (rowCount + 2), "i" + (rowCount + 2));
                                headerRow.Font.Bold = true;
                            }
                            // With error columns included, tension row i lands in sheet row i +
                            // rowCount + 3, column j + 1.
                            if (checkBox_incError.Checked == true)
                            {
                                for (int i = 0; i < dataGridView_TensionReport.Rows.Count; i++)
                                {
                                    for (int j = 0; j < dataGridView_TensionReport.ColumnCount; j++)
                                    {
                                        DataGridViewCell cell = dataGridView_TensionReport[j, i];
                                        // The raw value is written first and then written again by
                                        // the unit rule below. What remains is the stripped form
                                        // when units are excluded and the value contains a space.
                                        excelWorksheet.Cells[i + rowCount + 3, j + 1] = cell.Value;
                                        if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                        {
                                            excelWorksheet.Cells[i + rowCount + 3, j + 1] = cell.Value;
                                        }
                                        else
                                        {
                                            int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                            if (index > 0)
                                            {
                                                excelWorksheet.Cells[i + rowCount + 3, j + 1] = cell.Value.ToString().Remove(index);
                                            }
                                            else
                                            {
                                                excelWorksheet.Cells[i + rowCount + 3, j + 1] = cell.Value;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without error columns, column 0 of the tension grid is written
                                // first, shifted down by rowCount + 3.
                                for (int i = 0; i < dataGridView_TensionReport.Rows.Count; i++)
                                {
                                    DataGridViewCell cell = dataGridView_TensionReport[0, i];
                                    excelWorksheet.Cells[i + rowCount + 3, 1] = cell.Value;
                                    if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                    {
                                        excelWorksheet.Cells[i + rowCount + 3, 1] = cell.Value;
                                    }
                                    else
                                    {
                                        int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                        if (index > 0)
                                        {
                                            excelWorksheet.Cells[i + rowCount + 3, 1] = cell.Value.ToString().Remove(index);
                                        }
                                        else
                                        {
                                            excelWorksheet.Cells[i + rowCount + 3, 1] = cell.Value;
                                        }
                                    }
                                }
                                // The odd tension columns follow, in sheet columns B onward of the
                                // same shifted rows.
                                for (int i = 0; i < dataGridView_TensionReport.Rows.Count; i++)
                                {
                                    for (int j = 0; j < dataGridView_liveReading.ColumnCount - 1; j++)
                                    {
                                        DataGridViewCell cell = dataGridView_TensionReport[(j * 2) + 1, i];
                                        excelWorksheet.Cells[i + rowCount + 3, j + 2] = cell.Value;
                                        if (checkBox_incForceUnits.Checked == true || (checkBox_incForceUnits.Checked == false && !cell.OwningColumn.HeaderText.StartsWith("Run")))
                                        {
                                            excelWorksheet.Cells[i + rowCount + 3, j + 2] = cell.Value;
                                        }
                                        else
                                        {
                                            int index = cell.Value == null ? 0 : cell.Value.ToString().IndexOf(" ");
                                            if (index > 0)
                                            {
                                                excelWorksheet.Cells[i + rowCount + 3, j + 2] = cell.Value.ToString().Remove(index);
                                            }
                                            else
                                            {
                                                excelWorksheet.Cells[i + rowCount + 3, j + 2] = cell.Value;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // A fixed A1:I28 block is right-aligned and autofitted. Cells beyond nine
                        // columns or 28 rows keep Excel's default alignment and width, which in
                        // the combined layout can include the end of a long tension block.
                        Microsoft.Office.Interop.Excel.Range range = excelWorksheet.get_Range("a1", "i28");
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                        // AutoFit sizes columns from the cells already filled, so this step has to
                        // come after every write above.
                        range.Columns.AutoFit();
                        
                        // Save errors are caught here so the user sees the message, while the
                        // outer finally block still quits Excel.
                        try
                        {
                            // Only "xls", "csv", "txt" and "pdf" match a branch. With any other
                            // extension, none of these save calls runs.
                            if (fileExtension == "xls")
                            {
                                // xls saves in the xlWorkbookNormal format, and the workbook is
                                // then closed with SaveChanges set to true.
                                wb.SaveAs(saveFileDialog.FileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                                wb.Close(true, missing, missing);
                            }
                            else if (fileExtension == "csv")
                            {
                                // CSV and Windows text formats hold a single sheet, which is all
                                // this workbook uses.
                                wb.SaveAs(saveFileDialog.FileName, XlFileFormat.xlCSVWindows, missing, missing, missing, missing, XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                                wb.Close(true, missing, missing);
                            }
                            else if (fileExtension == "txt")
                            {
                                // Text export writes the same single sheet in Excel's Windows text
                                // format.
                                wb.SaveAs(saveFileDialog.FileName, XlFileFormat.xlTextWindows, missing, missing, missing, missing, XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                                wb.Close(true, missing, missing);
                            }
                            else if (fileExtension == "pdf")
                            {
                                // A PDF is exported rather than saved, so the workbook is then
                                // closed with SaveChanges false and is not itself written to disk.
                                wb.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, saveFileDialog.FileName, missing, missing, missing, missing, missing, missing, missing);
                                wb.Close(false, missing, missing);
                            }
                        }
                        catch (System.Exception saveExcelEx)
                        {
                            // Shows the exception text from a failed save; execution then reaches
                            // the outer finally block.
                            MessageBox.Show(saveExcelEx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (System.Exception exportEx)
                {
                    // Errors from the dialog, from starting Excel or from the cell writes are
                    // shown here, and the finally block still runs.
                    MessageBox.Show(exportEx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs after success, failure or cancel. excelApp is non-null only once Excel
                    // has been started. Quit comes first, then the objects are released from
                    // innermost (worksheet) to outermost (application).
                    if (excelApp != null)
                    {
                        excelApp.Quit();
                        releaseObject(excelWorksheet);
                        releaseObject(wb);
                        releaseObject(excelApp);
                    }
                }
              
            }

        }

        /// <summary>
        /// Calls Marshal.ReleaseComObject to drop this program's runtime-callable wrapper reference
        /// to a COM object, so the reference does not keep the Excel process alive. Any exception
        /// from the release is shown in a message box instead of being thrown, so one failed
        /// release does not stop the later calls in Export_Data's finally block.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception e)
            {
                obj = null;
                // The full exception text, including its stack trace, goes into the message box.
                MessageBox.Show("Exception Occured while releasing object " + e.ToString());
            }
        }

        private void textBox_coeffFile_TextChanged(object sender, EventArgs e)
        {
            // This statement makes the complete text in the file name textbox appear as a 
            // tool tip when the user hovers on it.
            toolTips.SetToolTip(textBox_coeffFile, textBox_coeffFile.Text);
        }

        /// <summary>
        /// The error-column choice is read from checkBox_incError.Checked when Export_Data runs, so
        /// a change needs no handling at the moment of toggling.
        /// </summary>
        private void checkBox_incError_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// On each key release in the live-readings area, writes the current meter reading into the
        /// selected cell and advances the current cell. Each column is filled from top to bottom
        /// before moving right.
        /// </summary>
        private void splitContainer_liveReadings_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // SelectedCells[0] throws when no cell is selected. That exception reaches the
                // catch below and produces the same end-of-runs message.
                int selectedCol = dataGridView_liveReading.SelectedCells[0].ColumnIndex;
                int selectedRow = dataGridView_liveReading.SelectedCells[0].RowIndex;
                // The reading text is stored with a trailing space appended.
                dataGridView_liveReading.SelectedCells[0].Value = textBox_meterReadingEngingeeringUnits.Text + " ";
                // trackBar_dataPoints.Value is the number of rows filled in each column. With
                // Value 5, rows 0–4 are used, and a key release on row 4 moves to row 0 of the
                // next column.
                if (selectedRow == trackBar_dataPoints.Value - 1)
                {
                    // Past the last column, the indexer throws an out-of-range exception, which
                    // the catch turns into the "No more points" message. The last cell's value has
                    // already been written by then.
                    dataGridView_liveReading.CurrentCell = dataGridView_liveReading[selectedCol + 1, 0];
                }
                else
                {
                    // Otherwise the cursor moves one row down in the same column.
                    dataGridView_liveReading.CurrentCell = dataGridView_liveReading[selectedCol, selectedRow + 1];

                }
            }
            catch (Exception)
            {
                // Every exception from this handler is reported to the user as the end of the
                // runs.
                MessageBox.Show("No more points to be captured.", "Runs Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void menuItem_aboutSyrevia_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the averageReadings field equal to the checkbox state after every toggle, so
        /// reading the field gives the same answer as reading the control.
        /// </summary>
        private void checkBox_averageReadings_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_averageReadings.Checked == true)
            {
                averageReadings = true;
            }
            else
            {
                averageReadings = false;
            }
        }
    }
}
