/*
 * Sums bytes with 8-bit wraparound, so 0xF0 and 0x20 give 0x10.
 */
namespace VelleLia.FSIMonitor.SerialCom
{
    public static class Checksum
    {
        public static byte ComputeChecksum(params byte[] bytes)
        {
            byte sum = 0;
            for (int i = 0; i < bytes.Length; ++i)
            {
                sum += bytes[i];
            }
            return sum;
        }
    }
}
