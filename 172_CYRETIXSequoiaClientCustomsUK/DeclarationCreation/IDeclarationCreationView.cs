using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    /// <summary>
    /// Defines behaviour for a view that controls the creation of new Declarations
    /// </summary>
    public interface IDeclarationCreationView : INotifyWindowClosed
    {
        /// <summary>
        /// Gets/sets the presenter for this view
        /// </summary>
        IDeclarationCreationPresenter Presenter { get; set; }

        /// <summary>
        /// Adds the page's view to the create wizard UI
        /// </summary>
        void AddPageView(Control viewToDisplay);

        /// <summary>
        /// Sets page view control to a known window in the UI
        /// </summary>
        void SetPageViewControl(Control viewToDisplay, string name);
    }
}
