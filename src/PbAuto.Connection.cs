namespace Sellaza.PandorasBox
{
    public partial class PbAuto
    {
        private readonly TcpConnector _c;

        /// <summary>
        /// A client for the PBAuto protocol of the Pandoras Box at host; it connects on the first call.
        /// </summary>
        public PbAuto(string host, int port = 6211, int domain = 0)
        {
            _c = new TcpConnector(host, port, domain);
        }
    }
}
