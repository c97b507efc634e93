/*
 * Presenter contract for the regime information window, pairing a close command with its view,
 * which in turn holds a Presenter back-reference.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationRegimeInformationPresenter
    {
        CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CloseCommand { get; }
        ICdsDeclarationRegimeInformationView View { get; }
    }
}
