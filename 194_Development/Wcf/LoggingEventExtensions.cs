/*
 * Turns a LoggingEventRequest into XML text with XmlSerializer, writing into a StringBuilder
 * through a StringWriter; the serializer uses the public read/write properties, not the
 * DataContract attributes.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using log4net.Core;


namespace CYRETIX.Sequoia.Log4netAppenders.Wcf
{
    public static class LoggingEventExtensions
    {
        public static string ToSerializedString(this LoggingEventRequest loggingEvent)
        {
            var result = new StringBuilder();
            var writer = new StringWriter(result);
            var serializer = new XmlSerializer(typeof(LoggingEventRequest));
            serializer.Serialize(writer, loggingEvent);

            return result.ToString();
        }
    }
}
