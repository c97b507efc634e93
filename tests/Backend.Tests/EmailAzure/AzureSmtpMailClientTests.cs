/*
 * Checks that the SMTP client builds an EML copy of a mail holding its recipient, subject, body
 * and a base64-encoded attachment. Two private classes are property-only implementations of the
 * mail and attachment interfaces; the test fills them in, hands the mail to GenerateEmlMessage and
 * reads the returned stream back as text.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using CYRETIX.Common.Email.Smtp;
using CYRETIX.Common.EmailAzure.Smtp;
using Xunit;

namespace Backend.Tests.EmailAzure
{
    public class AzureSmtpMailClientTests
    {
        private class MailAttachment : ISmtpMessageAttachment
        {
            public string AttachmentName { get; set; }
            public Stream Attachment { get; set; }
            public string ContentType { get; set; }
        }

        private class Mail : ISmtpMailMessage
        {
            public string Sender { get; set; }
            public string Recipient { get; set; }
            public string Subject { get; set; }
            public string MessageBody { get; set; }
            public IList<ISmtpMessageAttachment> MessageAttachment { get; set; }
        }

        // The copy of a sent mail kept as an EML file holds the headers, the body and each attachment (base64)
        [Fact]
        public void GenerateEmlMessage_WritesHeadersBodyAndAttachments()
        {
            // The attachment stream is at position 0, so its whole content is there to be encoded.
            var mail = new Mail
            {
                Sender = "sequoia@example.com",
                Recipient = "edcs@example.com",
                Subject = "CUSDEC 42",
                MessageBody = "See attached",
                MessageAttachment = new List<ISmtpMessageAttachment>
                {
                    new MailAttachment { AttachmentName = "cusdec.edi", ContentType = "text/plain", Attachment = new MemoryStream(Encoding.ASCII.GetBytes("UNB+UNOA:3'")) }
                }
            };

            string eml;
            // The stream is read to its end and checked with Contains, so header order, line
            // folding and the sender line are not checked.
            using (var reader = new StreamReader(new AzureSmtpMailClient().GenerateEmlMessage(mail)))
            {
                eml = reader.ReadToEnd();
            }

            Assert.Contains("To: edcs@example.com", eml);
            Assert.Contains("Subject: CUSDEC 42", eml);
            Assert.Contains("See attached", eml);
            Assert.Contains("cusdec.edi", eml);
            // The expected base64 text of the attachment's ASCII bytes; the file name above must
            // also appear so the attachment keeps its name.
            Assert.Contains("VU5CK1VOT0E6Myc=", eml);
        }
    }
}
