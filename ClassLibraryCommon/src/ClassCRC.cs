/*
 * Computes the standard reflected CRC-32 of a string's UTF-8 bytes, using a 256-entry table that
 * the static initializer fills once before first use.
 */
using System;
using System.Text;

namespace ClassLibraryCommon
{
    /// <summary>
    /// CRC-32 校验（多项式 0xEDB88320），用于计算数据行的摘要。
    /// </summary>
    public class ClassCRC
    {
        private static uint[] crcTable = MakeTable();

        private static uint[] MakeTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    // Eight shift rounds per byte value, folding in the polynomial whenever the
                    // bit shifted out is 1.
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }

        /// <summary>
        /// 计算字符串（UTF-8 编码）的 CRC-32 值。
        /// </summary>
        public static uint CRC32(string text)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(text))
            {
                crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            // Empty text gives 0, because the start value is inverted straight back.
            return crc ^ 0xFFFFFFFF;
        }
    }
}
