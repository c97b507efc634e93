using System;
using CYRETIX.Sequoia.Controls.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job
{
    /// <summary>
    /// Defines the presenter contract for the tasks on a job
    /// </summary>
    public interface IJobTaskPresenter : ITaskPresenter
    {
        /// <summary>
        /// Gets or sets the items container.
        /// </summary>
        /// <value>
        /// The items container.
        /// </value>
        ItemsContainer ItemsContainer { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is completed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is completed; otherwise, <c>false</c>.
        /// </value>
        bool IsCompleted { get; set; }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>
        /// The data source.
        /// </value>
        object DataSource { get; set; }

        /// <summary>
        /// Gets or sets the refresh job editor.
        /// </summary>
        /// <value>
        /// The refresh job editor.
        /// </value>
        Action RefreshJobEditor { get; set; }

        /// <summary>
        /// Gets or sets the save job delegate.
        /// </summary>
        /// <value>
        /// The save job delegate/callback.
        /// </value>
        Func<bool> SaveJob { get; set; }

        /// <summary>
        /// Gets or sets the task.
        /// </summary>
        /// <value>
        /// The task.
        /// </value>
        JobTaskStatus Task { get; set; }

        /// <summary>
        /// Removes the task.
        /// </summary>
        void RemoveTask();

        /// <summary>
        /// Called when [closing].
        /// </summary>
        void OnClosing();
    }
}
