// Stand-in for a force meter on a serial port: plays one DMP40, HADI, DSC or
// M4215, as the program's serial code parses them. It reads the commands on
// its standard input and writes each reply on its standard output in one
// write; socat joins both to a pseudo-terminal (see start.sh).
// Usage: mono meter.exe KIND SERIAL SIGNAL_FILE
// The load signal, in mV/V, is read from SIGNAL_FILE at every reading; a
// reading is signal - zero, with five decimals.
// The program reads a DSC's reading and raw signal up to their \r, and its
// other replies in blocks of 12 characters (9 for the reply to a setting); on
// Windows the part of the block that the reply leaves holds NULs. Mono's
// SerialPort.Read(char[]) waits for every character asked, so such a reply is
// padded with NULs to the block it is read in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace MeterStandIn
{
    public class Meter
    {
        static readonly string[] hadiSettings = { "FP", "DP", "CI", "ZR", "CS", "UR", "FL", "BR", "WP" };
        readonly string kind, serial, signalFile;
        readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        readonly Random random = new Random();
        double zero;
        string code;
        bool armed;

        Meter(string kind, string serial, string signalFile)
        {
            this.kind = kind;
            this.serial = serial;
            this.signalFile = signalFile;
            if (kind == "DSC")
            {
                settings["DP"] = "3";
                settings["DPB"] = "0";
                settings["BAUD"] = "4";
                settings["RATE"] = "10";
            }
        }

        static void Main(string[] args)
        {
            var meter = new Meter(args[0], args[1], args[2]);
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            var command = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) != -1)
            {
                if (b == 0)
                {
                    continue;
                }
                if (b != '\r')
                {
                    command.Append((char)b);
                    continue;
                }
                string reply = command.Length == 0 ? null : meter.Answer(command.ToString());
                command.Clear();
                if (reply != null)
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(reply);
                    output.Write(bytes, 0, bytes.Length);
                    output.Flush();
                }
            }
        }

        double Signal()
        {
            return double.Parse(File.ReadAllText(signalFile).Trim(), CultureInfo.InvariantCulture);
        }

        static string Fit(double value, int width)
        {
            string text = value.ToString("0.00000", CultureInfo.InvariantCulture);
            for (int decimals = 4; text.Length > width && decimals >= 0; decimals--)
            {
                text = value.ToString("F" + decimals, CultureInfo.InvariantCulture);
            }
            return text;
        }

        string Answer(string command)
        {
            switch (kind)
            {
                case "DMP40": return Dmp40(command);
                case "HADI": return Hadi(command);
                case "DSC": return command.StartsWith("!001:") ? Dsc(command.Substring(5)) : null;
                case "M4215": return M4215(command);
            }
            return null;
        }

        string Dmp40(string command)
        {
            switch (command)
            {
                case "++addr": return "4\r";
                case "IDN?": return "HBM,DMP40," + serial + ",P77\r";
                case "MSV? 2": return Fit(Signal() - zero, 10) + ",0\r";
                case "TAR": zero = Signal(); return null;
            }
            return null;
        }

        string Hadi(string command)
        {
            bool wasArmed = armed;
            armed = false;
            string name = command.Split(' ')[0];
            if (command == "RS")
            {
                return "RS" + serial + "\r";
            }
            if (command == "GN")
            {
                return "G" + Fit(Signal() - zero, 10) + "\r";
            }
            if (command == "SZ")
            {
                zero = Signal();
                return "OK\r";
            }
            if (command == "CE")
            {
                code = random.Next(1000, 10000).ToString();
                return "CE" + code + "\r";
            }
            if (command.StartsWith("CE"))
            {
                armed = command.Substring(2) == code;
                return null;
            }
            if (Array.IndexOf(hadiSettings, name) < 0)
            {
                return null;
            }
            if (!wasArmed)
            {
                return "ERR\r";
            }
            if (command == "FP 0")
            {
                settings.Clear();
            }
            else
            {
                settings[name] = command.Substring(name.Length).Trim();
            }
            return "OK\r";
        }

        string Dsc(string command)
        {
            string reply = DscReply(command);
            int block = command == "SYS?" || command == "SRAW?" ? 0 : command.Contains("=") ? 9 : 12;
            return reply == null ? null : reply.PadRight(block, '\0');
        }

        string DscReply(string command)
        {
            switch (command)
            {
                case "SERH?": return int.Parse(serial) / 65536 + "\r";
                case "SERL?": return int.Parse(serial) % 65536 + "\r";
                case "SYS?": return Fit(Signal() - zero, 8) + "\r";
                case "SRAW?": return Fit(Signal(), 8) + "\r";
                case "SZ?": return Fit(zero, 8) + "\r";
                case "RST": return null;
            }
            int equals = command.IndexOf('=');
            if (equals > 0)
            {
                string name = command.Substring(0, equals), value = command.Substring(equals + 1);
                if (name == "SZ")
                {
                    zero = double.Parse(value, CultureInfo.InvariantCulture);
                    return "OK\r";
                }
                if (name == "DP" || name == "DPB" || name == "BAUD")
                {
                    settings[name] = value;
                    return "OK\r";
                }
                return null;
            }
            string setting;
            return command.EndsWith("?") && settings.TryGetValue(command.TrimEnd('?'), out setting) ? setting + "\r" : null;
        }

        string M4215(string command)
        {
            switch (command)
            {
                case "@001H": return "#H" + serial + "0000000#\r\n";
                case "@001V00081": return "@001V" + Fit(Signal() - zero, 8).PadLeft(8) + "0000\r\n";
                case "@001R1000000": zero = Signal(); return "@001R\r\n";
            }
            return null;
        }
    }
}
