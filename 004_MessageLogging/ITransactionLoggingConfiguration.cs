/*
 * Exposes whether transaction logging is enabled and which connection string it uses.
 */
namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public interface ITransactionLoggingConfiguration
    {
        bool Enabled { get; }

        string ConnectionString { get; }
    }
}
