/*
 * Contract for archiving a list of declaration identifiers, with a token that lets callers cancel
 * the run.
 */
using System.Collections.Generic;
using System.Threading;
using CYRETIX.Archiving.DataProvider.Contracts;

namespace CYRETIX.Archiving.ServiceInterface
{
    public interface ICdsDeclarationDataArchiver
    {
        void ArchiveDeclarations(IList<IArchiveIdentifier> declarationIdentifiers, CancellationToken cancellationToken);
    }
}
