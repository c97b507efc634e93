/*
 * Turns incoming request XML into an ApiRequestMessage. The text is validated against a schema
 * embedded in the assembly. The Action, CorrelationId and PayLoad values, and the optional
 * TransactionId and ImpersonationContextId, are then copied out of the first element. Any failure
 * along the way is logged and rethrown as a RequestMessageParseException carrying the original
 * XML.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Schema;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;

namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    public class ApiRequestMessageFactory : IApiRequestMessageFactory
    {
        #region Public and Protected Methods and Operators

        public ApiRequestMessage Parse(string xml)
        {
            try
            {
                Logger.Debug("Parsing xml message");

                // The schema is reloaded from the embedded resource on every call rather than
                // cached.
                var apiRequestMessageSchema = XmlSchema.Read(
                    Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "CYRETIX.Sequoia.Api.IntermediaryService.ApiRequestMessage.xsd"), 
                    ApiRequestMessageSchemaValidationEventHandler);

                var schemaSet = new XmlSchemaSet();
                schemaSet.Add(apiRequestMessageSchema);

                var document = XDocument.Parse(xml);

                // Because the handler throws, the first schema violation aborts parsing instead of
                // being collected.
                document.Validate(schemaSet, ApiRequestMessageSchemaValidationEventHandler);

                // Document descendants begin with the root element, and First evaluates only that
                // projection. Values therefore come from the first matching element anywhere under
                // the root, and a missing Action, CorrelationId or PayLoad makes First throw.
                // Action and PayLoad are trimmed but CorrelationId is not, and an absent optional
                // element becomes an empty string.
                var parsedMessages =
                    document.Descendants().Select(
                        c => new ApiRequestMessage
                            {
                                Action = c.Descendants("Action").First().Value.Trim(),
                                CorrelationId = c.Descendants("CorrelationId").First().Value, 
                                Content = c.Descendants("PayLoad").First().Value.Trim(), 
                                TransactionId =
                                    c.Descendants("TransactionId").DefaultIfEmpty(null)
                                     .FirstOrDefault() != null ?
                                        c.Descendants("TransactionId").First().Value : 
                                        string.Empty, 
                                ImpersonationContextId =
                                    c.Descendants("ImpersonationContextId").DefaultIfEmpty(
                                        null).FirstOrDefault() != null ?
                                        c.Descendants("ImpersonationContextId").First().Value :
                                        string.Empty
                            }).First();

                Logger.DebugFormat(
                    "Sucessfully parsed xml message: [{0}]", parsedMessages.ToDebugString());

                return parsedMessages;
            }
            catch (Exception ex)
            {
                // The original xml is both logged and kept on the thrown exception, so callers can
                // report which message failed.
                Logger.ErrorFormat("Unable to parse incoming message: [{0}]", ex, xml);
                throw new RequestMessageParseException(ex, xml);
            }
        }

        #endregion

        #region Methods

        private static void ApiRequestMessageSchemaValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Throwing here turns every validation event, warnings included, into an exception
            // that the catch in Parse wraps.
            throw e.Exception;
        }

        #endregion

        #region Static Fields

        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
