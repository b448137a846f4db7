using AmpDevice;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace selvovel.Tests
{
    public class AmpLinkTests : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly TcpClient _client = new TcpClient();
        private readonly TcpClient _peer;
        private readonly NetworkStream _stream;
        private readonly LaserController _ls = new LaserController();
        private readonly Slave _device = new Slave { Log = new StringWriter() };

        public AmpLinkTests()
        {
            _listener.Start();
            _client.Connect((IPEndPoint)_listener.LocalEndpoint);
            _peer = _listener.AcceptTcpClient();
            _stream = _client.GetStream();
            // Bounds each read, so a missing reply surfaces as an IOException rather than a hang.
            _stream.ReadTimeout = 2000;
        }

        public void Dispose()
        {
            _client.Dispose();
            _peer.Dispose();
            _listener.Stop();
        }

        /// <summary>
        /// One cycle against the stand-in
        /// </summary>
        private void PollDevice()
        {
            Task serve = Task.Run(() => _device.Serve(_peer.GetStream()));
            new AmpLink(_ls, _stream).Poll();
            // Ends the slave's input so its ReadExactly reaches the end of the stream and Serve
            // returns; without this, Wait would block.
            _client.Client.Shutdown(SocketShutdown.Send);
            serve.Wait();
        }

        [Fact]
        public void SingleSettingIsWrittenTimesTenAndReadBack()
        {
            _ls.AmpIdi1MinW = 2.5f;
            _ls.SetAmpIdi1MinW = true;

            PollDevice();

            // The channel 1 minimum is register 131, and 2.5 × 10 = 25.
            Assert.Equal(25, _device.Registers[131]);
            Assert.False(_ls.SetAmpIdi1MinW);
            Assert.Equal(2.5f, _ls.AmpIdi1Min);
            Assert.True(_ls.CommOk);
        }

        [Fact]
        public void SystemStartWritesOne()
        {
            _ls.AmpPwrW = true;
            _ls.SetAmpPwr = true;

            PollDevice();

            Assert.Equal(1, _device.Registers[100]);
            Assert.True(_ls.AmpPwr);
        }

        [Fact]
        public void Tk1SetWritesTheVerifyCodeFirst()
        {
            _ls.AmpTk1W = 35f;
            _ls.VerifyCodeStateClearTK = VerifyCodeState.WaitforWriteDone;
            _ls.VerifyCodeClearTK = new UInt16[] { 0x6162, 0x6364, 0, 0 };
            _ls.SetAmpTk1W = true;

            PollDevice();

            string log = _device.Log.ToString();
            // The verify code's four words go to 4106 to 4109 before anything else, and the log
            // shows them in decimal.
            Assert.StartsWith("write 4106 = 24930" + Environment.NewLine + "write 4107 = 25444", log);
            // The entry 110 = 350 is TK1 at 35 × 10, which must come after the whole code.
            Assert.True(log.IndexOf("write 4109 = 0") < log.IndexOf("write 110 = 350"));
            Assert.Equal(VerifyCodeState.WriteDone, _ls.VerifyCodeStateClearTK);
            Assert.Equal(35f, _ls.AmpTk1Set);
        }

        [Fact]
        public void MicroMoveWritesCodeAndPulses()
        {
            _ls.Pul = 120;
            _ls.BAmpMicroMoveF = true;

            PollDevice();

            Assert.Equal(4, _device.Registers[181]);
            // Code 4 means a forward micro move, and the pulse count goes in the next register.
            Assert.Equal(120, _device.Registers[182]);
            Assert.False(_ls.BAmpMicroMoveF);
        }

        [Fact]
        public void NoAnswerSetsWriteErrAndKeepsTheFlag()
        {
            _ls.AmpIdi1MinW = 2.5f;
            _ls.SetAmpIdi1MinW = true;
            _stream.ReadTimeout = 200;

            // No slave is serving, so both the write and the read time out.
            new AmpLink(_ls, _stream).Poll();

            Assert.True(_ls.WriteErr);
            Assert.True(_ls.ReadErr);
            Assert.True(_ls.SetAmpIdi1MinW);
            Assert.False(_ls.CommOk);
        }

        [Theory]
        [InlineData(new byte[] { 0x01, 0x83, 0x02, 0x00, 0x00 })]     // bad CRC
        [InlineData(new byte[] { 0x01, 0x83, 0x02, 0xC0, 0xF1 })]     // exception reply
        public void RefusedReplyThrows(byte[] reply)
        {
            // The reply is queued before the request is sent. Because its function byte is 3 with
            // the 0x80 bit set, ModbusRtu reads five bytes and then fails on either the CRC or the
            // exception code.
            _peer.GetStream().Write(reply);

            Assert.Throws<IOException>(() => new ModbusRtu(_stream).ReadHoldingRegisters(100, 1));
        }
    }
}
