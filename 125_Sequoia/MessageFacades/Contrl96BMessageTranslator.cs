/*
 * Turns the CONTRL message held in Message into an XML report appended to a caller's XDocument.
 * Translate checks its input and hands off to PopulateXDocument. That method builds a contrlReport
 * root and first writes the sender, message id and original message type into the header
 * dictionary. It then emits a title element carrying each dictionary entry as an attribute, and a
 * detail element with one line per reported syntax error. Error texts come from the database
 * through one persistence manager shared by all lookups.
 */
#region Using Statements

using System.Collections.Generic;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Contrl;

using FensaFen.Persistence;

#endregion

using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    /// <summary>
    /// Message must be assigned a Contrl96BMessage before Translate is called, because Translate
    /// reads it rather than taking the message as an argument.
    /// </summary>
    public class Contrl96BMessageTranslator : IMessageTranslator
    {
        #region --------------------------- Public Region -------------------------------

        #region Methods

        /// <summary>
        /// Only the first object decides the work, and it must be an XDocument. The second object
        /// is used as the header dictionary only when exactly two objects are passed; with one or
        /// three or more, a new empty dictionary is used instead.
        /// </summary>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // Correct message type will throw an exception if incorrect Message has been passed in
            Guard.Check.CorrectMessageType<Contrl96BMessage>(Message);

            Guard.Check.ArgumentNotNullString(gateway, "gateway");

            // An empty array returns quietly, but only after the message and gateway checks have
            // run.
            if (objectsToPopulate.Length == 0)
                return;

            // Cast generic message to Contrl specific type
            var contrlMessage = Message as Contrl96BMessage;

            if (objectsToPopulate[0] is XDocument)
                PopulateXDocument(contrlMessage, objectsToPopulate[0] as XDocument, objectsToPopulate.Length == 2
                    ? objectsToPopulate[1] as Dictionary<string, string>
                    : new Dictionary<string, string>());
        }
 
        #endregion 
        #endregion -------------------------- Non-Public Region ---------------------------

        #region Properties

        public IEdiMessage Message { get; set; }

        #endregion

        /// <summary>
        /// The dictionary is updated before the title is written, so the overwritten values appear
        /// as attributes. The title is added before detail, so it is the root's first child.
        /// </summary>
        private void PopulateXDocument(Contrl96BMessage contrlMessage, XDocument xDocument,
                                       Dictionary<string, string> additionalInformation)
        {
            var element = new XElement("contrlReport", new XAttribute("name", "CONTRL"));
            xDocument.Add(element);
            UpdateDictionaryValues(contrlMessage, additionalInformation);
            AddHeaderElement(element, additionalInformation);
            AddMessageDetails(contrlMessage, element);
        }

        /// <summary>
        /// Changes the caller's dictionary in place, so a dictionary passed to Translate comes back
        /// holding these keys. Any existing values under the same keys are replaced.
        /// </summary>
        private void UpdateDictionaryValues(Contrl96BMessage contrlMessage,
                                            Dictionary<string, string> additionalInformation)
        {
            if (additionalInformation.ContainsKey("sender"))
                additionalInformation["sender"] = contrlMessage.InterchangeResponse.RecipientIdentification;
            else
                additionalInformation.Add("sender", contrlMessage.InterchangeResponse.RecipientIdentification);

            if (additionalInformation.ContainsKey("messageId"))
                additionalInformation["messageId"] = contrlMessage.InterchangeResponse.InterchangeControlReference;
            else
                additionalInformation.Add("messageId", contrlMessage.InterchangeResponse.InterchangeControlReference);

            // With no message responses, originalMessage keeps whatever the caller supplied, or
            // stays absent.
            if (contrlMessage.MessageResponseDetails.Count == 0)
                return;

            // Only the first response's message type is recorded, even when several are present.
            if (additionalInformation.ContainsKey("originalMessage"))
                additionalInformation["originalMessage"] = contrlMessage.MessageResponseDetails[0].MessageType;
            else
                additionalInformation.Add("originalMessage", contrlMessage.MessageResponseDetails[0].MessageType);
        }

        /// <summary>
        /// Each entry becomes one attribute, in dictionary enumeration order. Keys must be valid
        /// XML names, and null values are written as empty strings because XAttribute rejects null.
        /// </summary>
        private void AddHeaderElement(XElement reportElement, Dictionary<string, string> additionalInformation)
        {
            XElement headerElement = new XElement("title");

            foreach (var keyValuePair in additionalInformation)
            {
                headerElement.Add(new XAttribute(keyValuePair.Key, keyValuePair.Value ?? string.Empty));
            }

            reportElement.Add(headerElement);
        }

        private void AddMessageDetails(Contrl96BMessage contrlMessage, XElement reportElement)
        {
            // Detail is added even with no responses, so the report always has both title and
            // detail children.
            XElement detailElement = new XElement("detail");
            reportElement.Add(detailElement);

            if (contrlMessage.MessageResponseDetails.Count == 0)
                return;

            // The manager is created only when there is at least one response, and it is reused
            // for every error-text lookup.
            var factory = new PersistenceManagerFactory();
            var manager = factory.CreatePersistenceManager();

            foreach (var messageResponseDetail in contrlMessage.MessageResponseDetails)
            {
                // A response with its own code yields one line: for example, code X, segment UNH,
                // element 2 and component 1 give "Error code: X - text reported for UNH Segment,
                // Element 2, Component 1". Without a code, its nested segment errors are reported
                // instead.
                if (!string.IsNullOrEmpty(messageResponseDetail.SyntaxErrorCode))
                {
                    var errorDetail =
                        string.Format(
                            "Error code: {0} - {1} reported for {2} Segment, Element {3}, Component {4}",
                            messageResponseDetail.SyntaxErrorCode,
                            LookupErrorText(manager, messageResponseDetail.SyntaxErrorCode),
                            messageResponseDetail.ServiceSegmentTagCode,
                            messageResponseDetail.ElementPositionInSegment,
                            messageResponseDetail.ComponentPosition);
                    detailElement.Add(new XElement("line", errorDetail));
                }
                else
                {
                    AddNonInterchangeSegmentErrors(messageResponseDetail, detailElement, manager);
                }
            }
        }

        /// <summary>
        /// A segment entry with a code becomes one line naming its position; an entry without a
        /// code is expanded into its data-element errors.
        /// </summary>
        private void AddNonInterchangeSegmentErrors(Contrl96BUcmSegment messageResponseDetail,
                                                    XElement detailElement, PersistenceManager manager)
        {
            foreach (var segmentErrorDescriptionDetail in messageResponseDetail.SegmentErrorDescriptionDetails)
            {
                if (string.IsNullOrEmpty(segmentErrorDescriptionDetail.SyntaxErrorCode))
                    AddDataElementErrors(segmentErrorDescriptionDetail.SegmentPosition,
                                         segmentErrorDescriptionDetail.ErrorIndicationDetails, detailElement, manager);
                else
                {
                    var errorDetail =
                        string.Format(
                            "Error code: {0} - {1} reported for Segment in message, position {2}",
                            segmentErrorDescriptionDetail.SyntaxErrorCode,
                            LookupErrorText(manager, segmentErrorDescriptionDetail.SyntaxErrorCode),
                            segmentErrorDescriptionDetail.SegmentPosition);
                    detailElement.Add(new XElement("line", errorDetail));
                }
            }
        }

        private void AddDataElementErrors(string segmentPosition, IEnumerable<Contrl96BUcdSegment> errorIndicationDetails,
                                          XElement detailElement, PersistenceManager manager)
        {
            foreach (var errorIndicationDetail in errorIndicationDetails)
            {
                // The component suffix is added only when ComponentPosition is non-empty. Position
                // 4, element 2 and an empty component end "position 4, Element 2", while component
                // 1 adds ", Component 1".
                var errorDetail =
                    string.Format(
                        "Error code: {0} - {1} reported for Segment in message, position {2}, Element {3}{4}",
                        errorIndicationDetail.SyntaxErrorCode,
                        LookupErrorText(manager, errorIndicationDetail.SyntaxErrorCode), segmentPosition,
                        errorIndicationDetail.ElementPositionInSegment,
                        string.IsNullOrEmpty(errorIndicationDetail.ComponentPosition)
                            ? string.Empty
                            : ", Component " + errorIndicationDetail.ComponentPosition);
                detailElement.Add(new XElement("line", errorDetail));
            }
        }

        /// <summary>
        /// Fetches the row for the code and returns its ErrorText. Each call runs a separate query,
        /// so repeated codes are looked up again.
        /// </summary>
        private string LookupErrorText(PersistenceManager manager, string errorCode)
        {
            var contrlErrorCode = manager.GetEntity<ContrlErrorCode>(RdbLibrary.ContrlErrorCodeQueries.GetContrlErrorFromCode(errorCode)) as ContrlErrorCodeDataRow;
            return contrlErrorCode.ErrorText;
        }
    }
}
