/*
 * Handler contract set up with a declaration view object that exposes a command for validating a
 * commodity measure and a TearDown.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IDocumentSelectionValidationHandler 
    {
        void Setup(CdsDeclarationViewObject viewObject);

        ICommand ValidateCommodityMeasureCommand { get; }

        void TearDown();
    }
}
