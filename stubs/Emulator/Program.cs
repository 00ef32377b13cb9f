// Stand-in, not part of the program: an emulator of the gas converter OPTIM-01 for the machines that
// have none. It opens its end of a pty pair (made by stubs/with-device.sh) with SerialPort, answers
// the commands of src/Optim.cs from its options and what it was told, and prints one line a command
// with its state after it.
//   Emulator.exe PORT [serial=1234567] [gas=440] [signal=250] [flags=0] [warmup=0] [sensor=on]
// Reading = round((signal - zero) * span); zero is 0 and span 1 at start.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

namespace OptimUtilsV4.Emulator
{
    static class Program
    {
        static void Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>
            {
                { "serial", "1234567" }, { "gas", "440" }, { "signal", "250" },
                { "flags", "0" }, { "warmup", "0" }, { "sensor", "on" }
            };
            for (int i = 1; i < args.Length; i++)
            {
                string[] option = args[i].Split(new[] { '=' }, 2);
                options[option[0]] = option[1];
            }
            string serial = options["serial"];
            int gas = int.Parse(options["gas"]);
            int signal = int.Parse(options["signal"]);
            int warmup = int.Parse(options["warmup"]);
            bool sensor = options["sensor"] != "off";

            int zero = 0;
            double span = 1;
            // Output codes of the current loop's points: [0] 4 mA, [1] 20 mA; loop is the point being
            // set, -1 outside loop mode.
            int[] codes = { 800, 4000 };
            string[] points = { "4 mA", "20 mA" };
            int loop = -1;
            Stopwatch clock = Stopwatch.StartNew();

            SerialPort port = new SerialPort(args[0], 9600, Parity.None, 8, StopBits.One);
            port.Open();
            Console.WriteLine("converter " + serial + " on " + args[0]);
            while (true)
            {
                string comand;
                try
                {
                    comand = port.ReadTo("\r");
                }
                catch (Exception)
                {
                    // While the program's end is closed a read can fail: go on reading.
                    Thread.Sleep(100);
                    continue;
                }
                bool hot = clock.Elapsed.TotalSeconds < warmup;
                string answer = "ER";
                string state = "";
                int value;
                if (comand == "ID")
                {
                    answer = "OPTIM-01;" + serial + ";" + gas;
                }
                else if (comand == "DT")
                {
                    string stat = hot ? "HOT" : (sensor ? "RUN" : "NOS");
                    answer = stat + ";" + (int)Math.Round((signal - zero) * span) + ";" + gas + ";" + options["flags"];
                }
                else if (comand == "ZR")
                {
                    if (!hot && sensor)
                    {
                        zero = signal;
                        answer = "OK";
                    }
                    state = "zero " + zero;
                }
                else if (comand.StartsWith("CL") && int.TryParse(comand.Substring(2), out value))
                {
                    if (!hot && sensor && value != 0 && signal - zero > 0)
                    {
                        span = (double)value / (signal - zero);
                        answer = "OK";
                    }
                    state = "span " + span;
                }
                else if (comand.StartsWith("GS") && int.TryParse(comand.Substring(2), out value))
                {
                    if (value == 170 || value == 440)
                    {
                        gas = value;
                        answer = "OK";
                    }
                    state = "gas " + gas;
                }
                else if ((comand == "L4" || comand == "L20") && !hot)
                {
                    loop = comand == "L4" ? 0 : 1;
                    answer = "OK";
                    state = points[loop] + " code " + codes[loop];
                }
                else if ((comand == "P+" || comand == "P-") && loop >= 0)
                {
                    codes[loop] += comand == "P+" ? 1 : -1;
                    answer = null;
                    state = points[loop] + " code " + codes[loop];
                }
                else if (comand == "PS" && loop >= 0)
                {
                    answer = "OK";
                    state = points[loop] + " code " + codes[loop] + " kept";
                    loop = -1;
                }
                if (answer != null) port.Write(answer + "\r");
                Console.WriteLine(comand + " -> " + (answer == null ? "" : answer + " ") + state);
            }
        }
    }
}
