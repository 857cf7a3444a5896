/*
 * Numeric codes for serial port errors, grouped by tens: opening, port state, sending and
 * receiving.
 */
namespace VelleLia.FSIMonitor.SerialCom
{
    /// <summary>
    /// Error message types
    /// </summary>    
    enum ErrorMessage
    {
        /// <summary>
        /// Every value is set explicitly, so a cast to int always gives the listed number, and no
        /// member is zero, so a default value matches no name.
        /// </summary>
        Open_Error = 1,

        No_Port_Error = 10,
        Closed_Port_Error = 11,

        Send_Write_Error = 20,
        Receive_Timeout = 30,
        Receive_Command_Error = 31,
        Receive_Address_Error = 32, 
        Receive_NumberOfBytes_Error = 33, 
        Receive_Data_Error = 34, 
        Receive_CRC_Error = 35,
        Receive_Checksum_Error = 36,
        Receive_ReadByte_Error = 37,
        Receive_Unit_Error = 38,        
    }
}
