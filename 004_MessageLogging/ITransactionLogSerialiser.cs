/*
 * Turns a logged object into a string; TransactionLogXmlSerialiser produces XML.
 */
namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public interface ITransactionLogSerialiser
    {
        string Serialize(object objectToSerialise);
    }
}
