/*
 * Alerter that watches a declaration view object for account alerts and is torn down afterwards.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationAccountAlerter
    {
        void Manage(CdsDeclarationViewObject cdsDeclarationViewObject);
        void TearDown();
    }
}
