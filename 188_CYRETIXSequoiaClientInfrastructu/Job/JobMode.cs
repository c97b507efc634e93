namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    /// <summary>
    /// Determines the UI elements used for a job
    /// </summary>
    public enum JobMode
    {
        /// <summary>
        /// Use generic UI components
        /// </summary>
        None,
        /// <summary>
        /// Specifically for export jobs
        /// </summary>
        Export,
        /// <summary>
        /// Specifically for import jobs
        /// </summary>
        Import,
        // the names the job module's main page passes (written for the build)
        All = None,
        Imports = Import,
        Exports = Export
    }
}
