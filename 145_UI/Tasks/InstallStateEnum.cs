namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    /// <summary>
    /// Used to indicate both the status of an installation task
    /// and a validation rule that is associated with a given
    /// installation task
    /// </summary>
    public enum InstallStateEnum
    {
        /// <summary>
        /// This is the default state of an installation task that
        /// has been setup but has not been executed
        /// </summary>
        NotExecuted,

        /// <summary>
        /// Installation task is currently executing
        /// </summary>
        Executing,

        /// <summary>
        /// Installation succeeded
        /// </summary>
        OK,

        /// <summary>
        /// Installation succeeded but the user
        /// is advised to take note of an issue
        /// </summary>
        Warn,

        /// <summary>
        /// Installation failed
        /// </summary>
        Error
    }
}
