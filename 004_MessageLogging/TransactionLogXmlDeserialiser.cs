/*
 * Reverses the logging step. It takes an assembly-qualified type name, such as a stored
 * RequestType or ResponseType, together with its XML text, and rebuilds the object with
 * XmlSerializer. Failures are logged and then rethrown.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public class TransactionLogXmlDeserialiser : ITransactionLogDeserialiser
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public object DeserializeObject(string objectType, object serialisedObject)
        {
            try
            {
                Logger.TraceFormat("Attempting to deserilize object type:[{0}] from value:[{1}]", objectType, serialisedObject);

                // Returns null when the name cannot be resolved. The XmlSerializer constructor
                // then throws, and the catch below logs and rethrows that error.
                var type = Type.GetType(objectType);

                // serialisedObject must be a string; any other type fails this cast and is logged
                // and rethrown.
                var reader = new StringReader((string)serialisedObject);
                var serializer = new XmlSerializer(type);
                var deserializedObject = serializer.Deserialize(reader);

                Logger.TraceFormat("Deserialised an object of type:[{0}]", deserializedObject.GetType());
                return deserializedObject;
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error while deserializing object of type:[{0}]", ex, objectType);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
