// Stand-in for OpenPop.NET (OpenPop.Mime.Header): the headers of a message (subject and sender decoded) and their parsing.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;

namespace OpenPop.Mime.Header
{
    public class MessageHeader
    {
        internal MessageHeader(NameValueCollection headers)
        {
            // Only Subject and From are taken from the fields. The MessageHeader of OpenPop.NET
            // also exposes To, Cc, Date, MessageId and the other headers of the message.
            Subject = HeaderParser.DecodeWords(headers["Subject"] ?? string.Empty).Trim();
            string from = headers["From"];
            From = from == null ? null : new RfcMailAddress(HeaderParser.DecodeWords(from).Trim());
        }

        public string Subject { get; private set; }

        public RfcMailAddress From { get; private set; }
    }

    public class RfcMailAddress
    {
        internal RfcMailAddress(string address)
        {
            Raw = address;
            try
            {
                MailAddress = new MailAddress(address);
            }
            catch (FormatException)
            {
                MailAddress = null;
            }
        }

        public string Raw { get; private set; }

        /// <summary>The parsed address, or null when the header holds no valid address.</summary>
        public MailAddress MailAddress { get; private set; }
    }

    internal static class HeaderParser
    {
        private static readonly Regex EncodedWord = new Regex(@"=\?([^?]+)\?([BbQq])\?([^?]*)\?=(\s+(?==\?))?", RegexOptions.Compiled);

        /// <summary>Unfolds the header lines and splits them into name and value (names case-insensitive).</summary>
        public static NameValueCollection Parse(string headerText)
        {
            var headers = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            string name = null;
            var value = new StringBuilder();
            foreach (string line in headerText.Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                if (line.Length > 0 && (line[0] == ' ' || line[0] == '\t') && name != null)
                {
                    value.Append(line);
                    continue;
                }

                if (name != null)
                {
                    headers.Add(name, value.ToString().Trim());
                }

                int colon = line.IndexOf(':');
                name = colon > 0 ? line.Substring(0, colon).Trim() : null;
                value.Clear();
                if (name != null)
                {
                    value.Append(line.Substring(colon + 1));
                }
            }

            if (name != null)
            {
                headers.Add(name, value.ToString().Trim());
            }

            return headers;
        }

        /// <summary>Decodes the RFC 2047 encoded words (=?charset?B|Q?text?=) of a header value.</summary>
        public static string DecodeWords(string value)
        {
            return EncodedWord.Replace(value, match =>
            {
                Encoding encoding;
                try
                {
                    encoding = Encoding.GetEncoding(match.Groups[1].Value);
                }
                catch (ArgumentException)
                {
                    return match.Value;
                }

                byte[] bytes = match.Groups[2].Value.Equals("B", StringComparison.OrdinalIgnoreCase)
                    ? Convert.FromBase64String(match.Groups[3].Value)
                    : DecodeQuotedPrintable(match.Groups[3].Value, true);
                return encoding.GetString(bytes);
            });
        }

        /// <summary>Decodes quoted-printable text (in an encoded word, "_" stands for a space).</summary>
        public static byte[] DecodeQuotedPrintable(string text, bool encodedWord)
        {
            var bytes = new MemoryStream();
            for (int index = 0; index < text.Length; index++)
            {
                char character = text[index];
                if (character == '=' && index + 1 < text.Length && (text[index + 1] == '\r' || text[index + 1] == '\n'))
                {
                    // soft line break
                    index += text[index + 1] == '\r' && index + 2 < text.Length && text[index + 2] == '\n' ? 2 : 1;
                }
                else if (character == '=' && index + 2 < text.Length && Uri.IsHexDigit(text[index + 1]) && Uri.IsHexDigit(text[index + 2]))
                {
                    bytes.WriteByte(Convert.ToByte(text.Substring(index + 1, 2), 16));
                    index += 2;
                }
                else
                {
                    bytes.WriteByte(encodedWord && character == '_' ? (byte)' ' : (byte)character);
                }
            }

            return bytes.ToArray();
        }
    }
}
