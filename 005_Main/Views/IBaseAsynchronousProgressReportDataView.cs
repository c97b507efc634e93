namespace CYRETIX.Sequoia.Client.Interface.Views
{
    /// <summary>
    /// Interface for an asynchronous data view which reports the progress of the current activity in it's busy indicator
    /// </summary>
    public interface IBaseAsynchronousProgressReportDataView : IBaseAsynchronousDataView
    {
        #region Properties

        /// <summary>
        /// Gets or sets the name of the progress item that is reporting progress
        /// </summary>
        /// <value>The name of the report progress.</value>
        string ReportProgressName { get; set; }

        /// <summary>
        /// Gets or sets whether progress is being reported
        /// </summary>
        /// <value><c>true</c> if this instance is busy with progress; otherwise, <c>false</c>.</value>
        bool IsBusyWithProgress { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Report progress thread safe
        /// </summary>
        /// <param name="total">The total.</param>
        /// <param name="completed">The completed.</param>
        void ReportProgress(int total, int completed);

        #endregion
    }
}
