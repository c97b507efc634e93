namespace CYRETIX.Sequoia.Server.Installer
{
    /// <summary>
    /// Determines if the given connection string is valid or not. 
    /// </summary>
    public interface IConnectionStringValidator
    {
        /// <summary>
        /// Checks if the given connection string is valid or not. 
        /// </summary>
        /// <param name="connectionString">A connection string to validate against.</param>
        /// <returns>True if the connection string is valid, false otherwise.</returns>
        bool ValidateConnectionString(string connectionString);
    }
}
