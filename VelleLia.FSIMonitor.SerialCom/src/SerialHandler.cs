/*
 * Wraps the serial link in a thread-serialized command interface with a demo mode. Callers call
 * Init with a port name, which GetComPort can supply from the FTDI devices it finds, and then use
 * SetValue and GetValue. These overloads split or join 32-bit and 16-bit values into the four data
 * bytes of each frame. Configuration commands have their addresses translated through Map first,
 * and in data format version 3 four alarm-reset settings are read as single bits of one shared
 * register. Every transfer is tried up to three times, and more than ten failed transfers in total
 * disable the handler and close the port.
 */
using System;
using System.Management;
using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.SerialCom
{
    public class SerialHandler
    {
        /// <summary>
        /// One link instance is created per handler and reused across Init and Dispose calls.
        /// </summary>
        Com mySerial = new Com();

        /// <summary>
        /// Starts signaled. SetValue and GetValueInternal take it before using the link and set it
        /// again afterwards, so only one exchange runs at a time.
        /// </summary>
        System.Threading.AutoResetEvent WaitEvent = new System.Threading.AutoResetEvent(true);

        /// <summary>
        /// Counts failed transfers. Only Init resets it, so failures accumulate across successful
        /// calls.
        /// </summary>
        int errorCounter = 0;
        bool serialComDemoMode;
        bool enabled = false;

        public enum Command : int
        {
            Read_FSM_Configuration = 0x08,
            Write_FSM_Configuration = 0x88,
            Read_Volatile_Data = 0x09,
            Write_Volatile_Data = 0x89,
            Read_FSM_Configuration_BitwiseNegation = 0X0A
        }

        /// <summary>
        /// Opens the named port unless demo mode is requested. Demo mode is stored, but the port is
        /// still opened, and Enabled reflects whether opening worked. A null or empty name leaves
        /// the handler disabled without touching the port.
        /// </summary>
        public void Init(string comPort, bool demoMode)
        {
            serialComDemoMode = demoMode;
            errorCounter = 0;  
            try
            {
                if (mySerial != null && comPort != null && comPort != "")
                {
                    if (mySerial.Open(comPort) == 0)
                    {
                        enabled = true;
                    }
                    else
                    {
                        // After a failed open, Dispose closes whatever port object Open created
                        // before it failed.
                        this.Dispose();
                        enabled = false;
                    }

                }
                else
                {
                    enabled = false;
                }
            }
            catch (Exception e)
            {
                enabled = false;
                EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Marks the handler disabled and closes the port. The Com object is kept, so Init can open
        /// a port again.
        /// </summary>
        public void Dispose()
        {
            try
            {
                enabled = false;
                if (mySerial != null)
                {
                    mySerial.Close();
                }
            }
            catch (Exception e)
            {
                EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Only reports state: SetValue and GetValue do not check it before using the link.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
        }

        /* Alle COM Port Informationen (Name, Beschreibung, DeviceID) im registry findbar unter
         * HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Enum\FTDIBUS\VID_0403+PID_6001+XXXXXXXXA\0000\PortName      
         */        
        public string GetComPort()
        {
            String sRet = "";
            ManagementScope myScope = new ManagementScope();
            // WMI query for Plug and Play devices whose manufacturer is FTDI.
            SelectQuery mySelectQuery = new SelectQuery(@"SELECT * FROM Win32_PnPEntity Where Manufacturer='FTDI'"); 
            ManagementObjectSearcher myManagementObjectSearcher = new ManagementObjectSearcher(myScope, mySelectQuery);
            try
            {
                foreach (ManagementObject managementObject in myManagementObjectSearcher.Get())
                {
                    try
                    {
                        // A device name such as "USB Serial Port (COM3)" yields "COM3". Several
                        // matches are joined with ';', and a result of "" means none were found or
                        // the query failed.
                        string temp = managementObject["Name"].ToString();

                        if (temp.Contains("(COM"))
                        {
                            string[] s = temp.Split('(');
                            temp = s[1];

                            if (temp.Contains(")"))
                            {
                                string[] ss = temp.Split(')');
                                if (sRet != "")
                                {
                                    sRet += ";";
                                }
                                sRet += ss[0];
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + e1.Message + " at\n" + e1.StackTrace);
                    }

                }
            }
            catch (Exception)
            {}

            return sRet;
        }

        /// <summary>
        /// Any nonzero code counts as a failure. On the eleventh failure the handler disables
        /// itself and closes the port, and every later failure calls Dispose again.
        /// </summary>
        private void UpdateErrorCounter(int error)
        {
            if (error != 0)
            {
                errorCounter++;
            }


            if (errorCounter > 10)
            {
                enabled = false;
                this.Dispose();
            }
        }
        
        #region COM - command functions

        /// <summary>
        /// Splits a 32-bit value big-endian into four bytes. For example, 0x12345678 gives upper
        /// 0x1234 and lower 0x5678, which are sent as 0x12, 0x34, 0x56 and 0x78.
        /// </summary>
        public int SetValue(byte command, byte address, uint value)
        {
            uint upper = value / 256 / 256;
            uint lower = value - upper * 256 * 256;

            byte value0 = (byte)(upper / 256);
            byte value1 = (byte)(upper - value0 * 256);

            byte value2 = (byte)(lower / 256);
            byte value3 = (byte)(lower - value2 * 256);

            return SetValue(command, address, value0, value1, value2, value3);
        }

        /// <summary>
        /// Sends two 16-bit values big-endian. For example, 0x1234 becomes 0x12, 0x34, and bits
        /// above the low 16 are lost in the byte casts.
        /// </summary>
        public int SetValue(byte command, byte address, uint value0, uint value1)
        {
            byte byte0 = (byte)(value0 / 256);
            byte byte1 = (byte)(value0 - byte0 * 256);

            byte byte2 = (byte)(value1 / 256);
            byte byte3 = (byte)(value1 - byte2 * 256);

            return SetValue(command, address, byte0, byte1, byte2, byte3);
        }
        
        /// <summary>
        /// Maps the address before taking WaitEvent, then builds a 9-byte write frame with data
        /// count 5, the four values, a CRC-8 and a checksum over the first seven bytes. That frame
        /// goes to Com.Send.
        /// </summary>
        public int SetValue(byte command, byte address,  byte value0, byte value1, byte value2, byte value3)
        {
            int error = SetValueConfigDependantAddress(command, ref address);
        
            WaitEvent.WaitOne();

            if (!serialComDemoMode)
            {
                //Framing
                byte[] frame = new byte[] { command, address, 5, value0, value1, value2, value3, CRC8.ComputeCRC8(command, address, 5, value0, value1, value2, value3), Checksum.ComputeChecksum(command, address, 5, value0, value1, value2, value3) };

                // Only a cleanly mapped address reaches the port. Send is repeated while it
                // returns a positive code, for at most three sends, and the last result is kept.
                if (error == 0)
                {
                    //sending value up to 3 times
                    error = mySerial.Send(frame);
                    if (error > 0)
                    {
                        error = mySerial.Send(frame);
                    }
                    if (error > 0)
                    {
                        error = mySerial.Send(frame);
                    }
                }
                else if (error == 1)
                {
                    // The mapping reported -1, an unknown address, so nothing is sent and an
                    // address error is returned.
                    error = (int)ErrorMessage.Receive_Address_Error; //Address Echo wrong
                }
                else if (error == 2)
                {
                    // Code 2 from the mapping means the address is not writable. The write is
                    // skipped, success is reported, and the error counter is left unchanged.
                    error = 0; //Address Not Applicable for write command, return no error
                }                

                UpdateErrorCounter(error);
            }
            else
            {
                // Demo mode skips the port entirely and always reports success.
                error = 0;
                value0 = 0;
                value1 = 0;
                value2 = 0;
                value3 = 0;
            }

            // Releases the link for the next SetValue or GetValue call.
            WaitEvent.Set();
            return error;
        }

        /// <summary>
        /// Joins the four bytes big-endian into an int. For example, 0x00, 0x01, 0x02, 0x03 gives
        /// 66051. A first byte of 0x80 or more produces a negative result in an unchecked context.
        /// </summary>
        public int GetValue(byte command, byte address, out int value0)
        {
            int error = 0;

            byte byte0;
            byte byte1;
            byte byte2;
            byte byte3;
            
            error = GetValue(command, address, out byte0, out byte1, out byte2, out byte3);

            value0 = byte0 * 256 * 256 * 256 + byte1 * 256 * 256 + byte2 * 256 + byte3;

            return error;
        }

        /// <summary>
        /// Joins the bytes big-endian into two 16-bit values. For example, 0x12, 0x34, 0x00, 0x05
        /// gives 0x1234 and 5.
        /// </summary>
        public int GetValue(byte command, byte address, out int value0, out int value1)
        {
            int error = 0;

            byte byte0;
            byte byte1;
            byte byte2;
            byte byte3;
            
            error = GetValue(command, address, out byte0, out byte1, out byte2, out byte3);

            value0 = byte0 * 256 + byte1;
            value1 = byte2 * 256 + byte3;

            return error;
        }
        
        /// <summary>
        /// All byte-level reads go through the configuration check, which decides whether the
        /// address needs Map translation.
        /// </summary>
        public int GetValue(byte command, byte address, out byte value0, out byte value1, out byte value2, out byte value3)
        {
            return GetValueConfigDependant(command, address, out value0, out value1, out value2, out value3);
        }

        /// <summary>
        /// Takes WaitEvent, sends a 5-byte read request with data count 1 and a CRC-8 and checksum
        /// over the first three bytes, and reads the four value bytes through Com.Receive.
        /// </summary>
        private int GetValueInternal(byte command, byte address, out byte value0, out byte value1, out byte value2, out byte value3)
        {
            WaitEvent.WaitOne();

            int error = 0;
            if (!serialComDemoMode)
            {
                //Framing
                byte[] frame = new byte[] { command, address, 1, CRC8.ComputeCRC8(command, address, 1), Checksum.ComputeChecksum(command, address, 1) };

                //reading value up to 3 times
                error = mySerial.Receive(frame, out value0, out value1, out value2, out value3);
                // Repeats the request while Receive returns a positive code, for at most three
                // attempts. Each attempt overwrites the values, and the last result goes to the
                // error counter.
                if (error > 0)
                {
                    error = mySerial.Receive(frame, out value0, out value1, out value2, out value3);
                }
                if (error > 0)
                {
                    error = mySerial.Receive(frame, out value0, out value1, out value2, out value3);
                }                
                
                UpdateErrorCounter(error);
            }
            else
            {
                error = 0;
                value0 = 0;
                value1 = 0;
                value2 = 0;
                value3 = 0;
            }

            WaitEvent.Set();

            return error;
        }

        /// <summary>
        /// The two configuration read commands and the configuration write command go through
        /// GetConfigurationValue for address translation. Every other command uses the address as
        /// given.
        /// </summary>
        private int GetValueConfigDependant(byte command, byte address, out byte value0, out byte value1, out byte value2, out byte value3)
        {
            int error = 0;
            if ((command == (byte)Command.Write_FSM_Configuration) || (command == (byte)Command.Read_FSM_Configuration) || (command == (byte)Command.Read_FSM_Configuration_BitwiseNegation))
            {
                error = GetConfigurationValue(command, address, out value0, out value1, out value2, out value3);
            }
            else
            {
                error = GetValueInternal(command, address, out value0, out value1, out value2, out value3);
            }
            return error;
        }

        /// <summary>
        /// For configuration commands, replaces the address with Map's translation. It returns 1
        /// when the translation is -1 and 2 when it is -2. The address is overwritten even in those
        /// cases, so -1 becomes 0xFF and -2 becomes 0xFE.
        /// </summary>
        private int SetValueConfigDependantAddress(byte command, ref byte address)
        {
            int error = 0;
            int ad = -1;
            if ((command == (byte)Command.Write_FSM_Configuration) || (command == (byte)Command.Read_FSM_Configuration) || (command == (byte)Command.Read_FSM_Configuration_BitwiseNegation))
            {
                ad = Map.GetConfigurationData((Map.ConfigurationData)address);
            }
            else
            {
                ad = address;
            }          
            
            if (ad == -1)               // address error
            {
                error = 1;  
            }
            else if (ad == -2) // address not applicable for write
            {
                error = 2;  
            }
            
            address = (byte)ad;
            return error;
        }

        /// <summary>
        /// In data format version 3, four alarm-reset settings are packed as bits 0 to 3 of value3
        /// in one mapped register. Each of these reads returns only its bit in value3, with the
        /// other three bytes zeroed. For example, value3 = 0x06 yields 0, 1, 1 and 0 for the four
        /// settings.
        /// </summary>
        private int GetConfigurationValue(byte command, byte address, out byte value0, out byte value1, out byte value2, out byte value3)
        {
            //this has been included to ensure only one set of addresses for the FSIM config.
            //this is only necessary where different addresses point to the same config data ((e.g. 0x19 & 0x18)

            int error = 0;

            if ((Map.DataFormatVersion == 3) && (address == (byte)Map.ConfigurationData.SetupAlarmResetAutomaticEndLimits))
            {
                // The address is translated directly here, without the -1 check used in the
                // general branch below.
                address = (byte)Map.GetConfigurationData((Map.ConfigurationData)address);
                error = GetValueInternal(command, address, out value0, out value1, out value2, out value3);
                uint temp = (uint)value3;
                value0 = 0;
                value1 = 0;
                value2 = 0;
                value3 = (byte)(temp & 0x00000001);  //return bit 0 of value3
            }
            else if ((Map.DataFormatVersion == 3) && (address == (byte)Map.ConfigurationData.SetupAlarmResetPowerCycleStandstill))
            {
                address = (byte)Map.GetConfigurationData((Map.ConfigurationData)address);
                error = GetValueInternal(command, address, out value0, out value1, out value2, out value3);
                uint temp = (uint)value3;
                value0 = 0;
                value1 = 0;
                value2 = 0;
                temp = temp >> 1;
                value3 = (byte)(temp & 0x00000001); //return bit 1 of value3                
            }
            else if ((Map.DataFormatVersion == 3) && (address == (byte)Map.ConfigurationData.SetupAlarmResetPowerCycleOverspeed))
            {
                address = (byte)Map.GetConfigurationData((Map.ConfigurationData)address);
                error = GetValueInternal(command, address, out value0, out value1, out value2, out value3);
                uint temp = (uint)value3;
                value0 = 0;
                value1 = 0;
                value2 = 0;
                temp = temp >> 2;
                value3 = (byte)(temp & 0x00000001); //return bit 2 of value3                
            }
            else if ((Map.DataFormatVersion == 3) && (address == (byte)Map.ConfigurationData.SetupAlarmResetPowerCycleAcceleration))
            {
                address = (byte)Map.GetConfigurationData((Map.ConfigurationData)address);
                error = GetValueInternal(command, address, out value0, out value1, out value2, out value3);
                uint temp = (uint)value3;
                value0 = 0;
                value1 = 0;
                value2 = 0;
                temp = temp >> 3;
                value3 = (byte)(temp & 0x00000001); //return bit 3 of value3                
            }
            else
            {
                // A negative translation means the address has no readable register, so an address
                // error is returned without any serial exchange and all values are 0.
                int ad = Map.GetConfigurationData((Map.ConfigurationData)address);
                if (ad >= 0x00)
                {
                    error = GetValueInternal(command, (byte)ad, out value0, out value1, out value2, out value3);
                }
                else
                {
                    error = (int)ErrorMessage.Receive_Address_Error; //Address Echo wrong
                    value0 = 0;
                    value1 = 0;
                    value2 = 0;
                    value3 = 0;
                }
            }

            return error;
        }
        
        #endregion


    }
}
