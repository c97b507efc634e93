using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    /// <summary>
    /// Defines behaviour for an ancilliary charges explanation code presenter.
    /// </summary>
    public interface IAncilliaryChargesExplanationPresenter
    {
        /// <summary>
        /// Gets the command associated with the close action.
        /// </summary>
        ICommand CloseCommand { get; }

        /// <summary>
        /// Gets a reference to the ancilliary charges explanation view.
        /// </summary>
        IAncilliaryChargesExplanationView View { get; }
    }
}
