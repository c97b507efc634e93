using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    /// <summary>
    /// Describes the behaviour of a presenter for supplementary controls to be hosted in the Declaration Header
    /// </summary>
    public interface IDeclarationHeaderSupplementaryControlPresenter
    {
        /// <summary>
        /// Gets the supplementary control
        /// </summary>
        Control SupplementaryControl { get; }

        /// <summary>
        /// Sets or gets the persistence controller that dictates the data context used by the entity details presenter
        /// </summary>
        IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Updates the model on the view with a supplied object.
        /// </summary>
        void SetBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Notifies the view as to whether the host is closing
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Updates the presenter to respect read-only mode given the current declaration state.
        /// </summary>
        void UpdateViewMode();
    }
}
