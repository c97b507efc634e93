/*
 * Contract for a price manager that is given the declaration view object through Manage and has a
 * separate TearDown call.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationItemPriceManager
    {
        void Manage(CdsDeclarationViewObject viewObject);
        void TearDown();
    }
}
