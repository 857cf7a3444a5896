/*
 * Runs request/response exchanges over one serial port at 115200 baud, 8N1. Each exchange flushes
 * pending input, arms a one-shot 100 ms timer, writes the request frame and then reads the reply
 * one byte at a time. The reply must echo the request's command and address, carry the expected
 * data count, and end with a CRC-8 over the preceding bytes plus an additive checksum that also
 * covers the CRC byte. Results are ErrorMessage codes held in the shared error field, which the
 * timer's Elapsed handler also writes from its own thread.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.SerialCom
{
    class Com
    {
        /// <summary>
        /// Limits Open's event-log entry to the first failure after a successful open, so repeated
        /// failed attempts do not flood the log.
        /// </summary>
        bool writeEventLog = true;
        /// <summary>
        /// Static, so every Com instance shares the same port object, and each Open call replaces
        /// it.
        /// </summary>
        static SerialPort serialPort;
        System.Timers.Timer serialReceiveTimer;        
        /// <summary>
        /// Written by Send, Receive, the helper methods and the timer callback. Send and Receive
        /// return its value, and they reset it to 0 at the start of each call.
        /// </summary>
        int error;

        internal int Open(string portName)
        {
            int retCode = 0;
            try
            {
                serialPort = new SerialPort();
                serialPort.PortName = portName;
                serialPort.BaudRate = 115200;
                serialPort.Parity = Parity.None;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                serialPort.Handshake = Handshake.None;
                // A 50 ms read timeout makes SerialPort.ReadByte throw instead of blocking when no
                // byte arrives, and ReadByte below turns that into Receive_ReadByte_Error.
                serialPort.ReadTimeout = 50;
                serialPort.WriteTimeout = 50;
                serialPort.Open();
                writeEventLog = true;

                // Receive Timer
                serialReceiveTimer = new System.Timers.Timer();
                // One-shot timer, so it fires once per arming and its handler then marks the reply
                // as timed out.
                serialReceiveTimer.AutoReset = false;
                serialReceiveTimer.Elapsed += new ElapsedEventHandler(OnSerialReceiveTimer);
                serialReceiveTimer.Interval = 100;      //ms
                serialReceiveTimer.Enabled = false;

                retCode = 0;
            }
            catch(Exception e)
            {
                retCode = (int)ErrorMessage.Open_Error;
                if (writeEventLog)
                {
                    EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
                    writeEventLog = false;
                }
            }
            return retCode;
        }
              
        /// <summary>
        /// Closes the current port if one exists but keeps the reference, so Send and Receive
        /// afterwards report Closed_Port_Error rather than No_Port_Error.
        /// </summary>
        internal void Close()
        {
            try
            {
                if (serialPort != null)
                {
                    serialPort.Close(); //es wird jedes Mal ein neues Objekt erzeugt
                }
            }
            catch (Exception e)
            {
                EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
            }
        }

        #region communication methods   
        
        /// <summary>
        /// Writes a request frame and expects a short acknowledgement of command, address, data
        /// count 1, CRC-8 and checksum, with no payload. It returns 0 when every field matches, or
        /// the first mismatch or timeout code.
        /// </summary>
        internal int Send(byte[] data)
        {
            error = 0;
            
            if (serialPort == null)
            {
                error = (int)ErrorMessage.No_Port_Error; //nicht vorhanden
                return error;
            }

            if (!serialPort.IsOpen)
            {
                error = (int)ErrorMessage.Closed_Port_Error; //nicht geöffnet
                return error;
            }

            // Discards bytes left over from an earlier exchange so the reply parsing starts at
            // this request's first byte.
            this.EmptyingDataBuffer();

            // Send
            try
            {
                // timer
                serialReceiveTimer.Enabled = false;
                // Disabling and then enabling the timer restarts the full 100 ms window before the
                // write, so a late byte from a previous exchange cannot shorten it.
                serialReceiveTimer.Enabled = true;

                serialPort.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                error = (int)ErrorMessage.Send_Write_Error;   //nicht gesendet
                EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
            }


            // read response data

            // command response
            byte bCommand = 0;
            byte bAddress = 0;
            byte bDataCount = 0;
            byte bCrc8 = 0;
            byte bChecksum = 0;

            // Returns once a byte arrives or the timer has fired; then the reply is missing (30).
            WaitForBytes();
            // Only this first wait is checked for a timeout. Later waits simply return, and a
            // missing byte then surfaces through ReadByte's own timeout.
            if (error == (int)ErrorMessage.Receive_Timeout)
            {
                return error;       //Antwort ausgeblieben
            }
            bCommand = this.ReadByte();
            if (bCommand != data[0])
            {
                // A reply whose first byte is 255 is reported as Receive_Unit_Error. Any other
                // wrong echo is reported as Receive_Command_Error.
                if (bCommand == 255)    // frame error
                {
                    error = (int)ErrorMessage.Receive_Unit_Error;
                    return error;
                }
                else
                {
                    error = (int)ErrorMessage.Receive_Command_Error;         //Kommando-Echo falsch
                    return error;
                }
            }

            WaitForBytes();
            bAddress = this.ReadByte();
            if (bAddress != data[1])
            {
                error = (int)ErrorMessage.Receive_Address_Error;         //Adress-Echo falsch
                return error;
            }

            WaitForBytes();
            bDataCount = this.ReadByte();
            if (bDataCount != 1)
            {
                error = (int)ErrorMessage.Receive_NumberOfBytes_Error;         //Anzahl der Antwortdatenbytes falsch
                return error;
            }


            WaitForBytes();
            bCrc8 = this.ReadByte();
            // The CRC-8 covers the three reply bytes before it, while the checksum below covers
            // those three plus the received CRC byte.
            byte bCrc8Computed = CRC8.ComputeCRC8(bCommand, bAddress, bDataCount);
            if (bCrc8 != bCrc8Computed)
            {
                error = (int)ErrorMessage.Receive_CRC_Error;  //checksumbit falsch
                return error;
            }

            WaitForBytes();
            bChecksum = this.ReadByte();
            byte bChecksumComputed = Checksum.ComputeChecksum(bCommand, bAddress, bDataCount, bCrc8);
            if (bChecksum != bChecksumComputed)
            {
                error = (int)ErrorMessage.Receive_Checksum_Error;        //Datenchecksum falsch
                return error;
            }   

            // timer
            serialReceiveTimer.Enabled = false;

            return error;
        }

        /// <summary>
        /// Sends a read request and expects a reply with data count 5 that carries four value bytes
        /// in value0 to value3. All outputs are zeroed first, so early error returns leave them at
        /// 0.
        /// </summary>
        internal int Receive(byte[] data, out byte value0, out byte value1, out byte value2, out byte value3)
        {
            error = 0;
            value0 = 0;
            value1 = 0;
            value2 = 0;
            value3 = 0;

            if (serialPort == null)
            {
                error = (int)ErrorMessage.No_Port_Error; //nicht vorhanden
                return error;
            }
            
            if (!serialPort.IsOpen)
            {
                error = (int)ErrorMessage.Closed_Port_Error; //nicht geöffnet
                return error;
            }

            this.EmptyingDataBuffer();

            // Request
            try
            {
                // Restarts the reply window before writing, in the same way as Send.
                serialReceiveTimer.Enabled = false;
                serialReceiveTimer.Enabled = true; // start receive timer
                serialPort.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                error = (int)ErrorMessage.Send_Write_Error;   //nicht gesendet
                EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
            }

            // response
            byte bCommand = 0;
            byte bAddress = 0;
            byte bDataCount = 0;
            byte bCrc8 = 0;
            byte bChecksum = 0;

            WaitForBytes();
            if (error == (int)ErrorMessage.Receive_Timeout)
            {
                return error;       //Antwort ausgeblieben
            }
            bCommand = this.ReadByte();
            if (bCommand != data[0])
            {
                if (bCommand == 255)    // frame error
                {
                    error = (int)ErrorMessage.Receive_Unit_Error;
                    return error;
                }
                else 
                {
                    error = (int)ErrorMessage.Receive_Command_Error;         //Kommando-Echo falsch
                    return error;
                }
            }

            WaitForBytes();
            bAddress = this.ReadByte();
            if (bAddress != data[1])
            {
                error = (int)ErrorMessage.Receive_Address_Error;         //Adress-Echo falsch
                return error;
            }

            WaitForBytes();
            bDataCount = this.ReadByte();
            // A count other than 5 stops parsing before any value bytes are read, so the values
            // stay 0.
            if (bDataCount != 5)
            {
                error = (int)ErrorMessage.Receive_NumberOfBytes_Error;         //Anzahl der Antwortdatenbytes falsch
                return error;
            }

            WaitForBytes();
            value0 = this.ReadByte();
            WaitForBytes();
            value1 = this.ReadByte();
            WaitForBytes();
            value2 = this.ReadByte();
            WaitForBytes();
            value3 = this.ReadByte();
            
            WaitForBytes();
            bCrc8 = this.ReadByte();
            // For a read reply, the CRC-8 covers seven bytes: command, address, count and the four
            // values.
            byte bCrc8Computed = CRC8.ComputeCRC8(bCommand, bAddress, bDataCount, value0, value1, value2, value3);
            if (bCrc8 != bCrc8Computed)
            {
                error = (int)ErrorMessage.Receive_CRC_Error;  //checksumbit falsch
                return error;
            }

            WaitForBytes();
            bChecksum = this.ReadByte();
            // The checksum adds the CRC byte to the same seven bytes, so a corrupted CRC byte also
            // changes the expected checksum.
            byte bChecksumComputed = Checksum.ComputeChecksum(bCommand, bAddress, bDataCount, value0, value1, value2, value3, bCrc8);
            if (bChecksum != bChecksumComputed)
            {
                error = (int)ErrorMessage.Receive_Checksum_Error;        //Datenchecksum falsch
                return error;
            }           
            
            // timer
            serialReceiveTimer.Enabled = false;

            return error;
        }
                
        #endregion

        #region serial port control methods

        /// <summary>
        /// Reads and discards whatever is buffered. The 1 ms sleep first lets bytes still in
        /// transit reach the input buffer.
        /// </summary>
        private void EmptyingDataBuffer()
        {
            Thread.Sleep(1);
            try
            {
                if (serialPort.IsOpen)
                {
                    while (serialPort.BytesToRead != 0)
                    {
                        ReadByte();
                    }
                }
            }
            catch (Exception e)
            {
                error = 10;
                EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Polls every 1 ms until a byte is buffered or the timer has been disabled, either by its
        /// Elapsed handler or by the end of an exchange, so the wait is bounded by the 100 ms
        /// window.
        /// </summary>
        private void WaitForBytes()
        {
            try
            {
                while ((serialPort.BytesToRead == 0) && (serialReceiveTimer.Enabled == true))
                {
                    Thread.Sleep(1);
                }
            }
            catch (Exception e)
            {
                error = 10;
                EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Returns 0 when the read fails or times out, so callers see a zero byte while error holds
        /// Receive_ReadByte_Error.
        /// </summary>
        private byte ReadByte()
        {
            byte value = 0;
            try
            {
                value = (byte)serialPort.ReadByte();
            }
            catch (Exception e)
            {
                error = (int)ErrorMessage.Receive_ReadByte_Error;
                EventLogHandler.Send(System.Diagnostics.EventLogEntryType.Error, "Exception: " + e.Message + " at\n" + e.StackTrace);
            }
            return value;
        }

        /// <summary>
        /// Runs on a timer thread. Disabling the timer is what releases WaitForBytes from its loop.
        /// </summary>
        private void OnSerialReceiveTimer(Object source, ElapsedEventArgs e)
        {
            error = (int)ErrorMessage.Receive_Timeout;       //Antwort ausgeblieben
            serialReceiveTimer.Enabled = false;
        }

        #endregion

    }
}
