using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    /// <summary>
    /// Serialises the request and response objects of a Transaction Log to XML (read back by <see cref="TransactionLogXmlDeserialiser"/>).
    /// A stream is logged as its text; the caller puts its position back.
    /// </summary>
    public class TransactionLogXmlSerialiser : ITransactionLogSerialiser
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public string Serialize(object objectToSerialise)
        {
            try
            {
                if (objectToSerialise is Stream stream)
                {
                    var reader = new StreamReader(stream, Encoding.UTF8, true, 1024, true);
                    return reader.ReadToEnd();
                }

                var writer = new StringWriter();
                new XmlSerializer(objectToSerialise.GetType()).Serialize(writer, objectToSerialise);
                return writer.ToString();
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error while serializing object of type:[{0}]", ex, objectToSerialise.GetType());
                throw;
            }
        }
    }
}
