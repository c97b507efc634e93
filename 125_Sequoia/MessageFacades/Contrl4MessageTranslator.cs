/*
 * Turns a CONTRL message into either error rows on an IGbSadResponse or a contrlReport element in
 * an XDocument, depending on the first populate argument. The report path first writes CHIEF as
 * sender, plus the message's reference number and original type, into an additional-information
 * dictionary. That dictionary becomes the title element's attributes, and a detail element then
 * gets one text line per error. Both paths look up error text by code through a PersistenceManager
 * created for the call. They also rank the errors differently: the report path lets a segment's
 * own code suppress its data element errors, while the SAD path lets data element errors suppress
 * the segment code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.EdiMessages.Edifact.Contrl;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common.Resources;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Contrl4MessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// Supplies the new IGbSadErrorResponse entities that the SAD response path adds to the
        /// response's error list.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public IEdiMessage Message { get; set; }

        public Contrl4MessageTranslator(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<ContrlMessage>(Message);

            Guard.Check.ArgumentNotNullString(gateway, "gateway");

            // An empty argument array returns without changes. The guards above still run first,
            // so a wrong message type or missing gateway throws even then.
            if (objectsToPopulate.Length == 0) return;

            var message = Message as ContrlMessage;
            var sadResponse = objectsToPopulate[0] as IGbSadResponse;
            if (sadResponse != null)
            {
                PopulateGbSadResponse(message, sadResponse);
            }
            // This check does not depend on the IGbSadResponse check above; each path runs only
            // when the first argument has its own type.
            if (objectsToPopulate[0] is XDocument)
            {
                // The caller's dictionary is used only when exactly two arguments are passed; any
                // other count gets a fresh empty dictionary. The dictionary is changed in place,
                // so the caller sees the added sender, messageId and originalMessage entries.
                PopulateXDocument(message, objectsToPopulate[0] as XDocument,
                                  objectsToPopulate.Length == 2
                                      ? objectsToPopulate[1] as Dictionary<string, string>
                                      : new Dictionary<string, string>());
            }
        }

        private void PopulateXDocument(ContrlMessage contrlMessage, XDocument xDocument, Dictionary<string, string> additionalInformation)
        {
            var reportElement = new XElement("contrlReport", new XAttribute("name", "CONTRL"));
            xDocument.Add(reportElement);
            // This must run before AddHeaderElement, because the header copies whatever the
            // dictionary holds at that moment.
            UpdateDictionaryValues(contrlMessage, additionalInformation);
            AddHeaderElement(reportElement, additionalInformation);
            AddMessageDetails(contrlMessage, reportElement);
        }

        private void UpdateDictionaryValues(ContrlMessage contrlMessage, Dictionary<string, string> additionalInformation)
        {
            // Any sender value supplied by the caller is overwritten, so the title always reports
            // CHIEF as sender.
            if (additionalInformation.ContainsKey("sender"))
            {
                //Hard-code the value of the sender for the unit-level contrl message for chief
                additionalInformation["sender"] = "CHIEF";
            }
            else
            {
                additionalInformation.Add("sender", "CHIEF");
            }

            if (additionalInformation.ContainsKey("messageId"))
            {
                //Populate the message Id field with the value from the message
                additionalInformation["messageId"] = contrlMessage.OriginalMessage.MovementReferenceNumber;
            }
            else
            {
                additionalInformation.Add("messageId", contrlMessage.OriginalMessage.MovementReferenceNumber);
            }

            if (additionalInformation.ContainsKey("originalMessage"))
            {
                additionalInformation["originalMessage"] = contrlMessage.OriginalMessage.OriginalMessageType;
            }
            else
            {
                additionalInformation.Add("originalMessage", contrlMessage.OriginalMessage.OriginalMessageType);
            }
        }

        private void AddHeaderElement(XElement reportElement, Dictionary<string, string> additionalInformation)
        {
            var titleElement = new XElement("title");
            // Each dictionary entry becomes one title attribute named by its key, so keys must be
            // valid XML names. A null value is written as an empty attribute.
            foreach (var additionalInfo in additionalInformation)
            {
                titleElement.Add(new XAttribute(additionalInfo.Key, additionalInfo.Value ?? String.Empty));
            }
            reportElement.Add(titleElement);
        }

        private void AddMessageDetails(ContrlMessage contrlMessage, XElement reportElement)
        {
            var detailElement = new XElement("detail");
            reportElement.Add(detailElement);

            // A single manager created here serves every error text lookup for this report.
            var pmFactory = new PersistenceManagerFactory();
            var manager = pmFactory.CreatePersistenceManager();

            // An error code on the original message takes precedence. When it is set, the report
            // holds exactly one line and segment errors are not listed.
            if (!String.IsNullOrEmpty(contrlMessage.OriginalMessage.ErrorCode))
            {
                // For example, code 12 with segment UNH, element 2 and component 1 gives "Error
                // code: 12 - <looked-up text> reported for UNH Segment, Element 2, Component 1".
                var errorLine = String.Format("Error code: {0} - {1} reported for {2} Segment, Element {3}, Component {4}",
                                            contrlMessage.OriginalMessage.ErrorCode,
                                            LookupErrorText(manager, contrlMessage.OriginalMessage.ErrorCode),
                                            contrlMessage.OriginalMessage.SegmentTagError,
                                            contrlMessage.OriginalMessage.ElementNumberError,
                                            contrlMessage.OriginalMessage.ComponentNumberError);

                detailElement.Add(new XElement("line", errorLine));
            }
            else
            {
                AddNonInterchangeSegmentErrors(contrlMessage, detailElement, manager);
            }
        }

        private void AddNonInterchangeSegmentErrors(ContrlMessage contrlMessage, XElement detailElement, PersistenceManager manager)
        {
            foreach (var segmentError in contrlMessage.SegmentErrors)
            {
                // A segment without its own error code is reported through its data element
                // errors. A segment with a code gets one line, and its data element errors are
                // ignored.
                if (String.IsNullOrEmpty(segmentError.ErrorCode))
                {
                    AddDataElementErrors(segmentError.Number, segmentError.Data, detailElement, manager);
                }
                else
                {
                    var reportLine = String.Format("Error code: {0} - {1} reported for Segment in message, position {2}",
                                        segmentError.ErrorCode,
                                        LookupErrorText(manager, segmentError.ErrorCode),
                                        segmentError.Number);
                    detailElement.Add(new XElement("line", reportLine));
                }
            }
        }

        private void AddDataElementErrors(string segmentPosition,
            IEnumerable<ContrlUcdSegment> dataErrorDetails, XElement detailElement, PersistenceManager manager)
        {
            foreach (var ucdElement in dataErrorDetails)
            {
                // The component suffix appears only when ComponentNumber is non-empty: position 5,
                // element 3 and no component end the line with "position 5, Element 3".
                var errorLine = String.Format("Error code: {0} - {1} reported for Segment in message, position {2}, Element {3}{4}",
                                              ucdElement.ErrorCode,
                                              LookupErrorText(manager, ucdElement.ErrorCode),
                                              segmentPosition,
                                              ucdElement.ElementNumber,
                                              String.IsNullOrEmpty(ucdElement.ComponentNumber) ? String.Empty : ", Component " + ucdElement.ComponentNumber);
                
                detailElement.Add(new XElement("line", errorLine));
            }
        }

        private string LookupErrorText(PersistenceManager manager, string errorCode)
        {
            // Both paths call this method to turn a code into its error text, and the result is
            // placed into every report line and every SAD error text.
            var errorData = manager.GetEntity<ContrlErrorCode>(
                ContrlErrorCodeQueries.GetContrlErrorFromCode(errorCode));
            return errorData.ErrorText;
        }

        private void PopulateGbSadResponse(ContrlMessage contrlMessage, IGbSadResponse sadResponse)
        {
            var factoryPM = new PersistenceManagerFactory();
            var pm = factoryPM.CreatePersistenceManager();

            // Every response filled here is marked as an error response, stamped with local time.
            sadResponse.ResponseType = "ERR";
            sadResponse.ResponseTime = DateTime.Now;
            // The list is created only when missing, so any existing entries are kept and new
            // errors are appended after them.
            if (sadResponse.SadErrorResponses == null)
            {
                sadResponse.SadErrorResponses = new List<IGbSadErrorResponse>();
            }

            AddUcSegmentErrors(contrlMessage, sadResponse, pm);
        }

        private void AddUcSegmentErrors(ContrlMessage contrlMessage, IGbSadResponse sadResponse, PersistenceManager manager)
        {
            foreach (var segmentError in contrlMessage.SegmentErrors)
            {
                // Data element errors take precedence here, the reverse of the report path. A
                // segment with any data entries gives one row per entry and its own code is
                // skipped. A segment with neither data nor a code adds nothing.
                if (segmentError.Data.Any())
                {
                    AddUcDataElementErrors(segmentError.Number, segmentError.Data, sadResponse, manager);
                }
                else if (!String.IsNullOrEmpty(segmentError.ErrorCode))
                {
                    var sadErrorResponse = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbSadErrorResponse>();
                    sadErrorResponse.ErrorCode = segmentError.ErrorCode;
                    var errorText = String.Format("{0}. Seg:{1}",
                        LookupErrorText(manager, segmentError.ErrorCode), segmentError.Number);
                    sadErrorResponse.ErrorText = errorText;
                    // Number is converted with Convert.ToInt32, so it must hold a decimal integer
                    // or a FormatException is thrown.
                    sadErrorResponse.SegmentNumber = Convert.ToInt32(segmentError.Number);
                    sadResponse.SadErrorResponses.Add(sadErrorResponse);
                }
            }
        }

        private void AddUcDataElementErrors(string segmentPosition,
            IEnumerable<ContrlUcdSegment> dataErrorDetails, IGbSadResponse sadResponse, PersistenceManager manager)
        {
            foreach (var ucdElement in dataErrorDetails)
            {
                var sadErrorResponse = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbSadErrorResponse>();

                // Component and element numbers are assigned only when present; otherwise the
                // entity keeps whatever default the provider gave it.
                if (!String.IsNullOrEmpty(ucdElement.ComponentNumber))
                    sadErrorResponse.ComponentNumber = Convert.ToInt32(ucdElement.ComponentNumber);

                if (!String.IsNullOrEmpty(ucdElement.ElementNumber))
                    sadErrorResponse.ElementNumber = Convert.ToInt32(ucdElement.ElementNumber);

                sadErrorResponse.ErrorCode = ucdElement.ErrorCode;
                
                // The Elem and Comp labels are always written, even when empty. For segment 5,
                // element 3 and no component, the text is "<text>.  Seg:5  Elem:3  Comp:".
                var errorText = String.Format("{0}.  Seg:{1}",
                    LookupErrorText(manager, ucdElement.ErrorCode),
                    segmentPosition) +
                    String.Format("  Elem:{0}", String.IsNullOrEmpty(ucdElement.ElementNumber)
                    ? String.Empty : ucdElement.ElementNumber) +
                    String.Format("  Comp:{0}", String.IsNullOrEmpty(ucdElement.ComponentNumber) ? String.Empty : ucdElement.ComponentNumber);

                sadErrorResponse.ErrorText = errorText;
                sadErrorResponse.SegmentNumber = Convert.ToInt32(segmentPosition);

                sadResponse.SadErrorResponses.Add(sadErrorResponse);
            }
        }
    }
}
