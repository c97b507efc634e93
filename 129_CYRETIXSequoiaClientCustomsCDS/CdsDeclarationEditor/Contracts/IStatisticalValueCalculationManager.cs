/*
 * Contract for a manager handed a CDS declaration view object through Manage, with a parameterless
 * TearDown.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

    public interface IStatisticalValueCalculationManager
    {
        void Manage(CdsDeclarationViewObject viewObject);

        void TearDown();
    }
}
