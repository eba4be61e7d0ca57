using System;
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Sellaza.PandorasBox
{
    /// <summary>
    /// One TCP connection to a Pandoras Box host: sends each message behind the 17-byte PBAuto header and,
    /// where an answer is expected, reads the answer's header and body. One message at a time.
    /// </summary>
    public class TcpConnector
    {
        public const int HeaderLength = 17;

        private readonly string _host;
        private readonly int _port;
        private readonly int _domain;
        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);
        private NetworkStream _stream;

        public TcpConnector(string host, int port, int domain)
        {
            _host = host;
            _port = port;
            _domain = domain;
        }

        public async Task<ByteUtil> Send(ByteUtil message, bool hasResponse = false)
        {
            await _lock.WaitAsync();
            try
            {
                if (_stream == null)
                {
                    TcpClient client = new TcpClient();
                    await client.ConnectAsync(_host, _port);
                    _stream = client.GetStream();
                }
                await _stream.WriteAsync(Frame(message.getBytes(), _domain));
                if (!hasResponse)
                    return null;
                byte[] header = new byte[HeaderLength];
                await _stream.ReadExactlyAsync(header);
                byte[] body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(9))];
                await _stream.ReadExactlyAsync(body);
                return new ByteUtil(body);
            }
            finally
            {
                _lock.Release();
            }
        }

        /// <summary>
        /// The header (PBAU, version 1, domain, body length, connection id 0, TCP flag 0, checksum), then the body.
        /// </summary>
        public static byte[] Frame(byte[] body, int domain)
        {
            byte[] bytes = new byte[HeaderLength + body.Length];
            "PBAU"u8.CopyTo(bytes);
            bytes[4] = 1;
            BinaryPrimitives.WriteInt32BigEndian(bytes.AsSpan(5), domain);
            BinaryPrimitives.WriteInt16BigEndian(bytes.AsSpan(9), (short)body.Length);
            bytes[16] = Checksum(bytes);
            body.CopyTo(bytes, HeaderLength);
            return bytes;
        }

        /// <summary>
        /// The sum of header bytes 4 to 15, modulo 255.
        /// </summary>
        public static byte Checksum(byte[] header)
        {
            int sum = 0;
            for (int i = 4; i < 16; i++)
                sum += header[i];
            return (byte)(sum % 255);
        }
    }
}
