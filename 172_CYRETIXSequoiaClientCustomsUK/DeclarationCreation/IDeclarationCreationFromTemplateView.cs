using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    /// <summary>
    /// Represents a view that controls the display and selection of CRM template declarations
    /// </summary>
    public interface IDeclarationCreationFromTemplateView
    {
        /// <summary>
        /// Gets/sets the presenter controlling the behaviour logic of this view
        /// </summary>
        IDeclarationCreationFromTemplatePresenter Presenter { get; set; }

        /// <summary>
        /// Set control to host within the listcontrol control
        /// </summary>
        void SetListControl(Control control);
    }
}
