/*
 * Fills business objects from a CUKFSA E0 message supplied through Message. A
 * SadAcceptanceResponse is populated from the message's single DOC segment by passing its CST, FTX
 * and RFF parts to segment translators. The response is then given the report type named CUKFSA-E0
 * and a user reference cut from the recipient address, and the changes are saved. An XDocument is
 * instead handed to CukFsaReportMessageTranslator. Message must be set first, since both paths
 * read the stored message.
 */
#region Using Statements

using System;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cukfsa;
using FensaFen.Persistence;

#endregion

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class CukFsaE0MessageTranslator : IMessageTranslator
    {
        #region --------------------------- Public Region -------------------------------

        #region	Methods

        /// <summary>
        /// Each object is checked on its own, so one array may hold both kinds. Objects of other
        /// types are ignored, and an empty array does nothing.
        /// </summary>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            if (objectsToPopulate == null)
                throw new ArgumentNullException("objectsToPopulate");

            foreach (var objectToPopulate in objectsToPopulate)
            {
                if (objectToPopulate is SadAcceptanceResponse)
                    PopulateSadAcceptanceResponse(objectToPopulate as SadAcceptanceResponse);
                if (objectToPopulate is XDocument)
                {
                    // A new report translator is built for each XDocument around the current
                    // message.
                    CukFsaReportMessageTranslator translator = new CukFsaReportMessageTranslator(m_CukFsaMessage);
                    translator.Populate(objectToPopulate as XDocument);
                }
            }
        }

        #endregion Methods

        #endregion -------------------------- Non-Public Region ---------------------------

        #region Properties

        #region IMessageTranslator Members

        public IEdiMessage Message
        {
            get { return m_CukFsaMessage; }
            // Rejects null and any message that is not a CukFsaMessage, so the field holds either
            // nothing yet or a CukFsaMessage.
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                if (!(value is CukFsaMessage))
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType,
                                                              value.GetType(), typeof(CukFsaMessage)));

                m_CukFsaMessage = value as CukFsaMessage;
            }
        }

        #endregion

        #endregion

        #region Data

        private CukFsaMessage m_CukFsaMessage;

        #endregion

        #region Methods

        /// <summary>
        /// Populate SAD Acceptance Response
        /// 
        /// ## DOC Segment ##
        /// 
        /// CST
        /// 
        /// FTX (Error Text)
        /// RFF+ACF (EPU Number)
        /// RFF+TN (Entry Number)
        /// RFF+CKN (Inventory System Identity)
        /// </summary>
        private void PopulateSadAcceptanceResponse(SadAcceptanceResponse response)
        {
            // The response supplies its own persistence manager, and both the report type lookup
            // and the final save go through it.
            PersistenceManager manager = response.PersistenceManager;

            // Exactly one DOC segment is required. Zero or several throw an ArgumentException that
            // reports the actual count against the expected 1.
            if (m_CukFsaMessage.DocumentAndMessageDetails.Count != 1)
                throw new ArgumentException(string.Format(
                    EdiMessageResources.InvalidNumberOfSegmentTypesForMessage,
                    m_CukFsaMessage.DocumentAndMessageDetails.Count,
                    "1", "DOC"));

            CukFsaDocDocumentOrMessageDetailSegment docDocumentOrMessageDetailSegment =
                m_CukFsaMessage.DocumentAndMessageDetails[0];

            // Translate CST element
            CukFsaCstSegmentTranslator.TranslateCstSegment(
                docDocumentOrMessageDetailSegment.StatusOfGoodsDetail.Procedures, response);

            // Translate FTX element
            foreach (var ftxSegment in docDocumentOrMessageDetailSegment.StatusOfGoodsDetail.FreeText)
            {
                TranslateFtxSegment(ftxSegment, response);
            }

            // Translate RFF segment
            foreach (var rffSegment in docDocumentOrMessageDetailSegment.StatusOfGoodsDetail.ReferenceDetails)
            {
                TranslateRffSegment(rffSegment, response);
            }

            ReportType reportType =
                manager.GetEntity<ReportType>(RdbQueryLibrary.GetReportTypeByName("CUKFSA-E0"));
            response.ReportType = reportType;
            // Takes the three characters at indexes 11 to 13 of the recipient address. The address
            // must therefore be at least 14 characters long, or Substring throws.
            response.UserReference = m_CukFsaMessage.RecipientAddress.Substring(11, 3);

            // The response is saved once, after the CST, FTX and RFF translation and the report
            // type have all been applied.
            manager.SaveChanges();
        }

        private static void TranslateFtxSegment(CukFsaFtxFreeTextSegment freeTextSegment,
                                                SadAcceptanceResponse objectToPopulate)
        {
            CukFsaFtxSegmentTranslator.TranslateErrorText(freeTextSegment, objectToPopulate);
        }

        private static void TranslateRffSegment(
            CukFsaRffReferenceSegment rffReferenceSegment,
            SadAcceptanceResponse objectToPopulate)
        {
            // Only ACF, TN and CKN are translated. ABE is listed but does nothing, and any other
            // qualifier passes through the switch with no effect.
            switch (rffReferenceSegment.ReferenceQualifier)
            {
                case "ACF":
                    CukFsaRffSegmentTranslator.TranslateEpuNumberSegment(rffReferenceSegment, objectToPopulate);
                    break;
                case "TN":
                    CukFsaRffSegmentTranslator.TranslateEntryNumberSegment(rffReferenceSegment, objectToPopulate);
                    break;
                case "CKN":
                    CukFsaRffSegmentTranslator.TranslateInventorySystemIdentitySegment(
                        rffReferenceSegment, objectToPopulate);
                    break;
                case "ABE":
                    break;
            }
        }

        #endregion Methods
    }
}
