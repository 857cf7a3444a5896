using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using VelleLia.FSIMonitor.Device;
using VelleLia.FSIMonitor.SerialCom;
using Xunit;

namespace VelleLia.FSIMonitor.Tests
{
    /// <summary>
    /// Com's port and Map's data format version are static: every test that uses them runs in this
    /// collection, one at a time and apart from the other collections.
    /// </summary>
    [CollectionDefinition("SerialCom", DisableParallelization = true)]
    public class SerialComCollection
    {
    }

    /// <summary>
    /// A pseudo-terminal pair made by socat, with links in a temp folder: the device stand-in
    /// answers on DevicePort (unless the test leaves it out) and Handler is opened on HostPort.
    /// Dispose closes both ends, stops socat and removes the folder.
    /// </summary>
    sealed class SerialComLink : IDisposable
    {
        readonly string folder = Directory.CreateTempSubdirectory("fsim-").FullName;
        readonly Process socat;
        public readonly string DevicePort;
        public readonly string HostPort;
        public readonly FSIMonitorDevice Device;
        public readonly SerialHandler Handler = new SerialHandler();

        public SerialComLink(bool withDevice = true, bool demoMode = false)
        {
            DevicePort = Path.Combine(folder, "device");
            HostPort = Path.Combine(folder, "host");
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + DevicePort + " pty,raw,echo=0,link=" + HostPort);
            Stopwatch waited = Stopwatch.StartNew();
            while (!(File.Exists(DevicePort) && File.Exists(HostPort)))
            {
                if (waited.ElapsedMilliseconds > 5000 || socat.HasExited)
                {
                    Dispose();
                    throw new InvalidOperationException("socat made no pty pair");
                }
                Thread.Sleep(10);
            }
            if (withDevice)
            {
                Device = new FSIMonitorDevice(DevicePort, 3);
                Device.Start();
            }
            Handler.Init(HostPort, demoMode);
        }

        public void Dispose()
        {
            Handler.Dispose();
            if (Device != null)
            {
                Device.Dispose();
            }
            if (!socat.HasExited)
            {
                socat.Kill();
            }
            socat.WaitForExit(5000);
            socat.Dispose();
            Directory.Delete(folder, true);
            Map.DataFormatVersion = 2;
        }
    }
}
