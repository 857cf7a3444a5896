/*
 * Computes an 8-bit CRC with polynomial 0x2F, initial value 0xFF and no final XOR, using a
 * 256-entry lookup table that the static constructor builds once. Callers add bytes to one shared
 * static list through the ByteList methods, then call Calculate over everything added so far. The
 * list keeps its contents between calculations, so Clear has to be called before each new message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public static class CRC8
    {
        private const byte poly = 0x2F;
        /// <summary>
        /// Entry i is the register after shifting byte i through eight steps. For example, table[1]
        /// is 0x2F: the value 1 shifts seven times to 0x80, and the eighth shift XORs in the
        /// polynomial.
        /// </summary>
        private static byte[] table = new byte[256];
        private static List<byte> myByteList = new List<byte>();


        public static class ByteList
        {
           public static void Clear()
            {
                myByteList.Clear();
            }

           public static void Add(Byte myByte)
           {
               myByteList.Add(myByte);
           }

           public static void Add(Byte myByte1, Byte myByte2, Byte myByte3, Byte myByte4)
           {
               myByteList.Add(myByte1);
               myByteList.Add(myByte2);
               myByteList.Add(myByte3);
               myByteList.Add(myByte4);
           }


           public static void Add(uint myUInt32)
           {
                Byte[] tmpByte = BitConverter.GetBytes(myUInt32);
                // Walking the bytes in reverse appends the most significant byte first on a
                // little-endian machine, so 0x12345678 is added as 12 34 56 78.
                for (int i = (tmpByte.Length - 1); i > -1; i--)
                {
                    myByteList.Add(tmpByte[i]);
                }
           }

           public static void Add(uint myUInt32High, uint myUInt32Low)
            {
                // The sum is computed as a uint and wraps modulo 2^32 in an unchecked context.
                // High 1 and low 2 give 0x00010002, which is appended as 00 01 00 02.
                Byte[] tmpByte = BitConverter.GetBytes(myUInt32High * 65536 + myUInt32Low);
                for (int i = (tmpByte.Length - 1); i > -1; i--)
                {
                    myByteList.Add(tmpByte[i]);
                }
            }

           public static void Add(string myString)
            {
                foreach (Char myChar in myString)
                {
                    // Convert.ToByte throws OverflowException for any character above U+00FF.
                    myByteList.Add(Convert.ToByte(myChar));
               }

            }
        
 
 
           public static Byte Calculate()
           {
               return CRC8.ComputeCRC8(myByteList.ToArray());
           }


 
        }  // class ByteList


          static CRC8()
        {
            for (int i = 0; i < 256; ++i)
            {
                int temp = i;
                for (int j = 0; j < 8; ++j)
                {
                    if ((temp & 0x80) != 0)
                    {
                        temp = (temp << 1) ^ poly;
                    }
                    else
                    {
                        temp <<= 1;
                    }
                }
                table[i] = (byte)temp;
            }
            
        }
        
        private static byte ComputeCRC8(byte[] bytes)
        {
            byte checksum = 0xFF;
            // A null or empty array returns the initial value 0xFF unchanged.
            if (bytes != null && bytes.Length > 0)
            {
                foreach (byte b in bytes)
                {
                    //Der zentrale Punkt  
                    checksum = table[checksum ^ b];
                }
            }
            return checksum;
        }
        
  
    } // class
}
