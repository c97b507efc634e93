/*
 * Wraps an event name and its content in an XML envelope and returns it as text. The document has
 * an ApiEvent root with a Name element and a PayLoad element. PayLoad holds the content as a CDATA
 * section, so markup inside the content is carried as written rather than escaped.
 */
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public class EventResponseMapper : IEventResponseMapper
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public string CreateResponse(string eventName, string content)
        {
            Logger.DebugFormat("Mapping event for eventname:[{0}]", eventName);

            var xDocument = new XDocument(new XDeclaration("1.0", "utf-16", "yes"));

            xDocument.Add(new XElement("ApiEvent",
                                       new XElement("Name", eventName),
                                       new XElement("PayLoad", new XCData(content))));

            var sb = new StringBuilder();
            var writer = new XmlTextWriter(new StringWriter(sb));
            xDocument.WriteTo(writer);

            return sb.ToString();
        }
    }
}
