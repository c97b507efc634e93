/*
 * Builds and reassembles length-prefixed ASCII messages. Received bytes are fed through
 * AppendMessageData: the first chunk is parsed by ParseMessageHeader to learn the header and
 * expected body length, and later chunks are appended until IsMessageComplete reports that enough
 * characters have arrived. For sending, SetContent (or the Content setter) stores a body and
 * derives its header with GetMessageHeader, and GetMessageData or GetMessageDataEnumerator return
 * header plus body as bytes. ClearContent resets the shared header and length state so an instance
 * can take the next message.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using System.Text;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Gateways.Dormelio.Common.Properties;

    #endregion

    public class DormelioMessage
    {
        #region Static Fields

        /// <summary>
        /// Used only by ParseMessageHeader to record the raw text before a corrupt header error is
        /// thrown.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        /// <summary>
        /// Holds only the body; the header is kept separately in Header.
        /// </summary>
        private StringBuilder m_Content;

        #endregion

        #region Public Properties

        /// <summary>
        /// Expected body length in characters, taken from the header on receive or from the body
        /// itself in SetContent.
        /// </summary>
        public int ContentLength { get; private set; }

        public int HeaderLength { get; private set; }

        public string Header { get; private set; }

        public string Content
        {
            get
            {
                return this.m_Content.ToString();
            }
            set
            {
                this.SetContent(value);
            }
        }

        #endregion

        #region Constructors and Destructors

        public DormelioMessage()
        {
            this.m_Content = new StringBuilder();
        }

        #endregion

        #region Public Methods

        public bool AppendMessageData(byte[] messageDataBuffer)
        {
            if (messageDataBuffer == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "messageDataBuffer");
            }

            // Decodes the whole buffer; the two-argument overload lets a caller pass only the
            // bytes actually filled.
            return this.AppendMessageData(messageDataBuffer, messageDataBuffer.Length);
        }

        // Overloaded method needed for TCP Async
        public bool AppendMessageData(byte[] messageDataBuffer, int length)
        {
            string message;
            try
            {
                // ASCII decoding gives one character per byte, so the character counts compared in
                // IsMessageComplete match received byte counts.
                message = Encoding.ASCII.GetString(messageDataBuffer, 0, length);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                // This is sent when the message in the messageDataBuffer is
                // shorter then the length value. This may happen when
                // TCPGateway receives shorter message then expected.
                throw new DormelioGatewayException(
                    "Message in messageDataBuffer buffer is shorter the length bytes expected",
                    ex);
            }

            // Header is null on a new instance and empty after ClearContent; either way the chunk
            // is taken as the start of a message, so it must contain the whole header or parsing
            // fails with DormelioGatewayException.
            if (string.IsNullOrEmpty(this.Header))
            {
                this.ParseMessageHeader(message);
            }
            else
            {
                this.m_Content.Append(message);
            }

            return this.IsMessageComplete();
        }

        public bool IsMessageComplete()
        {
            // A header that declares zero body length never counts as complete.
            return this.m_Content.Length >= this.ContentLength && this.ContentLength > 0;
        }

        public byte[] GetMessageData()
        {
            // A null Header, as on a new instance never given content, concatenates as an empty
            // string.
            string messageData = this.Header + this.Content;
            return Encoding.ASCII.GetBytes(messageData);
        }

        public IEnumerator<byte[]> GetMessageDataEnumerator(int bufferSize)
        {
            // Iterator code runs on the first MoveNext, not when the enumerator is created, so the
            // bytes reflect the message at that moment.
            var message = this.GetMessageData();
            var i = 0;
            while (i < message.Length)
            {
                // Example: a 10-byte message with bufferSize 4 yields fresh arrays of 4, 4 and 2
                // bytes.
                var bytesToCopy = Math.Min(message.Length - i, bufferSize);
                var buffer = new byte[bytesToCopy];
                Buffer.BlockCopy(message, i, buffer, 0, bytesToCopy);
                yield return buffer;
                i += bytesToCopy;
            }
        }

        public void ClearContent()
        {
            this.m_Content = new StringBuilder();
            this.ContentLength = 0;
            this.Header = String.Empty;
            this.HeaderLength = 0;
        }

        public void SetContent(string message)
        {
            if (message == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "message");
            }

            this.m_Content = new StringBuilder(message);

            this.ContentLength = message.Length;
            this.Header = GetMessageHeader(message);
            // Stays equal to Header.Length, for example 6 for a 300-character body.
            this.HeaderLength = this.Header.Length;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Header layout: two hex digits for the header's own length, one hex digit for how many
        /// digits the length field takes, then the body length in uppercase hex. Example: a
        /// 300-character body gives "12C", size "3", total 2 + 1 + 3 = 6, so the header is
        /// "06312C".
        /// </summary>
        public static string GetMessageHeader(string message)
        {
            if (message == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "message");
            }

            var tempMessageLengthHex = String.Format(CultureInfo.InvariantCulture, "{0:X}", message.Length);
            var tempMessageLengthSize = String.Format(
                CultureInfo.InvariantCulture,
                "{0:X1}",
                tempMessageLengthHex.Length);

            return String.Format(
                CultureInfo.InvariantCulture,
                "{0:X2}",
                2 + tempMessageLengthHex.Length + tempMessageLengthSize.Length) + tempMessageLengthSize
                   + tempMessageLengthHex;
        }

        /// <summary>
        /// Reverses GetMessageHeader on the first received chunk: the first two hex digits give the
        /// header length, the size digit at index 2 is skipped, and the remaining header digits
        /// give the body length. Example: "06312C" followed by text gives HeaderLength 6 and
        /// ContentLength 300, with the text after index 6 as the first body part.
        /// </summary>
        public void ParseMessageHeader(string message)
        {
            if (message == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "message");
            }

            string content;

            // Cargo messages (SM08), some up to 48K bytes, are being 
            // used to transfer important information from existing 
            // systems to SWITCH. At present this information cannot
            // be erroneously truncated or lost, so the switch process
            // is aborted on a corrupt header (SEQ-1649)
            try
            {
                var headerLengthHex = message.Substring(0, 2);
                // Non-hex characters raise FormatException; a chunk shorter than two characters or
                // than the declared header raises ArgumentOutOfRangeException, and both become
                // DormelioGatewayException below.
                this.HeaderLength = Int32.Parse(headerLengthHex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);

                var contentLengthHex = message.Substring(3, this.HeaderLength - 3);
                this.ContentLength = Int32.Parse(contentLengthHex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);

                this.Header = message.Substring(0, this.HeaderLength);
            }
            catch (FormatException ex)
            {
                Logger.Error(x => x.Message("FormatException occured when parsing message: {0}", message).Exception(ex));
                throw new DormelioGatewayException("Corrupt message header received", ex);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                Logger.Error(x => x.Message("ArgumentOutOfRangeException occured when parsing message: {0}", message).Exception(ex));
                throw new DormelioGatewayException("Corrupt message header received", ex);
            }

            // Always exists
            content = message.Substring(this.HeaderLength);

            // Replaces rather than appends, so any body collected earlier is dropped.
            this.m_Content = new StringBuilder(content);
        }

        #endregion
    }
}
