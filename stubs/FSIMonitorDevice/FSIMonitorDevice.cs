// Stand-in for the FSI Monitor unit itself (the device is not rebuilt). It opens one end of a
// serial link, e.g. a pseudo-terminal pair made by socat, and answers the request frames that
// SerialHandler builds the way Com.Send and Com.Receive check them. It holds a configuration and a
// volatile register bank of 32-bit values at the raw register addresses (SerialHandler has already
// translated items through Map): 0x08 reads and 0x88 writes a configuration register, 0x09 and 0x89
// the volatile ones, 0x0A reads a configuration register bitwise negated. Register 0 of the
// configuration starts with the data format version. Plain: no safety logic, no checks of its own.
// Usable in-process (Start/Dispose) or as a console program: FSIMonitorDevice <port> [version].
using System;
using System.IO.Ports;
using System.Threading;
using VelleLia.FSIMonitor.SerialCom;

namespace VelleLia.FSIMonitor.Device
{
    public class FSIMonitorDevice : IDisposable
    {
        readonly SerialPort port;
        readonly uint[] configuration = new uint[256];
        readonly uint[] volatileData = new uint[256];
        Thread thread;
        volatile bool running;
        volatile int requests;

        public FSIMonitorDevice(string portName, int dataFormatVersion)
        {
            configuration[0] = (uint)dataFormatVersion;
            port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
            port.ReadTimeout = 100;
        }

        /// <summary>
        /// Request frames received so far.
        /// </summary>
        public int Requests
        {
            get { return requests; }
        }

        public void Start()
        {
            port.Open();
            running = true;
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            running = false;
            if (thread != null)
            {
                thread.Join();
            }
            port.Close();
        }

        /// <summary>
        /// Request: command, address, count (5 for writes, 1 for reads), four values on writes,
        /// CRC-8 and byte sum. A frame cut off by the read timeout is dropped.
        /// </summary>
        void Run()
        {
            while (running)
            {
                try
                {
                    byte[] frame = new byte[9];
                    port.BaseStream.ReadExactly(frame, 0, 3);
                    int length = (frame[0] & 0x80) != 0 ? 9 : 5;
                    port.BaseStream.ReadExactly(frame, 3, length - 3);
                    requests++;
                    Answer(frame[0], frame[1], frame[3..(length - 2)]);
                }
                catch (TimeoutException)
                {
                }
            }
        }

        /// <summary>
        /// A write is acknowledged with command, address, count 1; a read answers command,
        /// address, count 5 and the value big-endian. Both end with the CRC-8 of those bytes and
        /// the byte sum of all bytes before it.
        /// </summary>
        void Answer(byte command, byte address, byte[] values)
        {
            uint[] registers = (command & 0x7F) == 0x09 ? volatileData : configuration;
            byte[] reply;
            if (values.Length == 4)
            {
                registers[address] = (uint)(values[0] << 24 | values[1] << 16 | values[2] << 8 | values[3]);
                reply = new byte[] { command, address, 1, 0, 0 };
            }
            else
            {
                uint value = command == 0x0A ? ~registers[address] : registers[address];
                reply = new byte[] { command, address, 5, (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value, 0, 0 };
            }
            byte[] body = reply[..^2];
            reply[^2] = CRC8.ComputeCRC8(body);
            reply[^1] = (byte)(Checksum.ComputeChecksum(body) + reply[^2]);
            port.Write(reply, 0, reply.Length);
        }

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: FSIMonitorDevice <port> [data format version, default 3]");
                return 1;
            }
            FSIMonitorDevice device = new FSIMonitorDevice(args[0], args.Length > 1 ? int.Parse(args[1]) : 3);
            device.Start();
            Console.WriteLine("FSI Monitor stand-in answering on " + args[0] + "; Ctrl+C ends it.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
