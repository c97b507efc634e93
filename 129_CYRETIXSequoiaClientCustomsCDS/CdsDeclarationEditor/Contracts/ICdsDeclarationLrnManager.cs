/*
 * Contract for LRN handling on the declaration view object; the serial number passed to
 * ManageViewObject is nullable, so it may be absent.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationLrnManager
    {
        void ManageViewObject(CdsDeclarationViewObject viewObject, int? lrnSerialNumber);
        void TearDown();
    }
}
