using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage
{
    public interface IAgentSummaryView
    {
        /// <summary>
        /// Sets the presenter that this view controls.
        /// </summary>
        IAgentSummaryPresenter Presenter { set; }
        
        /// <summary>
        /// Gets/sets the DataSource used by the view.
        /// </summary>
        /// <remarks>
        /// Ownership of the data is not passed from the caller.
        /// </remarks>
        IBindingList DataSource { get; set; }

        /// <summary>
        /// The height of the view. [pixels]
        /// </summary>
        int Height { get; set; }
    }
}
