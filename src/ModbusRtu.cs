using System;
using System.IO;

namespace selvovel
{
    /// <summary>
    /// Modbus RTU master over a stream: read holding registers (3) and write registers (16).
    /// A reply that does not come within the stream's read timeout, a bad CRC or an exception
    /// reply throws.
    /// </summary>
    public class ModbusRtu
    {
        private readonly Stream _stream;
        private const byte Slave = 1;

        public ModbusRtu(Stream stream)
        {
            _stream = stream;
        }

        public UInt16[] ReadHoldingRegisters(UInt16 start, UInt16 count)
        {
            byte[] reply = Transact(new byte[] { Slave, 3, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count }, 5 + 2 * count);
            UInt16[] words = new UInt16[count];
            for (int i = 0; i < count; i++)
                words[i] = (UInt16)(reply[3 + 2 * i] << 8 | reply[4 + 2 * i]);
            return words;
        }

        public void WriteRegisters(UInt16 start, params UInt16[] words)
        {
            byte[] request = new byte[7 + 2 * words.Length];
            request[0] = Slave;
            request[1] = 16;
            request[2] = (byte)(start >> 8);
            request[3] = (byte)start;
            request[5] = (byte)words.Length;
            request[6] = (byte)(2 * words.Length);
            for (int i = 0; i < words.Length; i++)
            {
                request[7 + 2 * i] = (byte)(words[i] >> 8);
                request[8 + 2 * i] = (byte)words[i];
            }
            Transact(request, 8);
        }

        /// <summary>
        /// Sends the request with its CRC and reads a reply of replyLength bytes, or the five of an
        /// exception reply
        /// </summary>
        private byte[] Transact(byte[] request, int replyLength)
        {
            byte[] frame = new byte[request.Length + 2];
            request.CopyTo(frame, 0);
            UInt16 crc = Crc16(request, request.Length);
            frame[request.Length] = (byte)crc;
            frame[request.Length + 1] = (byte)(crc >> 8);
            _stream.Write(frame, 0, frame.Length);

            byte[] reply = new byte[replyLength];
            _stream.ReadExactly(reply, 0, 2);
            if (reply[1] == (request[1] | 0x80))
                replyLength = 5;
            _stream.ReadExactly(reply, 2, replyLength - 2);
            if (Crc16(reply, replyLength - 2) != (reply[replyLength - 2] | reply[replyLength - 1] << 8))
                throw new IOException("Modbus reply with a bad CRC");
            if (reply[0] != Slave || reply[1] != request[1])
                throw new IOException("Modbus exception reply, code " + reply[2].ToString());
            return reply;
        }

        /// <summary>
        /// CRC-16/Modbus of the first length bytes
        /// </summary>
        private static UInt16 Crc16(byte[] data, int length)
        {
            UInt16 crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (UInt16)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
    }
}
