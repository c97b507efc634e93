/*
 * Presenter contract that exposes a close command and its ancillary charges explanation view.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    public interface IAncillaryChargesExplanationPresenter
    {
        ICommand CloseCommand { get; }

        IAncillaryChargesExplanationView View { get; }
    }
}
