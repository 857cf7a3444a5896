// Example for the libraries: opens the unit's port through SerialHandler, reads the data format
// version and a configuration item, writes a new value and reads it back, printing the values and
// the error codes (0 is success). Usage: VelleLia.FSIMonitor.Example <port> [value]
using System;
using VelleLia.FSIMonitor.SerialCom;

namespace VelleLia.FSIMonitor.Example
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: VelleLia.FSIMonitor.Example <port> [value]");
                return 1;
            }
            SerialHandler unit = new SerialHandler();
            unit.Init(args[0], false);
            Console.WriteLine("port " + args[0] + " enabled: " + unit.Enabled);
            if (!unit.Enabled)
            {
                return 1;
            }

            int version;
            int error = unit.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.DataFormatVersion, out version);
            Console.WriteLine("data format version: " + version + " (error " + error + ")");
            Map.DataFormatVersion = version;

            byte item = (byte)Map.ConfigurationData.SetupUnitRatio1;
            int value;
            error = unit.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, item, out value);
            Console.WriteLine("SetupUnitRatio1: " + value + " (error " + error + ")");

            uint newValue = args.Length > 1 ? uint.Parse(args[1]) : 1234;
            error = unit.SetValue((byte)SerialHandler.Command.Write_FSM_Configuration, item, newValue);
            Console.WriteLine("write SetupUnitRatio1 = " + newValue + " (error " + error + ")");

            error = unit.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, item, out value);
            Console.WriteLine("SetupUnitRatio1: " + value + " (error " + error + ")");

            unit.Dispose();
            return 0;
        }
    }
}
