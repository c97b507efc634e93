using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage
{
    public interface IAgentSummaryPresenter
    {
        IAgentSummaryView View { get; }
        /// <summary>
        /// Gets/sets the DataSource used by the view.
        /// </summary>
        /// <remarks>
        /// Ownership of the data is not passed from the caller.
        /// </remarks>
        IBindingList DataSource { get; set; }

        /// <summary>
        /// Performs any tear down required when the host closes.
        /// </summary>
        void HostClosed();
    }
}
