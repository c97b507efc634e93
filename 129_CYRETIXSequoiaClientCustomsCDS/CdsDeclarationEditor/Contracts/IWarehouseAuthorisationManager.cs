/*
 * Contract for a manager handed a CDS declaration view object through Manage, with a parameterless
 * TearDown call.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public interface IWarehouseAuthorisationManager
    {
        void Manage(CdsDeclarationViewObject viewObject);

        void TearDown();
    }
}
