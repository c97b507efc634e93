/*
 * CRM documents manager. It builds on ICdsDeclarationManager and adds attachment to a declaration
 * view object and teardown.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationCrmDocumentsManager : ICdsDeclarationManager
    {
        void ManageViewObject(CdsDeclarationViewObject viewObject);
        void TearDown();
    }
}
