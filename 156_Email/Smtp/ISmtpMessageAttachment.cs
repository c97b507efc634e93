/*
 * Describes one attachment by file name, content stream and MIME content type string.
 */
using System.IO;

namespace CYRETIX.Common.Email.Smtp
{
    public interface ISmtpMessageAttachment
    {
        string AttachmentName { get; set; }
        Stream Attachment { get; set; }
        string ContentType { get; set; }
    }
}
