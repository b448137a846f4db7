// Stand-in for the laser amplifier, not the device: its Modbus RTU slave, serving any stream.
using System;
using System.IO;

namespace AmpDevice
{
    /// <summary>
    /// Modbus RTU slave with 65536 holding registers: function 3 reads them, function 16 writes
    /// them, any other function gets an exception reply. Frames for other slaves or with a bad
    /// CRC are ignored.
    /// </summary>
    public class Slave
    {
        private const byte Address = 1;
        public UInt16[] Registers = new UInt16[65536];
        public TextWriter Log = TextWriter.Null;

        /// <summary>
        /// Answers requests until the stream ends
        /// </summary>
        public void Serve(Stream stream)
        {
            byte[] frame = new byte[7 + 255 + 2];
            try
            {
                while (true)
                {
                    // function 16 carries its byte count, every other request is 8 bytes long
                    stream.ReadExactly(frame, 0, 2);
                    int length = 8;
                    if (frame[1] == 16)
                    {
                        stream.ReadExactly(frame, 2, 5);
                        length = 7 + frame[6] + 2;
                        stream.ReadExactly(frame, 7, length - 7);
                    }
                    else
                        stream.ReadExactly(frame, 2, 6);
                    if (frame[0] != Address || Crc(frame, length - 2) != (frame[length - 2] | frame[length - 1] << 8))
                        continue;
                    byte[] reply = Answer(frame);
                    UInt16 crc = Crc(reply, reply.Length - 2);
                    reply[reply.Length - 2] = (byte)crc;
                    reply[reply.Length - 1] = (byte)(crc >> 8);
                    stream.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception ex) when (ex is EndOfStreamException || ex is IOException || ex is ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// The reply to a request, with room for its CRC
        /// </summary>
        private byte[] Answer(byte[] frame)
        {
            int start = frame[2] << 8 | frame[3];
            int count = frame[4] << 8 | frame[5];
            byte function = frame[1];
            byte[] reply;
            switch (frame[1])
            {
                case 3:
                    reply = new byte[3 + 2 * count + 2];
                    reply[2] = (byte)(2 * count);
                    for (int i = 0; i < count; i++)
                    {
                        UInt16 value = Registers[(start + i) & 0xFFFF];
                        reply[3 + 2 * i] = (byte)(value >> 8);
                        reply[4 + 2 * i] = (byte)value;
                    }
                    break;
                case 16:
                    for (int i = 0; i < count; i++)
                    {
                        int register = (start + i) & 0xFFFF;
                        Registers[register] = (UInt16)(frame[7 + 2 * i] << 8 | frame[8 + 2 * i]);
                        Log.WriteLine("write " + register + " = " + Registers[register]);
                    }
                    reply = new byte[8];
                    Array.Copy(frame, 2, reply, 2, 4);
                    break;
                default:
                    // illegal function
                    reply = new byte[5];
                    reply[2] = 1;
                    function |= 0x80;
                    break;
            }
            reply[0] = Address;
            reply[1] = function;
            return reply;
        }

        private static UInt16 Crc(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc >> 1) ^ ((crc & 1) * 0xA001);
            }
            return (UInt16)crc;
        }
    }
}
