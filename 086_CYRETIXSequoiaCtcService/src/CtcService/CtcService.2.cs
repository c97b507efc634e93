using System;
using System.Linq;

using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;

using CYRETIX.Sequoia.CtcService.UnloadingPermissionReport;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CtcService.CtcCaseService.CtcGatewayProvider;
using CYRETIX.Sequoia.Server.Client.Exceptions;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.DestinationOffice;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Movements;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Entities.Internal;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.PreProcessNotifications;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.PreProcessRisk;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Process;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.TransitionalPeriodDto;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Common.Extentions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Common.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Common.Mappers.TransitionalPeriodMappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.PreProcess;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Exceptions;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Common.Domain.Reports.TransitionalPeriod;
using System.Transactions;
using DestinationOfficeGateway.DataContracts.Message;
using DestinationOfficeGateway.DataContracts.RepresentativeMessage;
using CYRETIX.Sequoia.Server.Client.CtcService.CtcRiskProvider;
using CYRETIX.Sequoia.Server.Client.RiskAnalysisService.DataContracts.Messages;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.RiskAnalysis;
using CYRETIX.Sequoia.Server.Client.CaseService.DataContracts.Messages;
using CYRETIX.Sequoia.Common.Domain.Entities.Cases;
using CYRETIX.Sequoia.Common.Domain.Enums;
using CYRETIX.Sequoia.Require;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
    {
        private void ProcessTransitionalPeriodUnloadingPermissionReport(GenerateUnloadingPermissionReportRequest request, CtcUnloadingPermissionReportDataMapper mapper, ICtcResponse response)
        {
            var data = mapper.MapCtcUnloadingPermissionReportData(response, string.Empty);

            string reportXmlString = ((IXmlSerialization)new XmlSerialization()).SerializeObjectToXml(data);

            ProcessUnloadingPermissionReport(reportXmlString, request.MovementReferenceNumber, request.TraderReference);
        }

        private void ProcessUnloadingPermissionReport(string reportXml, string movementReferenceNumber, string traderReference)
        {
            var arrival = GetArrivalData(movementReferenceNumber, traderReference);

            var userInformation = GetUserInformation(arrival.ModifiedBy);

            var userRole = GetUserReportRole(userInformation);

            var printServiceRequest = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();

            printServiceRequest.Author = userInformation.UserName;
            printServiceRequest.UserId = userInformation.Id;
            printServiceRequest.SiteId = userInformation.SiteId;
            printServiceRequest.UserRole = userRole != null ? userRole.RoleName : null;
            printServiceRequest.PrintClientName = userRole != null ? userRole.PrintClientName : null;
            printServiceRequest.ReportDataSource = reportXml;
            printServiceRequest.ReportName = "UnloadingPermissionReport";
            printServiceRequest.SuppressPrint = false;
            printServiceRequest.EntityId = arrival.CtcArrivalId;

            SerialiseAndSendReferenceData(printServiceRequest);
        }

        private IUserInformation GetUserInformation(Guid? userId)
        {
            if (!userId.HasValue)
            {
                Logger.Error(x => x.Message("User Id is null, unable to obtain user information to generate a unloading permission report for arrival"));
                throw new InvalidOperationException("User Id is null, Unable to obtain user information to generate unloading permission report");
            }

            Logger.Debug(x => x.Message("Retrieving the submitted by user info: [{0}]",userId.Value));
            var userInformation = UserServiceClient.GetUserInformationById(userId.Value);
            
            if (userInformation == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve user with Name: [{0}]",userId.Value));
                throw new InvalidOperationException(string.Format("User service did not provide a user with Name: [{0}]", userId.Value));
            }

            Logger.Debug(x => x.Message("Successfully obtained a user with user Id: [{0}]. This user will be set as the report context", userId.Value));
            return userInformation;
        }

        private ICtcArrivalData GetArrivalData(string movementReferenceNumber, string traderReference)
        {
            var arrivalData = m_DataProvider.GetCtcArrival(movementReferenceNumber, traderReference);
            if (arrivalData == null || arrivalData.CtcArrivalId == Guid.Empty)
            {
                Logger.Debug(x=>x.Message("No arrival recored exists for MovementReferenceNumber: [{0}] and trader reference: [{1}]", movementReferenceNumber, traderReference));
                throw new InvalidOperationException(
                    string.Format("No arrival recored exists for MovementReferenceNumber: [{0}] and trader reference: [{1}]",
                    movementReferenceNumber, traderReference));
            }
            return arrivalData;
        }

        public GetCtcUnloadingRemarksResponse GetCtcUnloadingRemarks(GetCtcUnloadingRemarksRequest request)
        {
            Logger.Debug(x => x.Message("Received request to GetCtcUnloadingRemarks with  Trader Reference: [{0}] , Movement Reference matching: [{1}]",
                    request.TraderReference, request.MovementReferenceNumber));
            Logger.Debug(x => x.Message("Invoking Helios Gateway Service to GetCtcUnloadingRemarks with Trader Reference: [{0}] , Movement Reference matching: [{1}]",
                    request.TraderReference, request.MovementReferenceNumber));
            var result = HeliosGatewayServiceClient.GetCtcUnloadingRemarks(request.MovementReferenceNumber, request.TraderReference);

            if (result == null || result.CtcArrivedDeclaration == null || result.CtcUnloadingRemarks == null)
            {
                throw new InvalidOperationException("Unable to get CTC UnloadingRemarks from Helios.");
            }

            result.CtcUnloadingRemarks.TraderReference = request.TraderReference;
            result.CtcUnloadingRemarks.MovementReferenceNumber = request.MovementReferenceNumber;

            MapLocallyStoredDataToCtcUnloadingRemarks(result.CtcUnloadingRemarks);

            return new GetCtcUnloadingRemarksResponse
            {
                CtcUnloadingRemarks = CtcUnloadingRemarksDtoMapper.ToDto(result.CtcUnloadingRemarks),
                CtcArrivedDeclaration = CtcDeclarationDtoMapper.ToDto(result.CtcArrivedDeclaration)
            };
        }

        private void MapLocallyStoredDataToCtcUnloadingRemarks(ICtcUnloadingRemarks resultCtcUnloadingRemarks)
        {
            var unloadingData = m_DataProvider.GetCtcUnloadingRemarks(resultCtcUnloadingRemarks.MovementReferenceNumber, resultCtcUnloadingRemarks.TraderReference);

            if (unloadingData == null)
            {

                Logger.Debug(x => x.Message("Unable to find CTC unloading remarks in locally stored data, for trader reference: [{0}]",
                    resultCtcUnloadingRemarks.TraderReference));
                return;
            }
            resultCtcUnloadingRemarks.TraderAtDestinationId = unloadingData.DestinationTraderId;
            resultCtcUnloadingRemarks.Id = unloadingData.CtcUnloadingRemarksId;
            resultCtcUnloadingRemarks.TraderReference = unloadingData.TraderReference;
            resultCtcUnloadingRemarks.MovementReferenceNumber = unloadingData.MovementReferenceNumber;
        }
    }
}
