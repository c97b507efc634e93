using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Interface.CdsDeclarationReport
{
    public interface IProvideCdsDeclarationReport
    {
        /// <summary>
        /// Displays the Cds Declaration Report for the given selected declaration.
        /// </summary>
        void ProvideCdsDeclarationReport(IList<IEntityIdentifier> cdsDeclarationIdentifiers);
    }
}
