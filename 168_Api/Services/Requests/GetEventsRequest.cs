/*
 * Turns an array of mail messages into an XML events document. Each message becomes one event
 * element, with its Title as eventName and its Content as content, under an events root in a fixed
 * namespace that declares the xsi prefix. The serialized document goes into ReturnValue. Any
 * exception is logged under a new GUID and reported as one error quoting that GUID, and
 * ReturnValue is left unset.
 */
using System;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Service.Common.Session.Mailbox;
using S = CYRETIX.Sequoia.Api.Properties;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class GetEventsRequest
    {
        /// <summary>
        /// One static logger is shared by every instance and created once for the type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(GetEventsRequest));

        internal SequoiaApiResponse GetEvents(IMailMessage[] mailMessages)
        {
            var result = new SequoiaApiResponse();

            var xDocument = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));

            try
            {
                var eventNamespace = XNamespace.Get("vendor.example/Sequoia/EventsResponse");
                var xsiNamespace = (XNamespace)"http://www.w3.org/2001/XMLSchema-instance";

                //build root element
                var eventsRoot = new XElement(eventNamespace + "events",
                          new XAttribute(XNamespace.Xmlns + "xsi", xsiNamespace.NamespaceName));

                // An empty array gives an events root with no children. A null array throws here
                // and ends up in the catch block.
                foreach (var mailMessage in mailMessages)
                {
                    var eventsElement = new XElement(eventNamespace + "event");
                    eventsElement.Add(new XElement(eventNamespace + "eventName", mailMessage.Title));
                    eventsElement.Add(new XElement(eventNamespace + "content", mailMessage.Content));
                    eventsRoot.Add(eventsElement);
                }

                xDocument.Add(eventsRoot);
                result.ReturnValue = xDocument.ToString();
            }
            catch (Exception ex)
            {
                var exceptionCode = LogError(ex);
                result.Errors.Add(new ErrorResponse("An exception occurred creating events response - code " + exceptionCode));
            }

            return result;
        }

        /// <summary>
        /// The same GUID goes into the logged message and back to the caller, so a client's error
        /// code can be matched to the log entry.
        /// </summary>
        protected Guid LogError(Exception ex)
        {
            var id = Guid.NewGuid();
            var message = string.Format(S.Resources.ExceptionOccured, id, ex.Message);
            Logger.Error(message, ex);
            return id;
        }
    }
}
