/*
 * Manager contract set up in one call with both the declaration view object and the declaration
 * editor host presenter, and released through TearDown.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Managers.SecurityIndicator
{
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

    public interface ISecurityIndicatorManager
    {
        void SetupManager(CtcDeclarationViewObject viewObject, ICtcDeclarationEditorHostPresenter host);

        void TearDown();
    }
}
