/*
 * Serializes a response object to XML with XmlSerializer, using the object's runtime type and
 * omitting the XML declaration.
 */
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public class SequoiaApiResponseToXmlMapper : IResponseMapper
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region IResponseMapper Members

        public object CreateResponse(object response)
        {
            Logger.Debug("Mapping response to Xml");

            var sb = new StringBuilder();
            if ( response != null )            
            {
            // Disposing the writer at the end of this block flushes its output into the builder
            // before it is returned.
            using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                var serializer = new XmlSerializer(response.GetType());
                serializer.Serialize(writer, response);
            }
            Logger.Debug("Response has been serialized");
           }

            // Returns the StringBuilder itself, not a string; a null response gives an empty
            // builder.
            return sb;
        }

        #endregion
    }
}
