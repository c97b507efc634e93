namespace CYRETIX.Sequoia.DeclarationService
{
    /// <summary>
    /// General service constants.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Declaration updated process URI.
        /// </summary>
        public const string DeclarationUpdatedProcessUri = "process://process.modified.declaration";
    }
}
