/*
 * Contract for managing the insurance amount on the declaration view object, with ManageViewObject
 * and a separate TearDown.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsInsuranceAmountManager
    {
        void ManageViewObject(CdsDeclarationViewObject viewObject);
        void TearDown();
    }
}
