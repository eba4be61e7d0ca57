namespace Sellaza.PandorasBox.Tests
{
    public class WireFormatTests
    {
        [Fact]
        public async Task A_message_goes_out_behind_the_PBAuto_header()
        {
            FixedHost host = new FixedHost();
            ByteUtil message = new ByteUtil();
            // Values go out big-endian, and the body totals 26 bytes (2+4+1+8+2+3+2+4), matching
            // length 001A.
            message.writeShort(300);
            message.writeInt(-2);
            message.writeBool(true);
            message.writeDouble(1.5);
            // Narrow strings carry a UTF-8 byte count, so "Aü" is 3; wide strings carry a UTF-16
            // character count, so 2.
            message.writeStringNarrow("Aü");
            message.writeStringWide("Aü");

            Assert.Null(await new TcpConnector("127.0.0.1", host.Port, 0x00FF00C8).Send(message));

            Assert.True(host.Messages.TryTake(out byte[] received, 5000));
            // 482 is version 1 plus domain bytes 255 and 200 plus length 26; the magic bytes are
            // not summed.
            Assert.Equal(
                "50424155" + "01" + "00FF00C8" + "001A" + "00000000" + "00" + "E3" // PBAU, version, domain, length, connection, TCP, checksum (482 mod 255)
                + "012C" + "FFFFFFFE" + "01" + "3FF8000000000000" + "0003" + "41C3BC" + "0002" + "004100FC",
                Convert.ToHexString(received));
        }

        [Fact]
        public async Task An_answer_is_read_back_value_by_value()
        {
            FixedHost host = new FixedHost(
                "50424155" + "01" + "00000000" + "002C" + "00000000" + "00" + "2D"
                + "0102" + "00000007" + "0000000200000001" + "05" + "01" + "C004000000000000"
                + "0002" + "C3A9" + "0001" + "03A9" + "00000002" + "00000003" + "FFFFFFFF");

            ByteUtil answer = await new TcpConnector("127.0.0.1", host.Port, 0).Send(new ByteUtil(), true);

            Assert.Equal(258, answer.readShort());
            Assert.Equal(7, answer.readInt());
            Assert.Equal(8589934593L, answer.readInt64());
            Assert.Equal(5, answer.readByte());
            Assert.True(answer.readBool());
            Assert.Equal(-2.5, answer.readDouble());
            Assert.Equal("é", answer.readStringNarrow());
            Assert.Equal("Ω", answer.readStringWide());
            // A four-byte count of 2 precedes the ints 3 and -1.
            Assert.Equal(new[] { 3, -1 }, answer.readVariantBuffer());
        }
    }
}
