/*
 * Handles three CTC operations that go through the Helios gateway: deleting an arrival, fetching
 * an unloading permission as a declaration DTO, and generating an unloading permission report.
 * Deletion asks Helios first, and only when Helios returns no errors does it remove the local
 * record and publish an XML deletion event. The report path fetches the Helios message and chooses
 * a transitional or post-transitional route by comparing the cached transitional end date with the
 * local clock. On the post-transitional route it stores the mapped report data in the cache
 * service, then sends report reference data that points at that cache key.
 */
namespace CYRETIX.Sequoia.CtcService
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Common.Domain.Constants;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;
    using CYRETIX.Sequoia.CtcService.Constants;
    using CYRETIX.Sequoia.CtcService.Mappers;
    using CYRETIX.Sequoia.CtcService.UnloadingPermissionReport;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client.CacheService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
    using Newtonsoft.Json;
    using DeleteCtcArrivalResponse = CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts.DeleteCtcArrivalResponse;

    /// <summary>
    /// Provides the implementation for the ICtcService Service.
    /// </summary>
    public partial class CtcService : ICtcService
    {
        #region Public API

        /// <summary>
        /// The delete ctc arrival.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="DeleteCtcArrivalResponse"/>.
        /// </returns>
        public DeleteCtcArrivalResponse DeleteCtcArrival(DeleteCtcArrivalRequest request)
        {
            // Every exception raised in this block is logged once by the catch and rethrown
            // unchanged, including the validation fault thrown below, so callers see the original
            // fault type.
            try
            {
                DeleteCtcArrivalResult deleteCtcArrivalResult = HeliosGatewayServiceClient.DeleteCtcArrival(
                    request.MovementReferenceNumber, request.TraderReferenceNumber
                );

                // Any error Helios returns ends the call before the local data provider or the
                // publisher is touched, so a rejected delete leaves local state unchanged and
                // publishes no event.
                if (deleteCtcArrivalResult.Errors.Any())
                {
                    Logger.Debug(
                        x =>
                        x.Message(
                            "The following Helios Validation errors occurred for CTC arrival with LRN: [{0}] {1}{2}",
                            request.MovementReferenceNumber,
                            Environment.NewLine,
                            string.Join(Environment.NewLine, deleteCtcArrivalResult.Errors)
                        )
                    );

                    // The Helios error list is handed to the client as-is, as the fault's
                    // validation errors.
                    throw new FaultException<CtcArrivalValidationFault>(
                        new CtcArrivalValidationFault()
                        {
                            ValidationErrors = deleteCtcArrivalResult.Errors
                        }
                    );
                }

                Logger.Debug(
                    x =>
                    x.Message(
                        "Invoking data provider to delete arrival for MovementReferenceNumber [{0}], TraderReference [{1}]",
                        request.MovementReferenceNumber,
                        request.TraderReferenceNumber
                    )
                );

                // The local delete runs only after Helios has accepted the request; if it throws,
                // no deletion event is published.
                m_DataProvider.DeleteCtcArrival(request.MovementReferenceNumber, request.TraderReferenceNumber);

                var payload = new CtcArrivalDeletedPayload
                {
                    MovementReferenceNumber = request.MovementReferenceNumber,
                    TraderReference = request.TraderReferenceNumber
                };

                // The payload is serialized to XML and published under the event name
                // ctcArrivalDeletedEvent, so subscribers receive both references that identified
                // the deleted arrival.
                String xmlPayload = m_XmlSerialization.SerializeObjectToXml(payload);
                PublishMessage(xmlPayload, "ctcArrivalDeletedEvent");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to DeleteCtcArrival. See error logs").Exception(ex));

                throw;
            }

            // A successful delete returns an empty response; a failure shows only as an exception.
            return new DeleteCtcArrivalResponse();
        }

        /// <summary>
        /// The get unloading permission arrived declaration.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The <see cref="GetUnloadingPermissionArrivedDeclarationResponse"/>.
        /// </returns>
        public GetUnloadingPermissionArrivedDeclarationResponse GetUnloadingPermissionArrivedDeclaration(GetUnloadingPermissionArrivedDeclarationRequest request)
        {
            try
            {
                Logger.Debug(y => y.Message("Generating Unloading Permissions Report. MessageId: [{0}], TraderReference: [{1}]", request.MessageId, request.TraderReference));

                // The Helios message is looked up by the message id and the trader reference
                // together.
                ICtcResponse messageById = HeliosGatewayServiceClient.GetMessageById(request.MessageId, request.TraderReference);

                // A missing message and a message without an unloading permission both return an
                // empty response whose CtcDeclaration is left unset; neither raises a fault.
                if (messageById == null)
                {
                    Logger.Debug(y => y.Message("No message returned by Helios Gateway"));
                    return new GetUnloadingPermissionArrivedDeclarationResponse();
                }

                if (messageById.UnloadingPermission == null)
                {
                    Logger.Debug(y => y.Message("No Unloading Report"));
                    return new GetUnloadingPermissionArrivedDeclarationResponse();
                }

                // The three reference numbers come from the Helios message, not from the request,
                // and are passed to the mapper along with the unloading permission.
                ICtcDeclaration ctcDeclaration = UnloadingPermissionReportMapper.ToCtcDeclaration(messageById.UnloadingPermission, m_DomainEntitiesProvider, messageById.TraderReferenceNumber, messageById.LocalReferenceNumber, messageById.MovementReferenceNumber);

                return new GetUnloadingPermissionArrivedDeclarationResponse
                {
                    CtcDeclaration = ctcDeclaration.ToDto()
                };
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while Generating Unloading Permissions Report").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Generate EU Unloading Report using Data from Helios
        /// </summary>
        /// <param name="request">The Get Unloading Permission Report Request</param>
        /// <returns>The response indicating success</returns>
        public GenerateUnloadingPermissionReportResponse GenerateUnloadingPermissionReport(GenerateUnloadingPermissionReportRequest request)
        {
            try
            {
                // A null trader reference, a null MRN or an empty message id each returns an empty
                // response without calling Helios; Guid.Empty counts as no id, while an
                // empty-string MRN still passes this check.
                if (request.TraderReference == null || request.MovementReferenceNumber == null || request.MessageId == Guid.Empty)
                {
                    Logger.Debug(y => y.Message("GenerateUnloadingPermissionReport request parameters are null or invalid"));
                    return new GenerateUnloadingPermissionReportResponse();
                }

                Logger.Debug(y => y.Message("Received request to get Helios message with Id: [{0}] and trader reference: [{1}]", request.MessageId, request.TraderReference));

                var messageById = HeliosGatewayServiceClient.GetMessageById(request.MessageId, request.TraderReference);

                // The null-conditional read covers both a missing message and a message without an
                // unloading permission; either one ends the call with an empty response.
                if (messageById?.UnloadingPermission == null)
                {
                    Logger.Debug(y => y.Message("No UnloadingPermission response received for Helios message with Id: [{0}] and trader reference: [{1}]", request.MessageId, request.TraderReference));
                    return new GenerateUnloadingPermissionReportResponse();
                }

                var reportDataMapper = new CtcUnloadingPermissionReportDataMapper();

                // The cached end date is compared with local time. While the end date is still in
                // the future the transitional route runs; once DateTime.Now reaches it, the
                // post-transitional route runs. For example, with an end date at midnight, a
                // request at 23:59 the evening before goes down the transitional route and one at
                // 00:00 goes down the post-transitional route.
                if (GetTransitionalPeriodEndDate() > DateTime.Now)
                {
                    ProcessTransitionalPeriodUnloadingPermissionReport(request, reportDataMapper, messageById);
                }
                else
                {
                    ProcessPostTransitionalPeriodUnloadingPermissionReport(request, reportDataMapper, messageById);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(y => y.Message("Unexpected error occurred in GenerateUnloadingPermissionReport.").Exception(ex));
                throw;
            }

            // Neither route puts data in the response; success means only that no exception was
            // thrown.
            return new GenerateUnloadingPermissionReportResponse();
        }

        private void ProcessPostTransitionalPeriodUnloadingPermissionReport(GenerateUnloadingPermissionReportRequest request, CtcUnloadingPermissionReportDataMapper mapper, ICtcResponse response)
        {
            // The Helios response is mapped into report data, which is then cached as JSON under a
            // key built from the MRN.
            CtcDeclarationReportData reportData = mapper.MapCtcPostTransitionUnloadingPermissionReportData(response, m_DomainEntitiesProvider);
            // The key is a fixed prefix followed by the MRN, so MRN ABC123 gives
            // NCTS5_Unloading_Permission_Report_Data_ABC123, and repeated reports for one MRN
            // write to the same key.
            var tadReportDataCacheKey = string.Format("NCTS5_Unloading_Permission_Report_Data_{0}", request.MovementReferenceNumber);

            Logger.Debug(x => x.Message("About to invoke cache service to put CTC Post Transitional Unloading Permission report data with key {0}", tadReportDataCacheKey));
            // The entry is kept for seven days. It is written before the reference data is sent,
            // so the key named in ReportDataSource already holds data when the reference goes out.
            CacheServiceClient.Put(tadReportDataCacheKey, JsonConvert.SerializeObject(reportData), TimeSpan.FromDays(7));

            ProcessPostTransitionUnloadingPermissionReport(tadReportDataCacheKey, request.MovementReferenceNumber, request.TraderReference);
        }

        private void ProcessPostTransitionUnloadingPermissionReport(string tadReportDataCacheKey, string movementReferenceNumber, string traderReference)
        {
            // The arrival record for this MRN and trader reference supplies the user who last
            // modified it and the entity id that the report is linked to.
            ICtcArrivalData arrivalData = GetArrivalData(movementReferenceNumber, traderReference);
            IUserInformation userInformation = GetUserInformation(arrivalData.ModifiedBy);
            // The role may be null; the null-conditional reads below then leave UserRole and
            // PrintClientName null instead of throwing.
            IUserRoleInformation reportRole = GetUserReportRole(userInformation);

            var reportReferenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            reportReferenceData.Author = userInformation.UserName;
            reportReferenceData.UserId = userInformation.Id;
            reportReferenceData.SiteId = userInformation.SiteId;
            reportReferenceData.UserRole = reportRole?.RoleName;
            reportReferenceData.PrintClientName = reportRole?.PrintClientName;
            // ReportDataSource holds the cache key, which links this reference to the report data
            // the caller has just cached.
            reportReferenceData.ReportDataSource = tadReportDataCacheKey;
            reportReferenceData.ReportName = "Ncts5UnloadingPermissionReport";
            reportReferenceData.SuppressPrint = false;
            reportReferenceData.EntityId = arrivalData.CtcArrivalId;

            SerialiseAndSendReferenceData(reportReferenceData);
        }

        #endregion Public API
    }
}
