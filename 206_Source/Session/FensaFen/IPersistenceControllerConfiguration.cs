/*
 * Configuration contract that holds the transaction time-out, in seconds, as a double.
 */
namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
    public interface IPersistenceControllerConfiguration
    {
        double TransactionTimeOutSeconds { get; set; }
    }
}
