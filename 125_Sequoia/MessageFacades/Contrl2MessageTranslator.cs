/*
 * Turns a CONTRL acknowledgement message into an XML report appended to a caller-supplied
 * XDocument. Translate checks the message type, returns quietly when no objects are passed, and
 * acts only when the first object is an XDocument; an optional second object supplies extra header
 * values as a string dictionary. The report gets a contrlReport root, then a title element whose
 * attributes come from that dictionary after sender, messageId and, when there are segment errors,
 * originalMessage have been written into it. Last comes a detail element with one text line per
 * error, whose descriptions are looked up by code through a persistence manager created for each
 * report.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages.Edifact.Contrl;
using CYRETIX.Sequoia.EdiMessages.Edifact.Contrl.Edcs;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel;

using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Contrl2MessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public IEdiMessage Message { get; set; }

        /// <summary>
        /// Translates the specified gateway.
        /// </summary>
        /// <param name="gateway">The gateway.</param>
        /// <param name="objectsToPopulate">The objects to populate.</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // The type is checked here rather than in the Message setter, which accepts any
            // message.
            Guard.Check.CorrectMessageType<ContrlEdcsMessage>(Message);
            Guard.Check.ArgumentNotNullString(gateway, "gateway");
            // An empty object list is not an error; the call just does nothing.
            if (objectsToPopulate.Length == 0)
            {
                return;
            }

            var contrlMessage = Message as ContrlEdcsMessage;
            // Any first object other than an XDocument makes Translate return without work or an
            // exception.
            if (objectsToPopulate[0] is XDocument)
            {
                // The second object is used only when exactly two objects are passed; with one, or
                // with three or more, a new empty dictionary is used instead. A second object of
                // another type becomes null through the `as` cast.
                PopulateXDocument(contrlMessage, objectsToPopulate[0] as XDocument, objectsToPopulate.Length == 2 ? objectsToPopulate[1] as Dictionary<string, string> : new Dictionary<string, string>());
                return;
            }
        }


        /// <summary>
        /// Populates the x document.
        /// </summary>
        /// <param name="contrlMessage">The contrl message.</param>
        /// <param name="xDocument">The x document.</param>
        /// <param name="additionalInformation">The additional information.</param>
        private void PopulateXDocument(ContrlEdcsMessage contrlMessage, XDocument xDocument, Dictionary<string, string> additionalInformation)
        {
            // An XDocument accepts only one root element, so the document passed in must not
            // already contain one, or Add throws.
            var report = new XElement("contrlReport", new XAttribute("name", "CONTRL"));
            xDocument.Add(report);
            // The dictionary must be filled before AddHeaderElement reads it, because the header
            // attributes are built from its contents. The caller's dictionary is changed in place.
            UpdateDictionaryValues(contrlMessage, additionalInformation);
            AddHeaderElement(report, additionalInformation);
            AddMessageDetails(contrlMessage, report);
        }


        /// <summary>
        /// Updates the dictionary values.
        /// </summary>
        /// <param name="contrlMessage">The contrl message.</param>
        /// <param name="additionalInformation">The additional information.</param>
        private void UpdateDictionaryValues(ContrlEdcsMessage contrlMessage, Dictionary<string, string> additionalInformation)
        {
            // Existing keys are overwritten, so values from the message always replace any the
            // caller supplied for sender and messageId.
            if (additionalInformation.ContainsKey("sender"))
            {
                // The "sender" entry is filled from the agent's Recipient value.
                additionalInformation["sender"] = contrlMessage.Agent.Recipient;
            }
            else
            {
                additionalInformation.Add("sender", contrlMessage.Agent.Recipient);   
            }

            if (additionalInformation.ContainsKey("messageId"))
            {
                additionalInformation["messageId"] = contrlMessage.Agent.UniqueReference;
            }
            else
            {
                additionalInformation.Add("messageId", contrlMessage.Agent.UniqueReference);
            }

            // Without segment errors, originalMessage is not written, so a caller-supplied value
            // for that key stays as it was.
            if (contrlMessage.SegmentErrors.Count == 0)
            {
                return;
            }

            if (additionalInformation.ContainsKey("originalMessage"))
            {
                // Only the first segment error's original message type is used, even when later
                // errors name other message types.
                additionalInformation["originalMessage"] = contrlMessage.SegmentErrors[0].OriginalMessageType;
            }
            else
            {
                additionalInformation.Add("originalMessage", contrlMessage.SegmentErrors[0].OriginalMessageType);
            }
        }

        /// <summary>
        /// Adds the header element.
        /// </summary>
        /// <param name="reportElement">The report element.</param>
        /// <param name="additionalInformation">The additional information.</param>
        private void AddHeaderElement(XElement reportElement, Dictionary<string, string> additionalInformation)
        {
            var element = new XElement("title");
            // Each dictionary entry becomes one attribute named by its key, so keys must be valid
            // XML names. A null value is written as an empty attribute.
            foreach (var item in additionalInformation)
            {
                element.Add(new XAttribute(item.Key, item.Value ?? string.Empty));
            }

            reportElement.Add(element);
        }

        /// <summary>
        /// Adds the message details.
        /// </summary>
        /// <param name="contrlMessage">The contrl message.</param>
        /// <param name="reportElement">The report element.</param>
        private void AddMessageDetails(ContrlEdcsMessage contrlMessage, XElement reportElement)
        {
            // The detail element is added before any lines, so it is present even when no errors
            // are reported.
            var detail = new XElement("detail");
            reportElement.Add(detail);

            // A new persistence manager is created for each report and shared by every error-text
            // lookup in it.
            var factory = new PersistenceManagerFactory();
            var manager = factory.CreatePersistenceManager();
            // The interchange-level error line is written only when the agent carries an error
            // code; the segment error lines below are added in either case.
            if (string.IsNullOrEmpty(contrlMessage.Agent.ErrorCode) == false)
            {
                var builder = new StringBuilder();
                // With segment tag "ABC", element "2" and no component, the line reads "Error
                // code: <code> - <text>. ABC Segment, Element 2".
                builder.AppendFormat("Error code: {0} - {1}", contrlMessage.Agent.ErrorCode, LookupErrorText(manager, contrlMessage.Agent.ErrorCode));
                AppendOptionalSegmentInformation(builder, contrlMessage.Agent.SegmentTag, contrlMessage.Agent.ElementNumber, contrlMessage.Agent.ComponentNumber);
                detail.Add(new XElement("line", builder.ToString()));
            }

            AddNonInterchangeSegmentErrors(contrlMessage, detail, manager);
        }

        /// <summary>
        /// Adds the non interchange segment errors.
        /// </summary>
        /// <param name="contrlMessage">The contrl message.</param>
        /// <param name="detailElement">The detail element.</param>
        /// <param name="manager">The manager.</param>
        private void AddNonInterchangeSegmentErrors(ContrlEdcsMessage contrlMessage, XElement detailElement, PersistenceManager manager)
        {
            // Each segment error yields one line, in list order; an empty list adds no lines.
            foreach (var error in contrlMessage.SegmentErrors)
            {
                var builder = new StringBuilder();
                // The line starts with the original message type and movement reference, for
                // example "Error reported for <type> message ID <ref>. Error code: ...".
                builder.AppendFormat("Error reported for {0} message ID {1}. ", error.OriginalMessageType, error.MovementReferenceNumber);
                builder.AppendFormat("Error code: {0} - {1}", error.ErrorCode, LookupErrorText(manager, error.ErrorCode));
                AppendOptionalSegmentInformation(builder, error.SegmentTagError, error.ElementNumberError, error.ComponentNumberError);
                detailElement.Add(new XElement("line", builder.ToString()));
            }
        }

        /// <summary>
        /// Appends the optional segment information.
        /// </summary>
        /// <param name="stringBuilder">The string builder.</param>
        /// <param name="segment">The segment.</param>
        /// <param name="element">The element.</param>
        /// <param name="component">The component.</param>
        private void AppendOptionalSegmentInformation(StringBuilder stringBuilder, string segment, string element, string component)
        {
            // Without a segment tag nothing is appended, even if an element or component number is
            // present.
            if (string.IsNullOrEmpty(segment))
            {
                return;
            }

            // The leading ". " separates this text from the error description already in the
            // builder.
            stringBuilder.AppendFormat(". {0} Segment", segment);
            if (string.IsNullOrEmpty(element) == false)
            {
                stringBuilder.AppendFormat(", Element {0}", element);
            }

            if (string.IsNullOrEmpty(component) == false)
            {
                stringBuilder.AppendFormat(", Component {0}", component);
            }
        }

        /// <summary>
        /// Looks up the error text.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="errorCode">The error code.</param>
        /// <returns></returns>
        private string LookupErrorText(PersistenceManager manager, string errorCode)
        {
            // The description is read from the ContrlErrorCode entity matched by the given code.
            return manager.GetEntity<ContrlErrorCode>(RdbLibrary.ContrlErrorCodeQueries.GetContrlErrorFromCode(errorCode)).ErrorText;
        }

    }
}
