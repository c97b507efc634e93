/*
 * Applies a CONTRL message from the 9.12 directory to whichever object comes first in the populate
 * arguments: an ErtsInventory, a Declaration, a Removal's declaration, or an XDocument report. The
 * record updates copy only the first error message's text, into the inventory summary or the
 * declaration's status summary. The report path reads recipient, sender, job and consignment
 * references from a dictionary passed as the second argument. It builds a contrlReport element
 * whose detail lines come from looked-up segment error texts and the message's own error texts.
 * Any other argument type throws InvalidPropertyValueException.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Contrl;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Contrl912MessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// Holds the message only when the assigned value is this directory's ContrlMessage; any
        /// other type becomes null, and the Guard in Translate rejects it.
        /// </summary>
        private ContrlMessage m_Message;
        public IEdiMessage Message
        {
            get { return m_Message; }
            set { m_Message = value as ContrlMessage; }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<ContrlMessage>(m_Message);
            Guard.Check.ArgumentNotNullString(gateway, "gateway");

            var contrlMessage = Message as ContrlMessage;

            // Types are tested in this order, and the first match decides the update.
            if (objectsToPopulate[0] is ErtsInventory)
            {
                UpdateErtsInventoryRecord(objectsToPopulate[0] as ErtsInventory, contrlMessage);
            }
            else if (objectsToPopulate[0] is Declaration)
            {
                UpdateDeclarationRecord(objectsToPopulate[0] as Declaration, contrlMessage);
            }
            else if (objectsToPopulate[0] is Removal)
            {
                var removalObj = objectsToPopulate[0] as Removal;
                // A Removal is not changed itself; its Declaration receives the status update.
                UpdateDeclarationRecord(removalObj.Declaration, contrlMessage);
            }
            else if(objectsToPopulate[0] is XDocument)
            {
                UpdateReportObject(objectsToPopulate, contrlMessage);
            }
            else
            {
                throw new InvalidPropertyValueException(string.Format(Sequoia.Common.Resources.BusinessObjectStringResources.ArgumentXIsAnUnexpectedObjectOfTypeY,"objectToPopulate",objectsToPopulate[0].GetType()));
            }
        }

        private void UpdateReportObject(object[] objectsToPopulate, ContrlMessage contrlMessage)
        {
            // The report path needs a second argument. A null one fails the guard, while a
            // non-dictionary one makes the method return with nothing added.
            Guard.Check.PropertyNotNull(objectsToPopulate[1], "objectsToPopulate");

            if (!(objectsToPopulate[1] is System.Collections.Generic.Dictionary<string, string>))
                return;

            var additionalInfo = (System.Collections.Generic.Dictionary<string, string>)objectsToPopulate[1];

            var objectToCheck = (XDocument) objectsToPopulate[0];

            string recipient;
            var containsRecipient = additionalInfo.TryGetValue("recipient", out recipient);
            string sender;
            var containsSender = additionalInfo.TryGetValue("sender", out sender);
            string jobReference;
            var containsJobRef = additionalInfo.TryGetValue("jobReference", out jobReference);
            string consignmentReference;
            var containsConsignRef = additionalInfo.TryGetValue("consignmentReference", out consignmentReference);

            // The element holds the text CONTRL followed by the title. The detail element with all
            // error lines is nested inside title as its last child.
            var reportElement = new XElement("contrlReport",
                                             "CONTRL",
                                             new XElement("title",
                                                          new XAttribute("recipient", containsRecipient ? recipient : string.Empty),
                                                          new XAttribute("sender", containsSender ? sender : string.Empty),
                                                          new XAttribute("originalMessage", contrlMessage.MessageResponses.Count > 0 ? contrlMessage.MessageResponses[0].MessageTypeIdentifier : string.Empty),
                                                          new XAttribute("messageId", contrlMessage.InterchangeResponse.ControlReference),
                                                          new XAttribute("jobReference", containsJobRef && !string.IsNullOrEmpty(jobReference) ? jobReference : string.Empty),
                                                          new XAttribute("consignmentReference", containsConsignRef && !string.IsNullOrEmpty(consignmentReference) ? consignmentReference : string.Empty),
                                                          AddErrorMessages(contrlMessage)
                                                          ));

            objectToCheck.Add(reportElement);
        }

        private XElement AddErrorMessages(ContrlMessage contrlMessage)
        {
            var pmFactory = new PersistenceManagerFactory();
            var manager = pmFactory.CreatePersistenceManager();
            var detailElement = new XElement("detail");

            // Lines follow message order: each response's own error code first, then its segment
            // errors. The interchange-level error texts come last.
            foreach (var messageResponse in contrlMessage.MessageResponses)
            {
                if (messageResponse.MessageCode != null && !string.IsNullOrEmpty(messageResponse.MessageCode.ErrorCode))
                {
                    detailElement.Add(new XElement("line", GetErrorTextFromCode(manager, messageResponse.MessageCode.ErrorCode)));
                }
                foreach (var segmentError in messageResponse.SegmentErrors)
                {
                    detailElement.Add(new XElement("line", GetErrorTextFromCode(manager, segmentError.ErrorCode)));
                }
            }
            foreach (var errorMessage in contrlMessage.ErrorMessages)
            {
                detailElement.Add(new XElement("line", errorMessage.ErrorText));
            }

            return detailElement;
        }

        private string GetErrorTextFromCode(PersistenceManager manager, string errorCode)
        {
            var errorData = manager.GetEntity<ContrlErrorCode>(ContrlErrorCodeQueries.GetContrlErrorFromCode(errorCode));
            // A code with no stored text yields an empty string, so an unknown code still adds an
            // empty line to the detail.
            return errorData.IsBusinessObjectNull() ? string.Empty : errorData.ErrorText;
        }

        private static void UpdateErtsInventoryRecord(ErtsInventory ertsInventory, ContrlMessage contrlMessage)
        {
            // Only the first error message is used, and only when its text is non-empty; otherwise
            // the inventory record is left unchanged.
            if (contrlMessage.ErrorMessages.Count > 0 && !string.IsNullOrEmpty(contrlMessage.ErrorMessages[0].ErrorText))
            {
                ertsInventory.CustomsSummaryText = contrlMessage.ErrorMessages[0].ErrorText;
            }
        }

        private static void UpdateDeclarationRecord(Declaration declaration, ContrlMessage contrlMessage)
        {
            if (contrlMessage.ErrorMessages.Count > 0 && !string.IsNullOrEmpty(contrlMessage.ErrorMessages[0].ErrorText))
            {
                declaration.StatusSummary = contrlMessage.ErrorMessages[0].ErrorText;
                // The status time changes only together with the summary, so a message without
                // error text leaves both as they were.
                declaration.StatusModifiedTime = System.DateTime.Now;
            }
        }
    }
}
