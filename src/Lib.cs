/*
 * Reads and writes fixed-size numbers, raw bytes, hex strings and Shift-JIS text at absolute
 * offsets in an open FileStream, and each stream call seeks first, so no position carries over
 * between calls. Multi-byte numbers go through ReadNumber and WriteDec, which place each byte by
 * the little flag. Texts are measured up to a terminator by GetTextLength and rewritten in place
 * by WriteBytesString, which pads with whole copies of a fill unit. HexToBytes turns hex strings
 * into bytes, and the remaining helpers convert between number bases, padded strings and per-bit
 * arrays.
 */
using System;
using System.IO;
using System.Text;

namespace SRW_Z2_SAISEI
{
    /// <summary>
    /// Reads and writes values of the data file at fixed offsets. The flag little is true when
    /// the low byte comes first, the order of every value of the game.
    /// </summary>
    class Lib
    {
        //读取offset处的字节，文件末尾之后抛出EndOfStreamException
        public byte ReadByte(FileStream fs, long offset)
        {
            return ReadBytes(fs, offset, 1)[0];
        }

        public ushort ReadUint16(FileStream fs, long offset, bool little)
        {
            return (ushort)ReadNumber(fs, offset, 2, little);
        }

        public uint ReadUint32(FileStream fs, long offset, bool little)
        {
            return (uint)ReadNumber(fs, offset, 4, little);
        }

        long ReadNumber(FileStream fs, long offset, int length, bool little)
        {
            byte[] data = ReadBytes(fs, offset, length);
            long value = 0;
            for (int i = 0; i < length; i++)
            {
                // Each step shifts the value up one byte and adds the next, taking bytes last to
                // first when little is true: for 34 12 little, i = 0 gives 0x12 and i = 1 gives
                // 0x1234.
                value = (value << 8) | data[little ? length - 1 - i : i];
            }
            return value;
        }

        public byte[] ReadBytes(FileStream fs, long offset, int length)
        {
            byte[] data = new byte[length];
            fs.Seek(offset, SeekOrigin.Begin);
            int count = 0;
            // Read may return fewer bytes than asked, so the loop keeps reading at count until
            // length bytes are in; a zero return means the file ended first.
            while (count < length)
            {
                int n = fs.Read(data, count, length - count);
                if (n == 0)
                    throw new EndOfStreamException();
                count += n;
            }
            return data;
        }

        //十六进制字符串，按文件顺序每字节两位大写
        public string ReadString(FileStream fs, long offset, int length)
        {
            return BitConverter.ToString(ReadBytes(fs, offset, length)).Replace("-", "");
        }

        //读取低字节在前的4字节地址，减去基址得到文件偏移
        public long ReturnPointerOffset(FileStream fs, long offset, long baseaddress)
        {
            // The unsigned pointer is widened to long before the subtraction, so a pointer below
            // baseaddress gives a negative offset instead of wrapping.
            return ReadUint32(fs, offset, true) - baseaddress;
        }

        //从offset起，到endhex的字节出现之前的字节数，最多maxlength
        public int GetTextLength(FileStream fs, long offset, int maxlength, string endhex)
        {
            byte[] end = HexToBytes(endhex);
            // The buffer reaches end.Length - 1 bytes past maxlength, so a terminator that starts
            // at index maxlength - 1 can still be matched whole.
            byte[] data = new byte[maxlength + end.Length - 1];
            fs.Seek(offset, SeekOrigin.Begin);
            int count = fs.Read(data, 0, data.Length);
            for (int i = 0; i < maxlength && i + end.Length <= count; i++)
            {
                int j = 0;
                // Compares the terminator at position i byte by byte; with endhex "00" and data 41
                // 42 00 the first full match is at i = 2, which becomes the length.
                while (j < end.Length && data[i + j] == end[j])
                    j++;
                if (j == end.Length)
                    return i;
            }
            return maxlength;
        }

        public string SJSString(byte[] data)
        {
            return Encoding.GetEncoding(932).GetString(data);
        }

        public byte[] SJSCode(string text)
        {
            return Encoding.GetEncoding(932).GetBytes(text);
        }

        public void WriteDec(FileStream fs, long offset, long value, int length, bool little)
        {
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                // Byte i holds bits 8i to 8i+7 of value and goes to position i for low-first
                // order, or is mirrored otherwise: 0x1234 with length 2 gives 34 12 little and 12
                // 34 big, and bits beyond length bytes are dropped.
                data[little ? i : length - 1 - i] = (byte)(value >> (8 * i));
            }
            WriteBytes(fs, offset, data, length);
        }

        public void WriteString(FileStream fs, long offset, string hex, int length)
        {
            WriteBytes(fs, offset, HexToBytes(hex), length);
        }

        public void WriteBytes(FileStream fs, long offset, byte[] data, int length)
        {
            fs.Seek(offset, SeekOrigin.Begin);
            fs.Write(data, 0, length);
        }

        //hex的字节重复count次
        public void WriteLongString(FileStream fs, long offset, string hex, int count)
        {
            byte[] data = HexToBytes(hex);
            for (int i = 0; i < count; i++)
            {
                WriteBytes(fs, offset + i * data.Length, data, data.Length);
            }
        }

        //最多length字节的data，余下的位置以整份fillhex填充，不足一份的部分保持原样
        public void WriteBytesString(FileStream fs, long offset, byte[] data, string fillhex, int length)
        {
            int count = Math.Min(data.Length, length);
            WriteBytes(fs, offset, data, count);
            // Only whole fill units are written: with length 6, one data byte and fill "8140", (6
            // - 1) / 2 = 2 copies cover bytes 1 to 4.
            WriteLongString(fs, offset + count, fillhex, (length - count) / (fillhex.Length / 2));
        }

        //按字节倒序："AC3F8008"得到"08803FAC"
        public string ReverseHexString(string hex)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = hex.Length - 2; i >= 0; i -= 2)
            {
                sb.Append(hex, i, 2);
            }
            return sb.ToString();
        }

        public string ConvertString(string value, int frombase, int tobase)
        {
            return Convert.ToString(Convert.ToInt64(value, frombase), tobase).ToUpper();
        }

        public string AddZero(string value, int length)
        {
            return value.PadLeft(length, '0');
        }

        //第i个元素是data的第i位
        public byte[] bytetobin(byte data, byte length)
        {
            byte[] bits = new byte[length];
            for (int i = 0; i < length; i++)
            {
                bits[i] = (byte)((data >> i) & 1);
            }
            return bits;
        }

        public byte bintobyte(byte[] bits, byte length)
        {
            int data = 0;
            for (int i = 0; i < length; i++)
            {
                data |= (bits[i] & 1) << i;
            }
            return (byte)data;
        }

        byte[] HexToBytes(string hex)
        {
            // Two characters make one byte, so a trailing odd character is ignored: "ABC" gives
            // the single byte AB.
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return data;
        }
    }
}
