using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job
{
    /// <summary>
    /// Interface of the jobdetail presenter.
    /// </summary>
    public interface IJobDetailPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>
        /// The view.
        /// </value>
        Control View { get; }

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Makes the bindings using the supplied data source, and persistence controller.
        /// </summary>
        void SetupPresenter(BindingSource mainBindingSource, IPersistenceController persistenceController);

        /// <summary>
        /// Sets the read only.
        /// </summary>
        /// <param name="objectChanging">The object changing.</param>
        /// <param name="setReadOnly">if set to <c>true</c> [set read only].</param>
        void SetReadOnly(string objectChanging, bool setReadOnly);

        /// <summary>
        /// Validates the warnings.
        /// </summary>
        /// <returns></returns>
        bool ValidateWarnings();
    }
}
