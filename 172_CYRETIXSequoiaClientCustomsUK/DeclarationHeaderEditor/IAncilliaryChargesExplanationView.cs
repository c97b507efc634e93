using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    /// <summary>
    /// Defines a view that shows the ancilliary charges explanation code dialog.
    /// </summary>
    public interface IAncilliaryChargesExplanationView : ISequoiaView, IViewInfoProvider, INotifyWindowClosed
    {
        /// <summary>
        /// Gets or sets a reference to the view's presenter.
        /// </summary>
        AncilliaryChargesExplanationPresenter Presenter { get; set; }
    }
}
