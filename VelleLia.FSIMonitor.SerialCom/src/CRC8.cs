/*
 * Computes an 8-bit CRC with a 256-entry lookup table that the static constructor builds once, so
 * each input byte costs one table lookup instead of eight shift steps.
 */
namespace VelleLia.FSIMonitor.SerialCom
{
    /// <summary>
    /// CRC-8, polynomial 0x2F, initial value 0xFF
    /// </summary>
    public static class CRC8
    {
        const byte poly = 0x2F;
        static byte[] table;
        /// <summary>
        /// The register starts at 0xFF and becomes table[crc ^ b] for each byte. Null or empty
        /// input returns 0xFF, and the single byte 0xFF gives table[0], which is 0.
        /// </summary>
        public static byte ComputeCRC8(params byte[] bytes)
        {
            byte crc = 0xff;
            if (bytes != null && bytes.Length > 0)
            {
                foreach (byte b in bytes)
                {
                    crc = table[crc ^ b];
                }
            }
            return crc;
        }

        static CRC8()
        {
            table = new byte[256];

            for (int i = 0; i < 256; ++i)
            {
                int temp = i;
                for (int j = 0; j < 8; ++j)
                {
                    // Only bit 7 is tested, so bits shifted above the low byte never affect the
                    // result. For example, table[1] reaches 0x80 after seven shifts, becomes 0x12F
                    // on the eighth, and is stored as 0x2F.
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
    }

}
