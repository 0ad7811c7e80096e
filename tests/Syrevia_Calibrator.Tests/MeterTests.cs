/*
 * Drives the form against serial meters listed in the file named by METER_DIR. Each line of that
 * file gives a meter kind, its port, its serial number and a signal file whose contents set the
 * value the meter reports. Most tests write cellM, list one meter on the Meters tab as discovery
 * would, enable reading and raise the read timer's tick directly. They then check the force, peak
 * and mV/V text. Other tests point one kind at another kind's port so its commands go unanswered,
 * count this process's descriptors on the port through /proc/self/fd, or query a DSC directly to
 * check its reset sequence.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MeterProgram.Tests
{
    /// <summary>
    /// Runs against the stand-in meters that tests/run.sh starts: one of each
    /// kind, listed in $METER_DIR/meters as "KIND PORT SERIAL SIGNAL_FILE".
    /// </summary>
    public class MeterTests : FormTest
    {
        /// <summary>
        /// The list is read once per class, and each line is split on single spaces into kind,
        /// port, serial and signal file.
        /// </summary>
        static readonly string[][] meters = File.ReadAllLines(Path.Combine(Environment.GetEnvironmentVariable("METER_DIR"), "meters"))
            .Select(line => line.Split(' ')).ToArray();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with cellM loaded,
        /// precision set to 4 and no reading running.
        /// </summary>
        public MeterTests()
        {
            // cellM's compression polynomial is 1 + 100x + 4x² + 8x³ + 16x⁴ + 32x⁵ in N, with zero
            // tension coefficients. At x = 0.5 it gives 1 + 50 + 1 + 1 + 1 + 1 = 55.
            WriteCell("cellM", "N\n1,0\n100,0\n4,0\n8,0\n16,0\n32,0\n");
            Call("Initialize_LoadCells", "cellM");
            Get<TrackBar>("trackBar_decimalPrecision").Value = 4;
        }

        /// <summary>Chooses the meter, starts reading, tares it with no load and reads it (so that the meter has done the tare), then loads it.</summary>
        string[] Start(string kind, string signal)
        {
            // Single fails if the kind is not listed exactly once.
            string[] meter = meters.Single(m => m[0] == kind);
            // The signal is set to zero first, so the tare is taken with no load.
            File.WriteAllText(meter[3], "0");
            Choose(kind, meter[1], meter[2]);
            Get<TabControl>("tabControl").SelectedIndex = 1;
            Click("button_enableRead");
            Click("button_tare");
            // With the signal at 0 only the constant term remains, giving "1 N"; the signal file
            // is changed only after the meter has applied the tare.
            Assert.Equal("1 N", Read());
            File.WriteAllText(meter[3], signal);
            return meter;
        }

        /// <summary>Lists one meter on the Meters tab, as discovery does, and chooses it.</summary>
        void Choose(string kind, string port, string serial)
        {
            string[] combos = { "comboBox_comPort", "comboBox_baudRate", "comboBox_meterSerial", "comboBox_meterSelect" };
            // Every meter is listed at 9600 baud, and its serial number is shown with a leading
            // "#".
            string[] items = { port, "9600", "#" + serial, kind };
            for (int i = 0; i < combos.Length; i++)
            {
                Get<ComboBox>(combos[i]).Items.Clear();
                Get<ComboBox>(combos[i]).Items.Add(items[i]);
            }
            // Selecting the meter makes the form take the port, baud rate and serial from the
            // other three combos.
            Get<ComboBox>("comboBox_meterSelect").SelectedIndex = 0;
        }

        string Read()
        {
            // The tick is raised directly, so a reading never waits for the timer interval.
            Raise(Get<Timer>("timer_readSerial"), "OnTick", EventArgs.Empty);
            return Get<TextBox>("textBox_meterReadingEngingeeringUnits").Text;
        }

        static double Number(string text)
        {
            // Spaces, CR and NUL are trimmed from the end of the meter text, and the invariant
            // culture parses "." as the decimal point.
            return double.Parse(text.Trim(' ', '\r', '\0'), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void DiscoverDevicesFindsEachMeterWithItsPortAndSerial()
        {
            // A port that does not exist comes first, so discovery has to pass over a port that
            // fails to open and still find every meter.
            var found = (string[])Call("Discover_Devices", new[] { "/dev/ttyUSB_gone" }.Concat(SerialPort.GetPortNames()).ToArray(), Get<BackgroundWorker>("backgroundWorker_detectDevices"), new DoWorkEventArgs(null));
            // Each meter found is reported as "port,9600,kind,serial", and the order is ignored.
            Assert.Equal(meters.Select(m => m[1] + ",9600," + m[0] + "," + m[2]).OrderBy(d => d), found.OrderBy(d => d));
            Assert.Equal(100, Get<ProgressBar>("progressBar_comDetect").Value);
            Assert.Equal("Done Discovery.", Get<Label>("label_testString").Text);
        }

        [Theory]
        [InlineData("DMP40")]
        [InlineData("HADI")]
        [InlineData("DSC")]
        [InlineData("M4215")]
        public void LiveReadingTurnsTheSignalIntoForceHoldsThePeakAndShowsMvV(string kind)
        {
            string[] meter = Start(kind, "0.5");
            Assert.Equal("55 N", Read());
            Assert.Equal(0.5, Number(Get<TextBox>("textBox_direcMeterReading").Text));
            // A positive signal is reported as compression on the selected cell and meter.
            Assert.Contains("in COMPRESSION on LOAD CELL cellM read by " + kind, Get<RichTextBox>("textBox_settingStatus").Text);

            File.WriteAllText(meter[3], "0");
            Assert.Equal("1 N", Read());
            // The peak keeps 55 N after the load is removed.
            Assert.Equal("55 N", Get<RichTextBox>("textBox_peakReading").Text);

            File.WriteAllText(meter[3], "0.25");
            Get<ComboBox>("comboBox_forceUnits").SelectedItem = "mV/V";
            // In mV/V the reading shows the meter's signal without the polynomial.
            Assert.Equal(0.25, Number(Read()));

            Click("button_disableRead");
            Assert.False(Get<SerialPort>("serialPort").IsOpen);
        }

        [Theory]
        [InlineData("DMP40")]
        [InlineData("HADI")]
        [InlineData("DSC")]
        [InlineData("M4215")]
        public void TareZeroesTheReadingAndResetsThePeak(string kind)
        {
            Start(kind, "0.5");
            Assert.Equal("55 N", Read());
            // Taring under load makes the loaded signal the new zero, so the force drops to the
            // constant 1 N and the peak resets to it.
            Click("button_tare");
            Assert.Equal("1 N", Read());
            Assert.Equal("1 N", Get<RichTextBox>("textBox_peakReading").Text);
            Click("button_disableRead");
        }

        [Fact]
        public void CheckPortTellsWhetherThePortOpens()
        {
            string port = meters[0][1];
            Choose(meters[0][0], port, meters[0][2]);
            Assert.Equal(new[] { "Port " + port + " is available for communication." }, Answering(DialogResult.OK, () => Click("button_checkPort")));
            Choose(meters[0][0], "/dev/ttyUSB_gone", meters[0][2]);
            // A port that cannot be opened gets the other message.
            Assert.Equal(new[] { "Port /dev/ttyUSB_gone is already open or unavailable." }, Answering(DialogResult.OK, () => Click("button_checkPort")));
        }

        [Fact]
        public void AMeterThatDoesNotAnswerStopsTheReadingAndFailsTheTareWithAnError()
        {
            // the HADI leaves an M4215's commands unanswered
            Choose("M4215", meters.Single(m => m[0] == "HADI")[1], "0");
            Get<TabControl>("tabControl").SelectedIndex = 1;
            Click("button_enableRead");
            // The unanswered read shows one error, then stops the timer and closes the port.
            Assert.Single(Answering(DialogResult.OK, () => Read()));
            Assert.False(Get<Timer>("timer_readSerial").Enabled);
            Assert.False(Get<SerialPort>("serialPort").IsOpen);
            Assert.Single(Answering(DialogResult.OK, () => Click("button_tare")));
        }

        [Fact]
        public void ResettingAMeterWhosePortWillNotOpenShowsTheErrorAndHidesThePanel()
        {
            Choose("HADI", "/dev/ttyUSB_gone", "0");
            // Ctrl+Shift+T on the tab control starts a meter reset, and here it fails because the
            // port does not open.
            var shown = Answering(DialogResult.OK, () => Raise(Get<TabControl>("tabControl"), "OnKeyUp", new KeyEventArgs(Keys.T | Keys.Shift | Keys.Control)));
            Assert.StartsWith("Unable to resolve meter problem.", Assert.Single(shown));
            Assert.False(Get<Panel>("panel_resetMeter").Visible);
        }

        [DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        static string LinkTarget(string path)
        {
            // readlink does not end its result with NUL and returns -1 on failure, so the length
            // it returns bounds the string and a failure gives null; targets over 256 bytes are
            // cut short.
            var buffer = new byte[256];
            int length = readlink(path, buffer, buffer.Length);
            return length < 0 ? null : Encoding.ASCII.GetString(buffer, 0, length);
        }

        static int OpenedBy(string port)
        {
            string device = LinkTarget(port);
            // Counts this process's open descriptors whose link target is the port's device.
            return Directory.GetFiles("/proc/self/fd").Count(fd => LinkTarget(fd) == device);
        }

        [Fact]
        public void ReadingBackAfterTheResetClosesThePortWhenTheMeterDoesNotAnswer()
        {
            // the HADI leaves a DSC's commands unanswered
            string port = meters.Single(m => m[0] == "HADI")[1];
            Choose("DSC", port, "0");
            int opened = OpenedBy(port);
            // The completion handler is called directly with result 1, so the form reads the meter
            // back after a reset.
            var shown = Answering(DialogResult.OK, () => Call("backgroundWorker_resetMeter_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(1, null, false)));
            Assert.StartsWith("Unable to resolve meter problem.", Assert.Single(shown));
            // An equal count shows that the port the read-back opened was closed again after the
            // failure.
            Assert.Equal(opened, OpenedBy(port));
        }

        static string Query(string port, string command)
        {
            // Each query opens its own port at 9600 baud, sends the command framed as "!001:" plus
            // CR, and returns the reply up to the next CR, failing after 2 s.
            using (var serial = new SerialPort(port, 9600) { ReadTimeout = 2000 })
            {
                serial.Open();
                serial.Write("!001:" + command + "\r");
                return serial.ReadTo("\r");
            }
        }

        [Fact]
        public void DscResetSequenceLeavesTheMeterWithTheSettingsItWrote()
        {
            string port = meters.Single(m => m[0] == "DSC")[1];
            // Values other than the ones the reset writes are set first, so the read-back can only
            // pass if the reset changed them.
            Query(port, "SZ=0.40000");
            Query(port, "DP=3");
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.ProgressChanged += (sender, e) => Call("backgroundWorker_resetMeter_ProgressChanged", sender, e);
            // The worker's progress is routed to the form's handler so that the reset bar can be
            // checked, and the sequence is expected to return 1.
            Assert.Equal(1, Call("Reset_Sequence", new SerialPort(port, 9600), worker, null));
            Assert.Equal(100, Get<ProgressBar>("progressBar_resetMeter").Value);
            // Each setting is queried back from the meter after the sequence has closed its port.
            Assert.Equal(new[] { "0.00000", "5", "1", "7" }, new[] { "SZ?", "DP?", "DPB?", "BAUD?" }.Select(c => Query(port, c)));
        }
    }
}
