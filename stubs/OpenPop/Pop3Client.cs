// Stand-in for OpenPop.NET (OpenPop.Pop3.Pop3Client): a small POP3 client (RFC 1939) over TcpClient, optionally over SSL.
using System;
using System.Globalization;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using OpenPop.Mime;
using OpenPop.Mime.Header;

namespace OpenPop.Pop3
{
    public class Pop3Client : IDisposable
    {
        private TcpClient m_TcpClient;
        private Stream m_Stream;

        public bool Connected
        {
            get { return m_TcpClient != null && m_TcpClient.Connected; }
        }

        public void Connect(string hostname, int port, bool useSsl)
        {
            if (Connected)
            {
                throw new InvalidOperationException("The client is already connected");
            }

            m_TcpClient = new TcpClient();
            m_TcpClient.Connect(hostname, port);
            m_Stream = m_TcpClient.GetStream();
            if (useSsl)
            {
                var sslStream = new SslStream(m_Stream, false);
                sslStream.AuthenticateAsClient(hostname);
                m_Stream = sslStream;
            }

            CheckOk(ReadLine());
        }

        public void Authenticate(string username, string password)
        {
            // Only USER and PASS are sent, and a rejected login throws InvalidOperationException.
            // The default method of OpenPop.NET uses APOP when the server offers it, and a failed
            // login there throws InvalidLoginException.
            SendCommand("USER " + username);
            SendCommand("PASS " + password);
        }

        public int GetMessageCount()
        {
            // +OK <count> <size>
            string response = SendCommand("STAT");
            return int.Parse(response.Split(' ')[1], CultureInfo.InvariantCulture);
        }

        public Message GetMessage(int messageNumber)
        {
            SendCommand("RETR " + messageNumber);
            return new Message(ReadMultiLine());
        }

        public MessageHeader GetMessageHeaders(int messageNumber)
        {
            SendCommand("TOP " + messageNumber + " 0");
            return new Message(ReadMultiLine()).Headers;
        }

        public void DeleteMessage(int messageNumber)
        {
            SendCommand("DELE " + messageNumber);
        }

        public void Disconnect()
        {
            if (!Connected)
            {
                return;
            }

            try
            {
                SendCommand("QUIT");
            }
            finally
            {
                m_Stream.Dispose();
                m_TcpClient.Close();
                m_TcpClient = null;
            }
        }

        public void Dispose()
        {
            Disconnect();
        }

        private string SendCommand(string command)
        {
            // Only a live connection is checked here; OpenPop.NET also requires the authenticated
            // state for the message commands. Here both a missing connection and a reply other
            // than +OK throw InvalidOperationException, not the exception types of OpenPop.NET.
            if (!Connected)
            {
                throw new InvalidOperationException("The client is not connected");
            }

            byte[] bytes = Encoding.ASCII.GetBytes(command + "\r\n");
            m_Stream.Write(bytes, 0, bytes.Length);
            m_Stream.Flush();
            return CheckOk(ReadLine());
        }

        private static string CheckOk(string response)
        {
            if (response == null || !response.StartsWith("+OK", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("The server did not respond with +OK: " + response);
            }

            return response;
        }

        private string ReadLine()
        {
            var line = new MemoryStream();
            int value;
            while ((value = m_Stream.ReadByte()) != -1 && value != '\n')
            {
                if (value != '\r')
                {
                    line.WriteByte((byte)value);
                }
            }

            return value == -1 && line.Length == 0 ? null : Encoding.ASCII.GetString(line.ToArray());
        }

        /// <summary>Reads a multi-line response up to the line holding only ".", undoing the dot-stuffing.</summary>
        private byte[] ReadMultiLine()
        {
            var message = new MemoryStream();
            while (true)
            {
                var line = new MemoryStream();
                int value;
                while ((value = m_Stream.ReadByte()) != -1 && value != '\n')
                {
                    line.WriteByte((byte)value);
                }

                byte[] bytes = line.ToArray();
                int length = bytes.Length > 0 && bytes[bytes.Length - 1] == '\r' ? bytes.Length - 1 : bytes.Length;
                if (value == -1 || (length == 1 && bytes[0] == '.'))
                {
                    return message.ToArray();
                }

                int start = length > 0 && bytes[0] == '.' ? 1 : 0;
                message.Write(bytes, start, length - start);
                message.WriteByte((byte)'\r');
                message.WriteByte((byte)'\n');
            }
        }
    }
}
