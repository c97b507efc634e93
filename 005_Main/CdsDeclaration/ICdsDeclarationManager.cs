/*
 * Applies manual updates to either a whole declaration or one declaration item.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Interface.CdsDeclaration
{
    public interface ICdsDeclarationManager
    {
        void PerformManualUpdate(ICdsDeclaration cdsDeclaration);
        void PerformManualUpdate(ICdsDeclarationItem item);
    }
}
