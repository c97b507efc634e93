// Stand-in for OpenPop.NET (OpenPop.Mime.MessagePart): one MIME part; a multipart one holds its sub parts, a single one its decoded body.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Mime;
using System.Text;
using OpenPop.Mime.Header;

namespace OpenPop.Mime
{
    /// <summary>
    /// Only the content type, the transfer encoding, the body and the sub parts are kept. The
    /// MessagePart of OpenPop.NET also exposes IsMultiPart, IsText, IsAttachment, FileName and
    /// ContentDisposition.
    /// </summary>
    public class MessagePart
    {
        internal MessagePart(byte[] rawPart)
        {
            // Headers and body are split at the first empty line; bytes are kept 1:1 in Latin-1 until decoded.
            string raw = Latin1.GetString(rawPart);
            int split = raw.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            string headerText = split < 0 ? raw : raw.Substring(0, split);
            string bodyText = split < 0 ? string.Empty : raw.Substring(split + 4);

            HeaderFields = HeaderParser.Parse(headerText);
            ContentType = new ContentType(HeaderFields["Content-Type"] ?? "text/plain; charset=us-ascii");
            ContentTransferEncoding = (HeaderFields["Content-Transfer-Encoding"] ?? "7bit").Trim().ToLowerInvariant();

            if (ContentType.MediaType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase) && ContentType.Boundary != null)
            {
                MessageParts = new List<MessagePart>();
                string delimiter = "--" + ContentType.Boundary;
                string[] sections = ("\r\n" + bodyText).Split(new[] { "\r\n" + delimiter }, StringSplitOptions.None);
                for (int index = 1; index < sections.Length; index++)
                {
                    if (sections[index].StartsWith("--", StringComparison.Ordinal))
                    {
                        break;
                    }

                    int lineEnd = sections[index].IndexOf("\r\n", StringComparison.Ordinal);
                    string part = lineEnd < 0 ? string.Empty : sections[index].Substring(lineEnd + 2);
                    MessageParts.Add(new MessagePart(Latin1.GetBytes(part)));
                }
            }
            else
            {
                Body = Decode(bodyText);
            }
        }

        internal static Encoding Latin1
        {
            get { return Encoding.GetEncoding(28591); }
        }

        internal NameValueCollection HeaderFields { get; private set; }

        public ContentType ContentType { get; private set; }

        public string ContentTransferEncoding { get; private set; }

        /// <summary>The decoded body of a single part; null for a multipart one.</summary>
        public byte[] Body { get; private set; }

        /// <summary>The sub parts of a multipart part; null for a single one.</summary>
        public List<MessagePart> MessageParts { get; private set; }

        public Encoding BodyEncoding
        {
            get
            {
                try
                {
                    return string.IsNullOrEmpty(ContentType.CharSet) ? Encoding.ASCII : Encoding.GetEncoding(ContentType.CharSet);
                }
                catch (ArgumentException)
                {
                    return Encoding.ASCII;
                }
            }
        }

        public string GetBodyAsText()
        {
            return BodyEncoding.GetString(Body);
        }

        private byte[] Decode(string bodyText)
        {
            switch (ContentTransferEncoding)
            {
                case "base64":
                    return Convert.FromBase64String(bodyText.Replace("\r", string.Empty).Replace("\n", string.Empty).Trim());
                case "quoted-printable":
                    return HeaderParser.DecodeQuotedPrintable(bodyText, false);
                default:
                    return Latin1.GetBytes(bodyText);
            }
        }
    }
}
