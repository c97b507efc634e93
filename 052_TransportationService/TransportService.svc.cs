/*
 * Serves the print and generate air waybill operations, which differ only in whether the report is
 * marked to suppress printing. Both hand the incoming identifier to one private routine. That
 * routine loads the waybill header for the calling user, validates it, finds the user and their
 * role keyed EA, fills report reference data and sends it. After the send, the waybill's status is
 * set to a fixed id chosen by waybill type. A master waybill whose status contains Created and
 * which is flagged to send an FWB message also has that message sent and its FWB status recorded
 * on the waybill and the shipment.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter;
using CYRETIX.Sequoia.Common.AopPatterns.Attributes.Logging;
using CYRETIX.Sequoia.Common.AopPatterns.Attributes.TransactionScope;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        #region IATA OCC

        // CreateIataOtherChargeCodeMaintenance: another version; the copy that builds is in TransportService.AirWaybills.cs.

        // UpdateIataOtherChargeCodeMaintenance: another version; the copy that builds is in TransportService.AirWaybills.cs.

        // DeleteIataOtherChargeCodeMaintenance: another version; the copy that builds is in CYRETIX.Sequoia.TransportationService.cs.

        // GetIataOtherChargeCodeSummaries: another version; the copy that builds is in CYRETIX.Sequoia.TransportationService.cs.

        #endregion

        /// <summary>
        /// Prints the airwaybill.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public PrintAirWaybillResponse PrintAirWaybill(PrintAirWaybillRequest request)
        {
            // The response object goes back empty; passing false leaves SuppressPrint false on the
            // reference data and selects the Print validation title.
            Logger.Debug(x => x.Message("Processing request to print airwaybill"));

            var response = new PrintAirWaybillResponse();
            GeneratePrintAirWaybill(request.AirWaybillIdentifierDto, false);

            return response;
        }

        /// <summary>
        /// Generates the air Waybill.
        /// This will have the same effect as Print, except that it will suppress the print, so that the AirWaybill
        /// is only generated and dispatched through the system.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GenerateAirWaybillResponse GenerateAirWaybill(GenerateAirWaybillRequest request)
        {
            // Same path as PrintAirWaybill except that true is passed, which sets SuppressPrint on
            // the reference data and selects the Generate validation title.
            Logger.Debug(x => x.Message("Processing request to generate airwaybill"));

            var response = new GenerateAirWaybillResponse();
            GeneratePrintAirWaybill(request.AirWaybillIdentifierDto, true);

            return response;
        }

        /// <summary>
        /// Generates the print air waybill.
        /// </summary>
        /// <param name="airWaybillIdentifierDto">The air way bill identifier dto.</param>
        /// <param name="suppressPrint">if set to <c>true</c> [suppress print].</param>
        private void GeneratePrintAirWaybill(AirWaybillIdentifierDto airWaybillIdentifierDto, bool suppressPrint)
        {
            // Order matters here: the header is loaded and validated before the user is looked up,
            // and the status changes only after the reference data has been sent. If the user or
            // their EA role cannot be found, the method logs an error and returns, so nothing is
            // sent and the status is left as it was.
            var airWaybillIdentifier = AirWaybillIdentifierMapper.ToDomain(airWaybillIdentifierDto, m_DomainEntitiesProvider);

            var context = GetCredentialFromOperationContext(OperationContext.Current);

            // The mapped identifier is read as an ISequoiaEntity, and its Parent, cast with as, is
            // the identifier passed to the provider along with the caller's user id and the
            // waybill type.
            var airWaybillHeader = m_AirWaybillProvider.GetAirWaybill(((ISequoiaEntity)airWaybillIdentifier).Parent as IEntityIdentifier, context.UserId, airWaybillIdentifier.AirWaybillType);
            var validationTitle = suppressPrint ? "Generate AirWaybill Validation" : "Print AirWaybill Validation";
            // Commit-level validation of the loaded header; the title only tells the two
            // operations apart in the validation result.
            ValidateMethods.Validate<IAirWaybillHeader, AirWaybillValidationFault>(airWaybillHeader, ValidationType.Commit, validationTitle);

            Logger.Debug(x => x.Message("Retrieving the logged on user ID: [{0}]", context.UserId));
            var userInfo = UserService.GetUserInformationById(context.UserId);

            if (userInfo == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve user ID"));

                return;
            }

            Logger.Debug(x => x.Message("About to retrieve role information for user: [{0}]", userInfo.UserName));
            // Takes the first role whose RoleTypeKey equals EA, ignoring case; a user with no role
            // list at all yields null here rather than an exception and falls into the check
            // below.
            var userRole = userInfo.RoleInformation == null ? null : userInfo.RoleInformation.FirstOrDefault(x => x.RoleTypeKey.Equals("EA", StringComparison.InvariantCultureIgnoreCase));

            if (userRole == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve role"));

                return;
            }

            // Overwrites the DTO's UserId with the id from the operation context, so the report
            // data source carries the caller's id whatever the client sent.
            airWaybillIdentifierDto.UserId = context.UserId;
            var referenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            referenceData.Author = userInfo.UserName;
            referenceData.UserRole = userRole.RoleName;
            referenceData.PrintClientName = userRole.PrintClientName;
            referenceData.ReportDataSource = airWaybillIdentifierDto;
            // The report name comes from the DTO's type, while the status update below uses the
            // loaded header's type.
            referenceData.ReportName = GetReportName(airWaybillIdentifierDto.AirWaybillType);
            referenceData.SuppressPrint = suppressPrint;

            SerialiseAndSendReferenceData(referenceData);
            AfterAirWaybillPrinted(airWaybillHeader);
        }

        /// <summary>
        /// Maps a waybill type to a report name; for example, MasterHouse gives
        /// AirWaybillMasterHouse, and any value outside the three cases gives UnknownAirWaybillType
        /// rather than throwing.
        /// </summary>
        private string GetReportName(AirWaybillType airWaybillType)
        {
            switch (airWaybillType)
            {
                case AirWaybillType.Master:
                    return "AirWaybillMaster";
                case AirWaybillType.MasterHouse:
                    return "AirWaybillMasterHouse";
                case AirWaybillType.House:
                    return "AirWaybillHouse";
                default:
                    return "UnknownAirWaybillType";
            }
        }

        /// <summary>
        /// Afters the air waybill printed.
        /// </summary>
        /// <param name="airWaybillHeader">The air way bill header.</param>
        private void AfterAirWaybillPrinted(IAirWaybillHeader airWaybillHeader)
        {
            Logger.Debug(x => x.Message("Calling Transportation Data Provider to update AirWaybill Status to 'Printed' for AirWaybill with ID: [{0}]", airWaybillHeader.Id));

            // One fixed status id per type: one for Master, one for House, and a third for every
            // other type, MasterHouse included.
            var statusId = airWaybillHeader.AirWaybillType == AirWaybillType.Master
                                ? new Guid("8ace93f1-4d29-4f78-989b-a57000c08268")
                                : airWaybillHeader.AirWaybillType == AirWaybillType.House
                                      ? new Guid("b23b1dab-3243-464d-a0c0-a57000c09d19")
                                      : new Guid("6427b148-79b3-4d3f-a0b1-db874cb55611");

            m_DataProvider.UpdateAirWaybillStatus(airWaybillHeader.Id, statusId);

            // AwbStatus is read from the header loaded at the start, and the update above is given
            // only the Id, so this test sees the status the header had when it was loaded.
            // Contains is case-insensitive and partial, so any status text holding Created
            // qualifies.
            if (airWaybillHeader.AirWaybillType == AirWaybillType.Master && airWaybillHeader.AwbStatus.Contains("Created", StringComparison.InvariantCultureIgnoreCase) && airWaybillHeader.SendFwbMessage)
            {
                // Default FWB status key, kept when the send succeeds; it is replaced below when
                // the send fails with MessagingBadgeNotConfiguredFault.
                var statusKey = "5064AC70-F7DE-44EF-A1CC-A56200E547D3";

                try
                {
                    // Only MessagingBadgeNotConfiguredFault is caught; it is logged as a warning
                    // and the FWB statuses are still updated, using the other key. Any other
                    // exception leaves this method before either update runs.
                    SendFwbMessage(airWaybillHeader);
                }
                catch (FaultException<MessagingBadgeNotConfiguredFault> exception)
                {
                    Logger.Warn(x => x.Message("Failed to send FWB message for Air Waybill with ID [{0}]", airWaybillHeader.Id).Exception(exception));
                    statusKey = "1200ECAC-9C8A-464B-A05C-A56200E531F7";
                }

                UpdateAirWaybillFwbStatus(airWaybillHeader, statusKey);

                // The shipment gets the header's FwbStatus as it stands after
                // UpdateAirWaybillFwbStatus has been given the header.
                UpdateShipmentFwbStatus(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(airWaybillHeader), airWaybillHeader.FwbStatus);
            }
        }
    }
}
