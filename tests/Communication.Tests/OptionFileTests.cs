/*
 * Writes an option file to a temporary path, parses it with COptionFileParser and checks each
 * value it exposes. It then checks CConnectionString on its own against three connection strings.
 */
using System.IO;
using BRATEZA.PanelConfig.CMSIntegration;
using Xunit;

namespace Communication.Tests
{
    /// <summary>
    /// 014: the CMS option file (lines `-opt "value"`, a value may go on over several lines) and
    /// the connection string rule (a string with ATMODEM: is a remote modem link, else direct).
    /// </summary>
    public class OptionFileTests
    {
        [Fact]
        public void OptionFileIsParsed()
        {
            // The file is deleted in finally, so a failed assert still leaves no file behind.
            var file = Path.GetTempFileName();
            try
            {
                // The -a value opens its quote on one line and closes it on the next. The parser
                // joins the two parts with nothing between them, giving 'firstsecond.xml'.
                File.WriteAllLines(file, new[]
                {
                    "-sc \"127.0.0.1:5050\"",
                    "-xe \"installer@example.org\"",
                    "-a \"first",
                    "second.xml\"",
                    "-cl \"ATMODEM:'0123 456',INIT=ATZ/ASYNC/COM:2,speed=9600\"",
                });
                var parser = new COptionFileParser(file);

                Assert.Equal("127.0.0.1", parser.IPAddressToConnectTo.ToString());
                Assert.Equal(5050, parser.PortNumber);
                Assert.Equal("installer@example.org", parser.CMSOptionCustomerEmailId);
                Assert.Equal("firstsecond.xml", parser.CMSOptionConfigFileName);
                // The -cl value starts with ATMODEM:, so the link is remote. The phone number is
                // the single-quoted part and INIT gives ATZ, while the COM port and speed are
                // still filled from the same string.
                Assert.True(parser.IsRemoteConnection);
                Assert.Equal("0123 456", parser.RemoteConnectionParams.PhoneNumber);
                Assert.Equal("ATZ", parser.RemoteConnectionParams.InitValue);
                Assert.Equal("2", parser.DirectConnectionsParams.COMPortNo);
                Assert.Equal("9600", parser.DirectConnectionsParams.SpeedValue);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The second case has no ATMODEM: and still yields port and speed. The third has spaces
        /// around the slash after the INIT value.
        /// </summary>
        [Theory]
        [InlineData("ATMODEM:555,INIT=ATZ/ASYNC/COM:1,speed=9600", true, "1", "9600")]
        [InlineData("COM:4,speed=38400,flow=rts", false, "4", "38400")]
        [InlineData("ATMODEM:123,INIT=X / ASYNC/COM:1,speed=9600", true, "1", "9600")]
        public void ConnectionStringRule(string text, bool remote, string port, string speed)
        {
            var connection = new CConnectionString(text);
            Assert.Equal(remote, connection.IsRemoteConnection);
            Assert.Equal(port, connection.DirectConectionParam.COMPortNo);
            Assert.Equal(speed, connection.DirectConectionParam.SpeedValue);
        }
    }
}
