/*
 * Records a UKCRES response against a customs declaration. Translate adds a new response to the
 * declaration's header, marks the declaration accepted, fills an acceptance response from the
 * message's BGM report type and its DTM, LOC, NAD, RFF, ERP, TAX and CST segments, stamps the
 * response time and saves with a fixed type order. The Message property must be set first.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Resources;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class UkcresMessageTranslator : IMessageTranslator
    {
        private UkcresMessage m_Message;
        public IEdiMessage Message
        {
            get { return m_Message; }
            set 
            {
                // Unlike the UKCTRL translator, a null or wrongly typed message is rejected here
                // rather than stored as null.
                if (value == null)
                    throw new ArgumentNullException("value");

                if (!(value is UkcresMessage))
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType, value.GetType(), typeof(UkcresMessage)));

                m_Message = value as UkcresMessage;
            }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Check.PropertyNotNull(Message, "Message");
            // Only the first argument is used and it must be a Declaration; the gateway must be
            // non-empty but is not otherwise read.
            if (!(objectsToPopulate[0] is Declaration)) throw new ArgumentException("objectToPopulate");
            if (string.IsNullOrEmpty(gateway)) throw new ArgumentException("gateway");

            Declaration sAD = objectsToPopulate[0] as Declaration;

            // The new response is attached to the declaration header before being filled, and its
            // time is set only after the segment translators run.
            SadResponse response = sAD.SadHeader.AddNewResponse();
            sAD.StatusSummary = "Declaration has been accepted";
            TranslateReportResponse(response);

            response.ResponseTime = DateTime.Now;

            SaveOptions saveOptions = GetSaveOptions(response);

            sAD.PersistenceManager.SaveChanges(saveOptions);
        }

        /// <summary>
        /// The save order starts with the response's own runtime type, followed by the acceptance,
        /// amendment, tax line, item and accounting rejection types in that order.
        /// </summary>
        private static SaveOptions GetSaveOptions(SadResponse sadResponse)
        {
            SaveOptions saveOptions = new SaveOptions();
            List<Type> persistenceOrder = new List<Type>{ sadResponse.GetType()};

            persistenceOrder.Add(typeof(SadAcceptanceResponse));
            persistenceOrder.Add(typeof(AmendmentResponse));
            persistenceOrder.Add(typeof(SadAcceptanceResponseAmendmentResponse));
            persistenceOrder.Add(typeof(TaxlineResponse));
            persistenceOrder.Add(typeof(ItemResponse));
            persistenceOrder.Add(typeof(AccountingRejection));

            saveOptions.PersistenceOrder = persistenceOrder;

            return saveOptions;
        }

        private void TranslateReportResponse(SadResponse sadResponse)
        {
            SadAcceptanceResponse response = sadResponse.AddNewSadAcceptanceResponse();
            PersistenceManager persistenceManager = sadResponse.PersistenceManager;
            // The report type name from the BGM segment is trimmed before lookup, so padded values
            // still match by name.
            RdbQuery query = RdbQueryLibrary.GetReportTypeByName(m_Message.BgmBeginningOfMessage.ReportType.Trim());
            var reportType = persistenceManager.GetEntity<ReportType>(query);

            response.ReportType = reportType;

            // Each segment translator reads the whole message and fills the same acceptance
            // response in the order listed.
            DtmSegmentTranslator.HandleDtmSegments(response, m_Message);
            LocSegmentTranslator.HandleLocSegments(response, m_Message);
            NadSegmentTranslator.HandleNadSegments(response, m_Message);
            RffSegmentTranslator.HandleRffSegments(response, m_Message);
            ErpSegmentTranslator.TranslateHeaderErpSegments(response, m_Message);
            TaxSegmentTranslator.HandleHeaderTaxSegments(response, m_Message);
            CstSegmentTranslator.HandleCstSegments(response, m_Message);

            // The response is typed REP, looked up through the response's own persistence manager.
            sadResponse.TypeOfResponse = ResponseTypeDataRow.REP(sadResponse.PersistenceManager);
        }
    }
}
