using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;

namespace OptimUtilsV4
{
    /// <summary>
    /// The gas converter OPTIM-01 on a serial port (9600 baud, 8 data bits, no parity, one stop bit,
    /// RS-485 framed by RTS). Every command and every answer is ASCII and ends with "\r":
    ///   ID          -> OPTIM-01;serial;nkpr
    ///   DT          -> stat;conc;nkpr;flags   (stat RUN, HOT or NOS; conc in hundredths of %vol;
    ///                                         bit i of flags is SensorStatus[i])
    ///   ZR, CLdddd, GSnnn, L4, L20, PS -> OK or ER
    ///   P+, P-      -> no answer
    /// nkpr is the lower explosive limit in hundredths of %vol: 440 methane, 170 propane.
    /// Form1 starts each worker below on its own thread and redraws itself from State.
    /// </summary>
    public static class Optim
    {
        public static volatile int State = 0;
        public static bool[] SensorStatus = new bool[8];
        public static int NKPR;
        public static int Conc;
        public static string Serial = "";
        public static string Stat = "";
        public static OptimPort Port = new OptimPort();

        public static byte[] COMAND_FIND = Encoding.ASCII.GetBytes("ID\r");
        public static byte[] COMAND_DATA = Encoding.ASCII.GetBytes("DT\r");
        public static byte[] COMAND_ZERO = Encoding.ASCII.GetBytes("ZR\r");
        // Followed by DataBase.StringData and "\r".
        public static byte[] COMAND_CALIBR = Encoding.ASCII.GetBytes("CL");
        // Followed by DataBase.Int16Data and "\r".
        public static byte[] COMAND_CHANGE = Encoding.ASCII.GetBytes("GS");
        public static byte[] COMAND_4MA = Encoding.ASCII.GetBytes("L4\r");
        public static byte[] COMAND_20MA = Encoding.ASCII.GetBytes("L20\r");
        public static byte[] COMAND_P_PLUS = Encoding.ASCII.GetBytes("P+\r");
        public static byte[] COMAND_P_MINUS = Encoding.ASCII.GetBytes("P-\r");
        public static byte[] COMAND_P_SAVE = Encoding.ASCII.GetBytes("PS\r");

        /// <summary>
        /// The argument of the next command, set by Form1.button_Yes_Click before it starts the
        /// worker.
        /// </summary>
        public static class DataBase
        {
            public static string StringData = "";
            public static Int16 Int16Data = 0;
        }

        /// <summary>
        /// The converter's port. Form1 reads each answer with ReadExisting, and after a refused 4 mA
        /// or 20 mA request reads again on every tick with nothing left to read. .NET then gives "",
        /// while Mono's SerialPort waits out ReadTimeout and throws, which ends the program.
        /// </summary>
        public class OptimPort : SerialPort
        {
            public new string ReadExisting()
            {
                if (BytesToRead == 0) return "";
                return base.ReadExisting();
            }
        }

        /// <summary>
        /// Sends one command the way Form1.Btn_Plus_Click does: RTS raised, 50 ms, the bytes, 10 ms
        /// a byte plus 20 ms, RTS dropped. A port failure is thrown to the caller.
        /// </summary>
        private static void Send(SerialPort port, byte[] comand)
        {
            port.RtsEnable = true;
            Thread.Sleep(50);
            port.Write(comand, 0, comand.Length);
            Thread.Sleep(10 * comand.Length + 20);
            port.RtsEnable = false;
        }

        /// <summary>
        /// State 1 at once, then asks every serial port in turn, round after round, until one
        /// answers as an OPTIM-01. That port stays open as Port, and State becomes 2.
        /// </summary>
        public static void Find()
        {
            State = 1;
            while (true)
            {
                foreach (string name in SerialPort.GetPortNames())
                {
                    // SerialPort's defaults: 9600 baud, 8 data bits, no parity, one stop bit.
                    OptimPort port = new OptimPort();
                    port.PortName = name;
                    // A port with nothing behind it must not hold up the search.
                    port.ReadTimeout = 500;
                    port.WriteTimeout = 500;
                    try
                    {
                        port.Open();
                        port.DiscardInBuffer();
                        Send(port, COMAND_FIND);
                        string[] answer = port.ReadTo("\r").Split(';');
                        if (answer[0] == "OPTIM-01")
                        {
                            Serial = answer[1];
                            NKPR = Convert.ToInt32(answer[2]);
                            Port = port;
                            State = 2;
                            return;
                        }
                    }
                    catch
                    {
                    }
                    port.Close();
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// State 3, asks for a reading and stores it, State 4. No answer or a port failure closes
        /// the port and sets State 0, so the form searches again.
        /// </summary>
        public static void Data()
        {
            State = 3;
            try
            {
                Port.DiscardInBuffer();
                Send(Port, COMAND_DATA);
                string[] answer = Port.ReadTo("\r").Split(';');
                Stat = answer[0];
                Conc = Convert.ToInt32(answer[1]);
                NKPR = Convert.ToInt32(answer[2]);
                int flags = Convert.ToInt32(answer[3]);
                for (int i = 0; i < 8; i++) SensorStatus[i] = ((flags >> i) & 1) == 1;
            }
            catch
            {
                Port.Close();
                State = 0;
                return;
            }
            State = 4;
        }

        /// <summary>
        /// Shared by the setting commands: State "start", the command sent, about a second for the
        /// converter, State "done". The answer stays in the port for Form1 to read.
        /// </summary>
        private static void Comand(int start, byte[] comand, int done)
        {
            State = start;
            try
            {
                // Left-over input would be taken for the answer.
                Port.DiscardInBuffer();
                Send(Port, comand);
            }
            catch
            {
                Port.Close();
                State = 0;
                return;
            }
            Thread.Sleep(1000);
            State = done;
        }

        public static void Zero()
        {
            Comand(6, COMAND_ZERO, 7);
        }

        public static void Calibr()
        {
            Comand(8, COMAND_CALIBR.Concat(Encoding.ASCII.GetBytes(DataBase.StringData + "\r")).ToArray(), 9);
        }

        public static void Change()
        {
            Comand(10, COMAND_CHANGE.Concat(Encoding.ASCII.GetBytes(DataBase.Int16Data + "\r")).ToArray(), 11);
        }

        public static void Four()
        {
            Comand(12, COMAND_4MA, 13);
        }

        public static void Twenty()
        {
            Comand(14, COMAND_20MA, 15);
        }
    }
}
