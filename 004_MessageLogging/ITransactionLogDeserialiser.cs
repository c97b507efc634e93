/*
 * Turns a serialised logged object back into an object, given its type name.
 */
namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public interface ITransactionLogDeserialiser
    {
        object DeserializeObject(string objectType, object serialisedObject);
    }
}
