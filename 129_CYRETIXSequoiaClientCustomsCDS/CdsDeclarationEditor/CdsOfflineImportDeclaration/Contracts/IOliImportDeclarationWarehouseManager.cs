/*
 * Manager that is attached to an offline import declaration view object and later torn down.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration.Contracts
{
    public interface IOliImportDeclarationWarehouseManager
    {
        void ManageViewObject(CdsOfflineImportDeclarationViewObject viewObject);

        void TearDown();
    }
}
