/*
 * Drives the main form through its named controls and fields, using the FormTest helpers to reach
 * a control by name, set values, click buttons, scroll track bars or raise events. Each test then
 * asserts on the state that other controls show afterwards. Load cells come from coefficient
 * files: WriteCell writes one, and selecting a cell or calling Initialize_LoadCells loads it. The
 * first line of a file holds the units, and each later line holds a "compression,tension"
 * coefficient pair. Answering dismisses the dialogs an action opens and returns the message texts
 * they showed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterProgram.Tests
{
    public class MainFormTests : FormTest
    {
        [Fact]
        public void StartsOnMetersWithTabsMenusLoadCellsAndGrids()
        {
            var tabs = Get<TabControl>("tabControl");
            // The tab order matters, because later tests select index 1 for Live Reading and index
            // 3 for About.
            Assert.Equal(new[] { "Meters", "Live Reading", "Report", "About" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(0, tabs.SelectedIndex);
            Assert.Equal(new[] { "&File", "&Help" }, Form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            // At start-up only cellA is listed, so the coefficient directory that the form scans
            // holds just that one file.
            Assert.Equal(new object[] { "cellA" }, Get<ComboBox>("comboBox_loadCellSelect").Items.Cast<object>());
            var live = Get<DataGridView>("dataGridView_liveReading");
            Assert.Equal(4, live.ColumnCount);
            // Four columns are Applied Load plus three runs, and the ten rows are the default data
            // points.
            Assert.Equal(10, live.RowCount);
            // A report has Applied Load plus a Run and Error column for each run: 1 + 2 × 3 = 7.
            Assert.Equal(7, Get<DataGridView>("dataGridView_CompressionReport").ColumnCount);
        }

        [Fact]
        public void ChoosingLoadCellFillsCoefficientsAndNewEditDiscardSwitchEditing()
        {
            Get<ComboBox>("comboBox_loadCellSelect").SelectedItem = "cellA";
            Assert.EndsWith("cellA.mhcoeff", Get<TextBox>("textBox_coeffFile").Text);
            Assert.Equal("N", Get<ComboBox>("comboBox_coeffForceUnits").Text);
            Assert.Equal("N", Get<ComboBox>("comboBox_forceUnits").Text);
            var compression = Get<RichTextBox>("textBox_compressionCoeffs");
            var tension = Get<RichTextBox>("textBox_tensionCoeffs");
            Assert.Equal(new[] { "1", "0", "0", "0", "0", "0" }, compression.Lines.Take(6));
            // cellA's lines pair compression with tension, for example "1,0.5" then "0,2", so the
            // tension box gets the second value of each line.
            Assert.Equal(new[] { "0.5", "2", "0", "0", "0", "0" }, tension.Lines.Take(6));

            // New clears the compression coefficients to six zeros, unlocks editing, enables Save
            // and locks the cell selector while editing.
            Click("button_newLoadCell");
            Assert.Equal("0\n0\n0\n0\n0\n0", compression.Text);
            Assert.False(compression.ReadOnly);
            Assert.True(Get<Button>("button_saveCoeffs").Enabled);
            Assert.False(Get<ComboBox>("comboBox_loadCellSelect").Enabled);

            // Discard reloads the selected file's values and locks the boxes again.
            Click("button_discardCoeffs");
            Assert.Equal("1", compression.Lines[0]);
            Assert.True(compression.ReadOnly);
            Assert.False(Get<Button>("button_saveCoeffs").Enabled);

            // Update unlocks the loaded values without zeroing them and also unlocks the
            // coefficient units.
            Click("button_coeffUpdate");
            Assert.Equal("1", compression.Lines[0]);
            Assert.False(tension.ReadOnly);
            Assert.True(Get<ComboBox>("comboBox_coeffForceUnits").Enabled);
        }

        [Fact]
        public void ForceUnitsConvertFromTheFileUnitsAndMvVSwitchesToTheMeterReading()
        {
            // cellB stores its coefficients in kgf, so choosing it sets the displayed force units
            // to kgf.
            WriteCell("cellB", "kgf\n0,0\n1,1\n0,0\n0,0\n0,0\n0,0\n");
            Call("Initialize_LoadCells", "cellB");
            var units = Get<ComboBox>("comboBox_forceUnits");
            Assert.Equal("kgf", units.Text);
            units.SelectedItem = "N";
            // Switching from the file's kgf to N gives a conversion factor of 9.80665 N per kgf.
            Assert.Equal(9.80665, Get<double>("conversion"));
            Assert.False(Get<bool>("mvvOutput"));
            // mV/V is not a force unit, so it makes the output the meter's direct reading.
            units.SelectedItem = "mV/V";
            Assert.True(Get<bool>("mvvOutput"));
        }

        [Fact]
        public void RunsAndPointsResizeAllThreeGridsAndFontSizeChanges()
        {
            var live = Get<DataGridView>("dataGridView_liveReading");
            var tension = Get<DataGridView>("dataGridView_TensionReport");
            // With 5 runs the live grid has 1 + 5 columns and each report has 1 + 2 × 5 = 11, the
            // last at index 10; 4 data points give 4 rows.
            Scroll("trackBar_numberRuns", 5);
            Scroll("trackBar_dataPoints", 4);
            Assert.Equal(new[] { "Applied Load", "Run 1", "Run 2", "Run 3", "Run 4", "Run 5" }, live.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("Error 5 (%)", tension.Columns[10].HeaderText);
            Assert.Equal(4, tension.RowCount);
            // Going down to 2 runs removes columns: 1 + 2 = 3 in the live grid and 1 + 2 × 2 = 5
            // in each report.
            Scroll("trackBar_numberRuns", 2);
            Assert.Equal(3, live.ColumnCount);
            Assert.Equal(5, Get<DataGridView>("dataGridView_CompressionReport").ColumnCount);
            Assert.Equal(new[] { "Applied Load", "Run 1", "Error 1 (%)", "Run 2", "Error 2 (%)" }, tension.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));

            Scroll("trackBar_gridFontSize", 2);
            Assert.Equal(16.25F, live.DefaultCellStyle.Font.Size);
            // Mono draws no cell text taller than the row less 4 px
            int rowHeightNeeded = TextRenderer.MeasureText("0", live.DefaultCellStyle.Font).Height + 4;
            // Every row must grow with the larger font, or its text would not be drawn.
            Assert.All(live.Rows.Cast<DataGridViewRow>(), r => Assert.True(r.Height >= rowHeightNeeded));
            Assert.Equal(DataGridViewAutoSizeColumnsMode.Fill, live.AutoSizeColumnsMode);
        }

        [Fact]
        public void CaptureWritesTheReadingAndMovesDownThenToTheNextRun()
        {
            var live = Get<DataGridView>("dataGridView_liveReading");
            Get<TextBox>("textBox_meterReadingEngingeeringUnits").Text = "12.5 N";
            Get<TextBox>("textBox_direcMeterReading").Text = "0.25000";
            live.CurrentCell = live[1, 8];
            Click("button_captureData");
            // With the first capture units, the cell gets the engineering-unit text and a trailing
            // space.
            Assert.Equal("12.5 N ", live[1, 8].Value);
            // The capture moves the current cell down one row in the same run.
            Assert.Same(live[1, 9], live.CurrentCell);

            Get<ComboBox>("comboBox_captureUnits").SelectedIndex = 2;
            // Space on the tab control also captures, and with units index 2 both readings go in
            // as "engineering / direct".
            Raise(Get<TabControl>("tabControl"), "OnKeyUp", new KeyEventArgs(Keys.Space));
            Assert.Equal("12.5 N / 0.25000", live[1, 9].Value);
            // Row 9 is the last of ten, so the capture wraps to the top of the next run column.
            Assert.Same(live[2, 0], live.CurrentCell);

            Get<ComboBox>("comboBox_captureUnits").SelectedIndex = 1;
            Raise(Get<TabControl>("tabControl"), "OnKeyUp", new KeyEventArgs(Keys.PageDown));
            // PageDown captures too, and units index 1 writes only the direct reading.
            Assert.Equal("0.25000 ", live[2, 0].Value);

            live.ClearSelection();
            // With nothing selected there is no target cell, so capturing shows a single message
            // instead.
            Assert.Equal(new[] { "No more points to be captured." }, Answering(DialogResult.OK, () => Raise(Get<TabControl>("tabControl"), "OnKeyUp", new KeyEventArgs(Keys.Space))));
        }

        [Fact]
        public void ForceTakesBlankCoefficientsAsZeroAndKeepsUpdatingWhileAveraging()
        {
            // The first coefficient is the constant term and the blank line counts as zero, so
            // with no meter reading the force comes out as 1 in the default lbf.
            Get<RichTextBox>("textBox_compressionCoeffs").Text = "1\n\n0\n0\n0\n0";
            Get<CheckBox>("checkBox_averageReadings").Checked = true;
            try
            {
                Get<TabControl>("tabControl").SelectedIndex = 1;
                // The tick is raised directly with Live Reading shown, so the text updates while
                // averaging is on.
                Raise(Get<Timer>("timer_readSerial"), "OnTick", EventArgs.Empty);
                Assert.Equal("1 lbf", Get<TextBox>("textBox_meterReadingEngingeeringUnits").Text);
            }
            finally
            {
                // The check box is cleared in finally, so it is restored even when an assertion
                // fails.
                Get<CheckBox>("checkBox_averageReadings").Checked = false;
            }
        }

        [Fact]
        public void SaveWritesTheCoefficientPairsAndListsTheNewCell()
        {
            Click("button_newLoadCell");
            // Only five tension lines are given, so the sixth pair is written as "0," with the
            // compression zero left by New.
            Get<RichTextBox>("textBox_tensionCoeffs").Text = "3\n0\n0\n0\n0";
            Get<ComboBox>("comboBox_coeffForceUnits").SelectedItem = "kN";
            string file = Path.Combine(Directory.GetCurrentDirectory(), "Load Cells", "Coefficient Files", "cellS.mhcoeff");
            // This overload also answers the save dialog with the given file path.
            Answering(DialogResult.OK, () => Click("button_saveCoeffs"), Get<SaveFileDialog>("saveFileDialog_coeffs"), file);
            Assert.Equal(new[] { "kN", "0,3", "0,0", "0,0", "0,0", "0,0", "0," }, File.ReadAllLines(file));
            // After saving, the selector lists the new file by its name without the extension and
            // selects it.
            Assert.Equal("cellS", Get<ComboBox>("comboBox_loadCellSelect").Text);
        }

        [Fact]
        public void SelectAllAndCopyPutEachGridOnTheClipboard()
        {
            foreach (var name in new[] { "dataGridView_liveReading", "dataGridView_CompressionReport", "dataGridView_TensionReport" })
            {
                var grid = Get<DataGridView>(name);
                grid[0, 0].Value = name;
                // Context menu item 0 selects all cells, and item 1 copies them.
                grid.ContextMenuStrip.Items[0].PerformClick();
                // Selecting all covers every cell, so the count is columns × rows.
                Assert.Equal(grid.ColumnCount * grid.RowCount, grid.SelectedCells.Count);
                grid.ContextMenuStrip.Items[1].PerformClick();
                Assert.Contains(name, Clipboard.GetText());
            }
        }

        [Fact]
        public void AboutTabPutsTheBrowserIntoItsPanelOnce()
        {
            var tabs = Get<TabControl>("tabControl");
            tabs.SelectedIndex = 3;
            tabs.SelectedIndex = 0;
            tabs.SelectedIndex = 3;
            // Leaving the About tab and coming back must not add a second browser to the panel.
            Assert.IsType<WebBrowser>(Assert.Single(Get<Panel>("panel_about").Controls.Cast<Control>()));
        }
    }
}
