/*
 * A growable byte list with a read cursor, used one of two ways. The parameterless constructor
 * starts empty: write calls append values, and getBytes returns the request body. The array
 * constructor copies an answer body, and read calls consume it from the front. Values must be read
 * in the same order and with the same types they were written, because nothing in the bytes marks
 * where one value ends. Writes never move the cursor.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Text;

namespace Sellaza.PandorasBox
{
    /// <summary>
    /// The body of a PBAuto message: written value by value for sending, or read value by value from an answer.
    /// Numbers are big-endian; a narrow string is an int16 byte count and UTF-8, a wide string an int16 character count and UTF-16 big-endian.
    /// </summary>
    public class ByteUtil
    {
        private readonly List<byte> _data;
        /// <summary>
        /// The index of the next byte to read. It starts at 0, and only take advances it.
        /// </summary>
        private int _pos;

        public ByteUtil()
        {
            _data = new List<byte>();
        }

        public ByteUtil(byte[] data)
        {
            _data = new List<byte>(data);
        }

        public byte[] getBytes()
        {
            return _data.ToArray();
        }

        public void writeByte(byte value)
        {
            _data.Add(value);
        }

        public void writeShort(short value)
        {
            byte[] bytes = new byte[2];
            BinaryPrimitives.WriteInt16BigEndian(bytes, value);
            write(bytes);
        }

        public void writeInt(int value)
        {
            byte[] bytes = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(bytes, value);
            write(bytes);
        }

        public void writeInt64(long value)
        {
            byte[] bytes = new byte[8];
            BinaryPrimitives.WriteInt64BigEndian(bytes, value);
            write(bytes);
        }

        public void writeBool(bool value)
        {
            writeByte((byte)(value ? 1 : 0));
        }

        public void writeDouble(double value)
        {
            // A double travels as its IEEE 754 bit pattern through the int64 path, so it is
            // big-endian like the integers; for example, 1.0 becomes 3F F0 00 00 00 00 00 00.
            writeInt64(BitConverter.DoubleToInt64Bits(value));
        }

        public void writeStringNarrow(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            // The prefix counts UTF-8 bytes, not characters, so "é" writes 00 02 C3 A9.
            writeShort((short)bytes.Length);
            write(bytes);
        }

        public void writeStringWide(string value)
        {
            // The prefix counts UTF-16 code units, so "Hi" writes 00 02 00 48 00 69.
            writeShort((short)value.Length);
            write(Encoding.BigEndianUnicode.GetBytes(value));
        }

        public void writeVariantBuffer(int[] values)
        {
            // An int32 element count comes before the elements, so {5, 7} writes 12 bytes.
            writeInt(values.Length);
            foreach (int value in values)
                writeInt(value);
        }

        public byte readByte()
        {
            return take(1)[0];
        }

        public short readShort()
        {
            return BinaryPrimitives.ReadInt16BigEndian(take(2));
        }

        public int readInt()
        {
            return BinaryPrimitives.ReadInt32BigEndian(take(4));
        }

        public long readInt64()
        {
            return BinaryPrimitives.ReadInt64BigEndian(take(8));
        }

        public bool readBool()
        {
            return readByte() != 0;
        }

        public double readDouble()
        {
            return BitConverter.Int64BitsToDouble(readInt64());
        }

        public string readStringNarrow()
        {
            return Encoding.UTF8.GetString(take(readShort()));
        }

        public string readStringWide()
        {
            // The prefix is a character count, and each UTF-16 character takes two bytes, which
            // matches writeStringWide.
            return Encoding.BigEndianUnicode.GetString(take(readShort() * 2));
        }

        public int[] readVariantBuffer()
        {
            int[] values = new int[readInt()];
            for (int i = 0; i < values.Length; i++)
                values[i] = readInt();
            return values;
        }

        private void write(byte[] bytes)
        {
            _data.AddRange(bytes);
        }

        // the next count bytes; throws ArgumentException when the body holds fewer
        private byte[] take(int count)
        {
            // When GetRange throws, _pos is left unchanged because the exception comes before the
            // cursor advances.
            byte[] bytes = _data.GetRange(_pos, count).ToArray();
            _pos += count;
            return bytes;
        }
    }
}
