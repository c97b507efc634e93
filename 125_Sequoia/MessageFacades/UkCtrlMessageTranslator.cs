/*
 * Writes an incoming UKCTRL control message into report XML documents. Translate checks the
 * message and passes each XDocument argument to PopulateReportXmlDocument, which loads the
 * ReportType whose code is the message type, creates or updates a reportType element with its code
 * and name, and lists the message's error free texts under errorMessages inside it. The Message
 * property must be set before Translate is called.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using static CYRETIX.Common.Guard;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    /// <summary>
    /// Translates out an incoming UkctrlMessage into the supplied output format(s)
    /// </summary>
    public class UkCtrlMessageTranslator : IMessageTranslator
    {
        private UkctrlMessage m_Message;
        public IEdiMessage Message
        {
            get { return m_Message; }
            // The 'as' cast stores null for any message that is not a UkctrlMessage, so the type
            // check in Translate is where a wrong message type is caught.
            set { m_Message = value as UkctrlMessage; }
        }

        #region IMessageTranslator Members

        /// <summary>
        /// Translates out the current UkCtrl message into the supplied output type
        /// </summary>
        /// <param name="gateway">
        /// The gateway on which the message was received.
        /// </param>
        /// <param name="objectsToPopulate">
        /// An array of object(s) that will be populated based on the supplied UkctrlMessage.
        /// </param>
        /// <remarks>
        ///  Populates a report XML document using the supplied object list
        /// </remarks>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Check.CorrectMessageType<UkctrlMessage>(Message);
            Check.ArgumentNotNullString(gateway, "gateway");

            // Arguments that are not XDocuments are skipped without error, so only an empty list
            // is rejected here.
            if (objectsToPopulate.Length == 0)
                throw new ArgumentException("objectsToPopulate");

            foreach (object obj in objectsToPopulate)
            {
                if (obj is XDocument)
                {
                    PopulateReportXmlDocument(obj as XDocument);
                }
            }
        }

        #endregion

        private void PopulateReportXmlDocument(XDocument xDocument)
        {
            // A persistence manager is created for each document populated, and the report type is
            // found by matching its code to the message type.
            PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();

            var query = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary.ReportTypeQueries.GetReportTypeByCode(this.m_Message.MessageType);
            ReportType reportType = manager.GetEntity<ReportType>(query);

            XElement reportTypeElement = PopulateReportTypeElement(xDocument, reportType);
            PopulateErrorMessageDetails(reportTypeElement);
        }

        /// <summary>
        /// Descendants searches the whole document, so the first reportType element at any depth is
        /// reused.
        /// </summary>
        private static XElement PopulateReportTypeElement(XDocument parentDocument, ReportType reportType)
        {
            XElement result =
                (from element in parentDocument.Descendants("reportType")
                 select element).FirstOrDefault();

            if (result != null)
                return UpdateExistingReportTypeElement(result, reportType);

            // With no reportType element the new one is added straight to the document and becomes
            // its root, so this path works only on a document that has no root element yet.
            return AddReportTypeElement(parentDocument, reportType);
        }

        /// <summary>
        /// Code and name attributes are added when missing and overwritten when present, so earlier
        /// values are replaced.
        /// </summary>
        private static XElement UpdateExistingReportTypeElement(XElement reportTypeElement, ReportType reportType)
        {
            var codeAttribute =
                (from attribute in reportTypeElement.Attributes("code")
                 select attribute).FirstOrDefault();

            if (codeAttribute == null)
            {
                reportTypeElement.Add(new XAttribute("code", reportType.Code));
            }
            else
            {
                codeAttribute.Value = reportType.Code;
            }

            var nameAttribute =
                (from attribute in reportTypeElement.Attributes("name")
                 select attribute).FirstOrDefault();

            if (nameAttribute == null)
            {
                reportTypeElement.Add(new XAttribute("name", reportType.Name));
            }
            else
            {
                nameAttribute.Value = reportType.Name;
            }

            return reportTypeElement;
        }

        private static XElement AddReportTypeElement(XDocument parentDocument, ReportType reportType)
        {
            XElement result =
                new XElement("reportType"
                    , new XAttribute("code", reportType.Code)
                    , new XAttribute("name", reportType.Name)
                    );

            parentDocument.Add(result);

            return result;
        }

        private void PopulateErrorMessageDetails(XElement reportTypeElement)
        {
            XElement errorMessagesElement =
                (from element in reportTypeElement.Descendants("errorMessages")
                 select element).FirstOrDefault();

            // A missing errorMessages element is created as a direct child of reportType; one
            // found at any depth below it is reused.
            if (errorMessagesElement == null)
            {
                errorMessagesElement = new XElement("errorMessages");

                reportTypeElement.Add(errorMessagesElement);
            }

            // Flattens every UCD detail of every UCR error into its free text segment, in message
            // order; e.g. two UCR errors with two and one UCD details give three errorMessage
            // elements. Elements already in the document are kept, so repeated runs add more.
            foreach (UkctrlFtxSegment ftxSegment in m_Message.UcrSegmentError
                .SelectMany(ucrSegment => ucrSegment.UcdDetails, (ucrSegment, ucdSegment) => ucdSegment.FreeText))
            {
                errorMessagesElement.Add(new XElement("errorMessage", new XAttribute("value", ftxSegment.FreeText)));
            }
        }
    }
}
