namespace CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

    public interface ITaskPresenter
    {
        IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Gets or sets the name of the task.
        /// </summary>
        string TaskName { get; set; }

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Refreshes the view.
        /// </summary>
        void RefreshView();
        
        /// <summary>
        /// Gets the view.
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Gets the display order.
        /// </summary>
        int DisplayOrder { get; }
    }
}
