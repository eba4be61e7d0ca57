using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Sellaza.PandorasBox.Stubs;

namespace Sellaza.PandorasBox.Tests
{
    /// <summary>Each test gets its own stand-in on a free port and a PbAuto connected to it.</summary>
    public abstract class StandInTest
    {
        protected readonly PandorasBoxStandIn Box = new PandorasBoxStandIn(Path.Combine(AppContext.BaseDirectory, "project.json"));
        protected readonly PbAuto Pb;

        protected StandInTest()
        {
            Pb = new PbAuto("127.0.0.1", Box.Start(0));
        }

        /// <summary>The call returns its code, and the stand-in received the payload (hex) under that code.</summary>
        protected async Task Sent(Task<PbAutoResult> call, short code, string payload)
        {
            Assert.Equal(code, (await call).Code);
            await Pb.GetHostRevisionNumberAsync(); // answered in order: all sent before has arrived
            Assert.Equal(payload, Convert.ToHexString(Box.Received.Last(m => m.Code == code).Payload));
        }
    }

    /// <summary>A host on this machine that keeps each message it receives (header and body) and answers it with fixed bytes, if any.</summary>
    public class FixedHost
    {
        public readonly BlockingCollection<byte[]> Messages = new BlockingCollection<byte[]>();
        public readonly int Port;

        public FixedHost(string answer = "")
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            _ = Task.Run(async () =>
            {
                using NetworkStream stream = (await listener.AcceptTcpClientAsync()).GetStream();
                while (true)
                {
                    byte[] message = new byte[TcpConnector.HeaderLength];
                    await stream.ReadExactlyAsync(message);
                    Array.Resize(ref message, TcpConnector.HeaderLength + message[9] * 256 + message[10]);
                    await stream.ReadExactlyAsync(message, TcpConnector.HeaderLength, message.Length - TcpConnector.HeaderLength);
                    Messages.Add(message);
                    await stream.WriteAsync(Convert.FromHexString(answer));
                }
            });
        }
    }
}
