/*
 * Contract for managing a declaration's UCR. Manage takes the view object and two handlers cover
 * DUCR cases; only HandleDucrNotSetForExportDeclaration returns a bool.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationUcrManager
    {
        void Manage(CdsDeclarationViewObject viewObject);
        void HandleDucrAndPartCombinationAlreadyUsed();
        bool HandleDucrNotSetForExportDeclaration();
        void TearDown();
    }
}
