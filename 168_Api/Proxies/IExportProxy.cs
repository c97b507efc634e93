/*
 * Internal contract for three outbound export messages: link a declaration UCR and part to a
 * master UCR, unlink them, and close a master UCR, each returning a bool.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

namespace CYRETIX.Sequoia.Api.Proxies
{
    internal interface IExportProxy
    {
        bool SendAssociation(
            string declarationUcr,
            string declarationUcrPart,
            string masterUcr,
            ICredential credential
        );

        bool SendDisassociation(
            string declarationUcr,
            string declarationUcrPart,
            ICredential credential
        );

        bool SendClosureMessage(string masterUcr, ICredential credential);
    }
}
