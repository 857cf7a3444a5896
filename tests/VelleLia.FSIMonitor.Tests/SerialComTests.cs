/*
 * Drives SerialHandler's GetValue and SetValue against a device answering on a socat pty pair. The
 * tests check return codes, byte orders, Map's register lookup for each data format version, and
 * the retry and failure rules. Most tests open a SerialComLink and call link.Handler. The frame
 * tests leave the device out and answer by hand on a SerialPort opened on the device end.
 * Map.DataFormatVersion is static, so tests that change it rely on a finally block or on
 * SerialComLink.Dispose to set it back to 2.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using VelleLia.FSIMonitor.SerialCom;
using Xunit;

namespace VelleLia.FSIMonitor.Tests
{
    /// <summary>
    /// SerialHandler as the programs use it, against the device stand-in on a socat pty pair.
    /// </summary>
    [Collection("SerialCom")]
    public class SerialComTests
    {
        /// <summary>
        /// These are the command bytes in the form GetValue and SetValue take them.
        /// </summary>
        const byte Read = (byte)SerialHandler.Command.Read_FSM_Configuration;
        const byte Write = (byte)SerialHandler.Command.Write_FSM_Configuration;
        const byte ReadNegated = (byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation;

        [Fact]
        public void InitOpensThePortAndDisposeClosesIt()
        {
            using (SerialComLink link = new SerialComLink())
            {
                Assert.True(link.Handler.Enabled);
                int version;
                // The device on the link is made with data format version 3, and this read returns
                // it.
                Assert.Equal(0, link.Handler.GetValue(Read, (byte)Map.ConfigurationData.DataFormatVersion, out version));
                Assert.Equal(3, version);

                link.Handler.Dispose();
                Assert.False(link.Handler.Enabled);
                // After Dispose, calls return 11.
                Assert.Equal(11, link.Handler.GetValue(Read, (byte)Map.ConfigurationData.DataFormatVersion, out version));

                // An empty port name and a port that doesn't exist both leave the handler disabled
                // without throwing.
                link.Handler.Init("", false);
                Assert.False(link.Handler.Enabled);
                link.Handler.Init(link.HostPort + ".missing", false);
                Assert.False(link.Handler.Enabled);
            }
        }

        [Fact]
        public void DemoModeSendsNothingAndReturnsZeros()
        {
            using (SerialComLink link = new SerialComLink(demoMode: true))
            {
                int version;
                // In demo mode each call returns 0, out values are 0, and the device counts no
                // request.
                Assert.Equal(0, link.Handler.GetValue(Read, (byte)Map.ConfigurationData.DataFormatVersion, out version));
                Assert.Equal(0, version);
                Assert.Equal(0, link.Handler.SetValue(Write, (byte)Map.ConfigurationData.SetupFunction, 7u));
                Assert.Equal(0, link.Device.Requests);
            }
        }

        [Fact]
        public void GetComPortListsTheComPortsOfFtdiDevicesOnly()
        {
            // GetComPort reads the tty tree under SYSFS_PATH, so the test builds one in a temp
            // folder and restores the variable afterwards. An empty tree gives an empty name.
            string sysfs = Directory.CreateTempSubdirectory("fsim-sysfs-").FullName;
            string saved = Environment.GetEnvironmentVariable("SYSFS_PATH");
            try
            {
                Environment.SetEnvironmentVariable("SYSFS_PATH", sysfs);
                Assert.Equal("", new SerialHandler().GetComPort());

                // Each tty gets a device/manufacturer file holding its maker with a trailing
                // newline, as sysfs writes it. COM9 has another maker, and ttyUSB0 is FTDI but
                // isn't returned, so only COM7 comes back.
                foreach (string[] tty in new[] { new[] { "COM7", "FTDI" }, new[] { "COM9", "Prolific" }, new[] { "ttyUSB0", "FTDI" } })
                {
                    string device = Path.Combine(sysfs, "class", "tty", tty[0], "device");
                    Directory.CreateDirectory(device);
                    File.WriteAllText(Path.Combine(device, "manufacturer"), tty[1] + "\n");
                }
                Assert.Equal("COM7", new SerialHandler().GetComPort());
            }
            finally
            {
                Environment.SetEnvironmentVariable("SYSFS_PATH", saved);
                Directory.Delete(sysfs, true);
            }
        }

        [Fact]
        public void WrittenValuesReadBackInEachOverloadsByteOrder()
        {
            using (SerialComLink link = new SerialComLink())
            {
                SerialHandler unit = link.Handler;
                byte b0, b1, b2, b3;
                int value, value1;

                // One uint reads back as four bytes, most significant first: 0x12345678 gives 12
                // 34 56 78.
                Assert.Equal(0, unit.SetValue(Write, (byte)Map.ConfigurationData.SetupUnitRatio1, 0x12345678u));
                Assert.Equal(0, unit.GetValue(Read, (byte)Map.ConfigurationData.SetupUnitRatio1, out b0, out b1, out b2, out b3));
                Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, new[] { b0, b1, b2, b3 });

                // The two values read back in the order they were written.
                Assert.Equal(0, unit.SetValue(Write, (byte)Map.ConfigurationData.SetupUnitRatio2, 0x1234u, 0xABCDu));
                Assert.Equal(0, unit.GetValue(Read, (byte)Map.ConfigurationData.SetupUnitRatio2, out value, out value1));
                Assert.Equal(new[] { 0x1234, 0xABCD }, new[] { value, value1 });

                // The four bytes read back as one int with the first byte most significant, so FF
                // FF FF FE is -2 in two's complement.
                Assert.Equal(0, unit.SetValue(Write, (byte)Map.ConfigurationData.SetupUnitCircumference, 0xFF, 0xFF, 0xFF, 0xFE));
                Assert.Equal(0, unit.GetValue(Read, (byte)Map.ConfigurationData.SetupUnitCircumference, out value));
                Assert.Equal(-2, value);

                // Volatile registers pass unchanged; configuration items go through Map: version 3
                // puts UnitSerialnumber at register 83, where version 2 has PSMserialnumberZeroPosition.
                Assert.Equal(0, unit.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.HistoryReadoutEnable, 1u));
                Assert.Equal(0, unit.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.HistoryReadoutEnable, out value));
                Assert.Equal(1, value);
                // The device keeps the value across the version switch; only the lookup of the
                // item changes.
                Map.DataFormatVersion = 3;
                Assert.Equal(0, unit.SetValue(Write, (byte)Map.ConfigurationData.UnitSerialnumber, 4711u));
                Map.DataFormatVersion = 2;
                Assert.Equal(0, unit.GetValue(Read, (byte)Map.ConfigurationData.PSMserialnumberZeroPosition, out value));
                Assert.Equal(4711, value);
            }
        }

        [Fact]
        public void MapGivesEachItemsRegisterPerDataFormatVersion()
        {
            try
            {
                // Under version 2, item 200 has no register and gives -1.
                Map.DataFormatVersion = 2;
                Assert.Equal(0x57, Map.GetConfigurationData(Map.ConfigurationData.UnitSerialnumber));
                Assert.Equal(0x1A, Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPowerCycleOverspeed));
                Assert.Equal(-1, Map.GetConfigurationData((Map.ConfigurationData)200));

                Map.DataFormatVersion = 3;
                // Version 3 moves items: UnitSerialnumber goes from 0x57 (87) to 83, and
                // SetupAlarmResetPowerCycleOverspeed goes from 0x1A to 22.
                Assert.Equal(83, Map.GetConfigurationData(Map.ConfigurationData.UnitSerialnumber));
                Assert.Equal(118, Map.GetConfigurationData(Map.ConfigurationData.ErrorLogSpeed));
                Assert.Equal(74, Map.GetConfigurationData(Map.ConfigurationData.ZeroSetCRC));
                Assert.Equal(22, Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPowerCycleOverspeed));
                // Version 3 gives -2 for SetupZeroSetEnableMethod, and the handler then sends
                // nothing for that item.
                Assert.Equal(-2, Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetEnableMethod));

                Map.DataFormatVersion = 4;
                // Under version 4, even DataFormatVersion gives -1.
                Assert.Equal(-1, Map.GetConfigurationData(Map.ConfigurationData.DataFormatVersion));
            }
            finally
            {
                Map.DataFormatVersion = 2;
            }
        }

        [Fact]
        public void UnknownOrNotWritableItemsSendNothing()
        {
            using (SerialComLink link = new SerialComLink())
            {
                int value;
                // Item 200 has no register, so both calls return 32 before anything is sent.
                Assert.Equal(32, link.Handler.GetValue(Read, 200, out value));
                Assert.Equal(32, link.Handler.SetValue(Write, 200, 1u));
                Map.DataFormatVersion = 3;
                Assert.Equal(32, link.Handler.GetValue(Read, (byte)Map.ConfigurationData.SetupZeroSetEnableMethod, out value));
                // For the item that maps to -2, a read still returns 32 but a write returns 0. The
                // device's request count shows that neither call went out.
                Assert.Equal(0, link.Handler.SetValue(Write, (byte)Map.ConfigurationData.SetupZeroSetEnableMethod, 1u));
                Assert.Equal(0, link.Device.Requests);
            }
        }

        [Fact]
        public void Version3BitRegistersReadOneBitOfTheSharedRegister()
        {
            using (SerialComLink link = new SerialComLink())
            {
                Map.DataFormatVersion = 3;
                // 0xA in the low four bits is 1010, so items 0x18 to 0x1B read bits 0 to 3 as 0,
                // 1, 0, 1.
                Assert.Equal(0, link.Handler.SetValue(Write, (byte)Map.ConfigurationData.SetupAlarmResetAutomaticEndLimits, 0xFFFFFF0Au));
                int[] bits = new int[4];
                for (int i = 0; i < 4; i++)
                {
                    Assert.Equal(0, link.Handler.GetValue(Read, (byte)(0x18 + i), out bits[i]));
                }
                Assert.Equal(new[] { 0, 1, 0, 1 }, bits);
            }
        }

        [Fact]
        public void NegatedReadAnswersTheComplement()
        {
            using (SerialComLink link = new SerialComLink())
            {
                int value;
                Assert.Equal(0, link.Handler.SetValue(Write, (byte)Map.ConfigurationData.SetupFunction, 0x00FF00F0u));
                // The negated read returns the bitwise complement: ~0x00FF00F0 is 0xFF00FF0F,
                // which is negative as an int.
                Assert.Equal(0, link.Handler.GetValue(ReadNegated, (byte)Map.ConfigurationData.SetupFunction, out value));
                Assert.Equal(unchecked((int)0xFF00FF0F), value);
            }
        }

        /// <summary>
        /// The test answers on the device end by hand: the request frame is checked byte by byte
        /// (its checksum leaves the CRC out, the reply's takes it in), then each broken reply gives
        /// its code after the three tries. Each try waits its own 100 ms: a retry answered 50 ms
        /// after its request still counts when the broken reply before it also came late.
        /// </summary>
        [Fact]
        public async Task FramesCarryCrc8AndChecksumAndBrokenRepliesGiveTheirCodes()
        {
            using (SerialComLink link = new SerialComLink(withDevice: false))
            using (SerialPort device = new SerialPort(link.DevicePort, 115200))
            {
                // A 20 ms read timeout lets the loop check often whether the call has finished.
                device.ReadTimeout = 20;
                device.Open();
                // This is the well-formed reply, and its value bytes 12 34 56 78 read back as
                // 0x12345678.
                byte[] good = { 0x09, 0x05, 0x05, 0x12, 0x34, 0x56, 0x78, 0x91, 0xB8 };
                // Which reply byte is broken, to what, the code that gives, and the ms before each
                // reply. With code 0 only the first reply is broken.
                (int At, byte To, int Code, int Wait)[] cases = { (-1, 0, 0, 0), (0, 0x0A, 0, 50), (0, 0x0A, 31, 0), (0, 0xFF, 38, 0), (1, 0x06, 32, 0), (2, 0x04, 33, 0), (7, 0x92, 35, 0), (8, 0xB9, 36, 0) };
                // With no break the call gives 0 after one request. A broken first byte answered
                // 50 ms late still gives 0 once the retry is good. The other rows break all three
                // replies the same way and expect their own code.
                foreach ((int At, byte To, int Code, int Wait) broken in cases)
                {
                    // Com stops reading at the broken byte, so the reply ends there: nothing is
                    // left to drain before the next try.
                    byte[] reply = (byte[])good.Clone();
                    if (broken.At >= 0)
                    {
                        // The reply is cut just after the changed byte.
                        reply = reply[..(broken.At + 1)];
                        reply[broken.At] = broken.To;
                    }
                    int value = 0;
                    // GetValue blocks, so it runs on a worker while this thread reads the requests
                    // and answers them.
                    Task<int> call = Task.Run(() => link.Handler.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, 5, out value));
                    Stopwatch waited = Stopwatch.StartNew();
                    int requests = 0;
                    while (!call.IsCompleted && waited.ElapsedMilliseconds < 5000)
                    {
                        byte[] request = new byte[5];
                        try
                        {
                            device.BaseStream.ReadExactly(request, 0, 5);
                        }
                        catch (TimeoutException)
                        {
                            // A timeout only means no request has come yet, so the loop goes round
                            // until the call completes or 5 s have passed.
                            continue;
                        }
                        // Every request, retries included, is the same five bytes.
                        Assert.Equal(new byte[] { 0x09, 0x05, 0x01, 0x04, 0x0F }, request);
                        Thread.Sleep(broken.Wait);
                        // When the code is 0 and a byte is broken, only the first reply is broken
                        // and later tries get the good one.
                        byte[] answer = broken.Code == 0 && requests > 0 ? good : reply;
                        device.Write(answer, 0, answer.Length);
                        requests++;
                    }
                    Assert.Equal(broken.Code, await call);
                    // Requests still unread count too.
                    Assert.Equal(broken.Code != 0 ? 3 : broken.At < 0 ? 1 : 2, requests + device.BytesToRead / 5);
                    if (broken.Code == 0)
                    {
                        Assert.Equal(0x12345678, value);
                    }
                }
            }
        }

        [Fact]
        public void NoReplyGives30AfterThreeTries()
        {
            using (SerialComLink link = new SerialComLink(withDevice: false))
            using (SerialPort device = new SerialPort(link.DevicePort, 115200))
            {
                device.Open();
                int value;
                // With no answer, the call returns 30 and three five-byte requests wait unread.
                // This one failure leaves the handler enabled.
                Assert.Equal(30, link.Handler.GetValue(Read, (byte)Map.ConfigurationData.DataFormatVersion, out value));
                Assert.Equal(3 * 5, device.BytesToRead);
                Assert.True(link.Handler.Enabled);
            }
        }

        [Fact]
        public void EleventhFailureDisablesTheHandlerAndClosesThePort()
        {
            using (SerialComLink link = new SerialComLink())
            {
                SerialHandler unit = link.Handler;
                int value;
                // A read of an unknown item fails without counting; a write of one counts, and
                // successes don't lower the count.
                for (int i = 0; i < 11; i++)
                {
                    // Eleven failing reads of item 200 don't count towards disabling.
                    Assert.Equal(32, unit.GetValue(Read, 200, out value));
                }
                for (int i = 0; i < 10; i++)
                {
                    // Each failing write counts, and the successful read in between doesn't reset
                    // the count, so ten writes leave it at ten.
                    Assert.Equal(32, unit.SetValue(Write, 200, 1u));
                    Assert.Equal(0, unit.GetValue(Read, (byte)Map.ConfigurationData.DataFormatVersion, out value));
                }
                Assert.True(unit.Enabled);
                // The eleventh counted failure disables the handler.
                Assert.Equal(32, unit.SetValue(Write, 200, 1u));
                Assert.False(unit.Enabled);
                int requests = link.Device.Requests;
                // Once the handler is disabled, a read returns 11 and sends no request, as the
                // unchanged count shows.
                Assert.Equal(11, unit.GetValue(Read, (byte)Map.ConfigurationData.DataFormatVersion, out value));
                Assert.Equal(requests, link.Device.Requests);
            }
        }
    }
}
