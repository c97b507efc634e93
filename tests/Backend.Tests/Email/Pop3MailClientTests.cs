/*
 * Runs the POP3 client against a small POP3 server on a loopback socket and checks the message
 * count, the decoded headers, the decoded body parts of one MIME message, and that discarding it
 * sends DELE. The server task serves one connection until QUIT or until the client closes it, then
 * returns the DELE command it saw. The listener is started before the server task and the client,
 * so the client always has something to connect to.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CYRETIX.Common.Email.Pop3;
using Xunit;

namespace Backend.Tests.Email
{
    public class Pop3MailClientTests
    {
        /// <summary>
        /// Headers use RFC 2047 encoded words and the parts use quoted-printable and base64, so
        /// each assertion exercises a decoding step; the soft line break =\r\n in the first part
        /// must join its two lines.
        /// </summary>
        private const string Mail =
            "From: =?utf-8?B?SsO2cmc=?= <jorg@example.com>\r\nSubject: =?iso-8859-1?Q?Entry_n=B01?=\r\n" +
            "Content-Type: multipart/mixed; boundary=\"b1\"\r\n\r\npreamble\r\n" +
            "--b1\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: quoted-printable\r\n\r\nGr=C3=BC=\r\nsse\r\n" +
            "--b1\r\nContent-Type: text/plain\r\nContent-Transfer-Encoding: base64\r\n\r\nLmRvdHRlZA==\r\n--b1--\r\n";

        // A POP3 server with the one message above, which answers each command as RFC 1939 says and records a DELE
        private static async Task<string> Serve(TcpListener listener)
        {
            // Stays null unless a DELE command arrives.
            string deleted = null;
            using (var client = await listener.AcceptTcpClientAsync())
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true })
            {
                writer.WriteLine("+OK ready");
                string command;
                // ReadLine returns null when the client closes the connection, which also ends the
                // loop.
                while ((command = reader.ReadLine()) != null)
                {
                    if (command == "STAT") writer.WriteLine("+OK 1 " + Mail.Length);
                    else if (command == "RETR 1" || command == "TOP 1 0") writer.Write("+OK\r\n" + (command == "RETR 1" ? Mail : Mail.Substring(0, Mail.IndexOf("\r\n\r\n") + 4)) + ".\r\n");
                    else if (command.StartsWith("DELE")) { deleted = command; writer.WriteLine("+OK"); }
                    else if (command == "QUIT") { writer.WriteLine("+OK bye"); break; }
                    else writer.WriteLine(command.StartsWith("USER") || command == "PASS secret" ? "+OK" : "-ERR");
                }
            }

            return deleted;
        }

        [Fact]
        public void ReadsCountHeadersAndDecodedPartsThenDiscardsTheMessage()
        {
            // Port 0 lets the OS pick a free port, read back from LocalEndpoint once the listener
            // has started.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task<string> server = Serve(listener);
            var configuration = new Pop3MailClientConfiguration { HostName = "localhost", Port = ((IPEndPoint)listener.LocalEndpoint).Port, UserName = "user", Password = "secret" };

            // The client numbers messages from 0 and the server from 1, so index 0 must become
            // DELE 1.
            using (IPop3MailClient client = new Pop3MailClient().GetClient(configuration))
            {
                Assert.Equal(1, client.GetMessageCount());
                IPop3MailMessageHeader header = client.GetMessageHeaders(0);
                Assert.Equal("Entry n\u00b01", header.Subject);
                Assert.Equal("jorg@example.com", header.From);
                Assert.Equal(new[] { "Gr\u00fcsse", ".dotted" }, client.GetMessagePartsAsStrings(0));
                client.DiscardMessage(0);
            }

            // Result waits until Serve returns, which needs the client's disposal to send QUIT or
            // close the connection.
            Assert.Equal("DELE 1", server.Result);
            listener.Stop();
        }
    }
}
