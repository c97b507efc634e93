/*
 * Turns a Declaration business object into the XML body of a declaration response notification. It
 * fills in the UCR identity and declaration type, adds report detail only for the
 * "declarationReportResponse" event, and adds the job reference and agent inventory identity when
 * they are present, then serialises with XmlSerializer. The base class sets EventName before this
 * runs. Any exception is logged and swallowed as an empty string, which the base class turns into
 * no published message.
 */
using System.IO;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class DeclarationResponseReceivedMapper : PublicationServiceEventToApiEventMapperBase<Declaration>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        #region Overrides of PublicationServiceEventToApiEventMapperBase<Declaration>

        public DeclarationResponseReceivedMapper(IUnityContainer injectionContainer) : base(injectionContainer)
        {
        }

        protected override string GenerateResponseContentFromBusinessObject(Declaration businessObject)
        {
            try
            {
                Logger.Debug("Getting event payload from API to third parties");

                var result = new DeclarationGbResponseNotification();
                // This relies on DeclarationIdentifier and its DeclarationIdentity already being
                // non-null on a new notification; otherwise the exception is caught below and the
                // result is empty.
                result.DeclarationIdentifier.DeclarationIdentity.declarationUcr = businessObject.SadHeader.DeclarationUcr;

                // The part number is copied only when it is non-empty, so an empty one stays
                // unset.
                if (!string.IsNullOrEmpty(businessObject.SadHeader.DeclartionUcrPartNumber))
                {
                    result.DeclarationIdentifier.DeclarationIdentity.declarationUcrPartNumber =
                        businessObject.SadHeader.DeclartionUcrPartNumber;
                }
                DeclarationResponseNotificationDeclarationType declarationType;
                // The parse result is ignored: a code that TryParse cannot match, even ignoring
                // case, leaves declarationType at the enum's default value, which is still
                // assigned.
                Enum.TryParse(businessObject.DeclarationType.Code, true, out declarationType);
                result.DeclarationType = declarationType;

                if (EventName == "declarationReportResponse")
                {
                    // Specific to report responses
                    PopulateReportDetail(result, businessObject);
                }
                
                if (!BusinessObjectFunctions.IsBusinessObjectNull(businessObject.JobHeader))
                {
                    result.JobReference = ((JobHeaderDataRow)businessObject.JobHeader).JobReference;
                }

                if (!BusinessObjectFunctions.IsBusinessObjectNull(businessObject.AgentInventory))
                {
                    SetInventoryReference(businessObject.AgentInventory, result);
                }

                var xmlSerializer = new XmlSerializer(typeof(DeclarationGbResponseNotification));
                var sw = new StringWriter();
                xmlSerializer.Serialize(sw, result);

                return sw.GetStringBuilder().ToString();
            }
            catch (Exception ex)
            {
                // Returning string.Empty after logging makes the base MapToApiEvent return null,
                // so a failed mapping publishes nothing instead of throwing.
                Logger.Error("An unexpected exception occured and was caught generating response content", ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the inventory identity from the shed code, the receipt location's IATA port code
        /// and the master waybill prefix and number. The house waybill and split reference are
        /// added only when non-empty, and the nominated agent code is set last.
        /// </summary>
        private static void SetInventoryReference(AgentInventory inventory,
                                                 DeclarationGbResponseNotification notification)
        {
            notification.AgentInventoryIdentifier = new DeclarationResponseAgentInventoryIdentifier
                {
                    AgentInventoryIdentity =
                        {
                            shed = ((ShedDataRow)((AgentInventoryDataRow) inventory).Shed).Code,
                            arrivalPort = ((UnLocationDataRow)((AgentInventoryDataRow) inventory).ReceiptUnLocation).IataPortCode,
                            masterAirwayBillPrefix = ((AgentInventoryDataRow) inventory).AirWaybillPrefix,
                            masterAirwayBillNumber = ((AgentInventoryDataRow) inventory).AirWaybillMaster,
                        }
                };

            if (!string.IsNullOrEmpty(((AgentInventoryDataRow) inventory).AirWaybillHouse))
            {
                notification.AgentInventoryIdentifier.AgentInventoryIdentity.houseAirwayBillNumber =
                    ((AgentInventoryDataRow) inventory).AirWaybillHouse;
            }

            if (!string.IsNullOrEmpty(((AgentInventoryDataRow) inventory).AirWaybillSplitReference))
            {
                notification.AgentInventoryIdentifier.AgentInventoryIdentity.splitReferenceNumber =
                    ((AgentInventoryDataRow) inventory).AirWaybillSplitReference;
            }

            notification.AgentInventoryIdentifier.AgentInventoryIdentity.nominatedAgent =
                    ((AgentDataRow) ((AgentInventoryDataRow) inventory).Agent).Code;
        }

        /// <summary>
        /// Reads the report type from the first acceptance response of the latest report response.
        /// An empty list or a null along that path throws, which is logged as a warning and leaves
        /// ReportType unset, while the rest of the notification is still produced.
        /// </summary>
        private void PopulateReportDetail(DeclarationGbResponseNotification notification, Declaration businessObject)
        {
            try
            {
                var reportType = businessObject.GetLatestReportResponse().SadAcceptanceResponses[0].ReportType;

                if (reportType != null && !reportType.IsNullEntity)
                {
                    notification.ReportType = reportType.Code;
                }
            }
            catch (Exception ex)
            {
                Logger.Warn("Could not determine type of latest report", ex);
            }
        }
        #endregion
    }
}
