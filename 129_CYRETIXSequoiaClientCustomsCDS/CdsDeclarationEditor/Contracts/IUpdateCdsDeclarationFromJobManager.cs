/*
 * Single-call contract: Manage receives a CDS declaration view object.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using ViewObjects;

    public interface IUpdateCdsDeclarationFromJobManager
    {
        void Manage(CdsDeclarationViewObject viewObject);
    }
}
