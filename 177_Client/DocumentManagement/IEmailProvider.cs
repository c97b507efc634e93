/*
 * Declares a service that starts an email with the given attachments.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    using System.Collections.Generic;

    public interface IEmailProvider
    {
        void CreateEmailWithAttachments(IEnumerable<string> attachments);
    }
}
