/*
 * Computes a 32-bit CRC with a table-driven, most-significant-bit-first algorithm, either over a
 * byte array or over bytes collected in one static list. Callers empty the list with
 * ByteList.Clear, append values with the Add overloads, then call Calculate, which passes an array
 * copy of the list to ComputeCRC32. The list and table are static and shared by every caller, so
 * the list must be cleared first or earlier bytes become part of the next checksum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace VelleLia.FSIMonitor.CRCApp
{
    public static class CRC32
    {
        const uint poly = 0x741B8CD7;
        static uint[] table = new uint[256];
        private static List<byte> myByteList = new List<byte>();

        public static class ByteList
        {
            public static void Clear()
            {
                myByteList.Clear();
            }

            public static void Add(byte myByte)
            {
                myByteList.Add(myByte);
            }

            public static void Add(byte myByte1, byte myByte2, byte myByte3, byte myByte4)
            {
                myByteList.Add(myByte1);
                myByteList.Add(myByte2);
                myByteList.Add(myByte3);
                myByteList.Add(myByte4);
            }

            /// <summary>
            /// Adds the four bytes in reverse BitConverter order, which on a little-endian machine
            /// is most significant first: 0x12345678 adds 12 34 56 78.
            /// </summary>
            public static void Add(uint myUInt32)
            {
                byte[] myByte = BitConverter.GetBytes(myUInt32);
                for (int myIndex = (myByte.Length - 1); myIndex > -1; myIndex--)
                {
                    myByteList.Add(myByte[myIndex]);
                }
            }

            public static void Add(uint myUInt32High, uint myUInt32Low)
            {
                // The multiply shifts the high part up 16 bits and the sum wraps past 32 bits;
                // high 0x0001 and low 0x0002 give 0x00010002, added as 00 01 00 02.
                byte[] myByte = BitConverter.GetBytes((myUInt32High * 65536) + myUInt32Low);
                for (int myIndex = (myByte.Length - 1); myIndex > -1; myIndex--)
                {
                    myByteList.Add(myByte[myIndex]);
                }
            }

            public static uint Calculate()
            {
                return ComputeCRC32(myByteList.ToArray<byte>());
            }
        }

        static CRC32()
        {
            // Each entry is byte i placed in the top byte and shifted out over eight steps, with
            // poly XORed in whenever a set bit leaves the top.
            for (uint i = 0; i < 256; i++)
            {
                uint value = i << 24;

                for (int j = 0; j < 8; j++)
                {
                    if ((value & 0x80000000) != 0)
                    {
                        value = (value << 1) ^ poly;
                    }
                    else
                    {
                        value <<= 1;
                    }
                }

                table[i] = value;
            }
        }

        public static uint ComputeCRC32(byte[] bytes)
        {
            // Starts at all ones and is returned without a final XOR, so null or empty input
            // returns 0xFFFFFFFF.
            uint value = 0xFFFFFFFF;

            if (bytes != null)
            {
                if (bytes.Length > 0)
                {
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        // The << binds tighter than ^, so this is the top byte of the current
                        // value XORed with the input byte.
                        byte index = (byte)(((value) ^ bytes[i] << 24) >> 24);

                        value = (value << 8) ^ table[index];
                    }
                }
            }

            return value;
        }
    }
}
