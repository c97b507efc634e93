namespace CYRETIX.Sequoia.ConsolidationService
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Entities.Task;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Reports;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Common.AopPatterns;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.UserService.ServiceContracts;

    #endregion

    /// <summary>Provides the external interface into the Consolidation Service. Funcitons performed by the consolidation service.
    /// </summary>
    public partial class ConsolidationService : IConsolidationService
    {
        #region IConsolidationService Members

        // CloseConsolidationMucr: built from ConsolidationService.MucrAndCtc.cs (CloseConsolidationMucr2)

        // GetAvailableConsolidationsForCtcMovement: built from ConsolidationService.MucrAndCtc.cs (GetAvailableConsolidationsForCtcMovement2)

        // ProcessConsolidationFinalisationFailure: built from ConsolidationService.TasksAndFinalisation.cs (ProcessConsolidationFinalisationFailure2)

        // GetConsolidationTasks: built from ConsolidationService.TasksAndFinalisation.cs (GetConsolidationTasks2)

        /// <summary>
        /// Populates the ics task status details.
        /// </summary>
        /// <param name="consolidationTaskData">The consolidation task data.</param>
        /// <param name="consignmentTaskStatus">The consignment task status.</param>
        private void PopulateIcsTaskStatus(IConsolidationTaskData consolidationTaskData, IConsignmentTaskStatus consignmentTaskStatus)
        {
            var query = new SequoiaQuery(string.Format("[IcsDeclarationID] = '{0}'", consolidationTaskData.IcsDeclarationId));
            Logger.Debug(x => x.Message("Calling ICS declaration service client to GetIcsDeclaration with Id: [{0}].", consolidationTaskData.IcsDeclarationId));
            var icsDeclarationInfo =
                IcsDeclarationServiceClient.GetIcsDeclarations(query).FirstOrDefault();

            if (icsDeclarationInfo != null)
            {
                var icsConsignmentTask = MapIcsConsignmentTaskStatusDetailsToDomain(icsDeclarationInfo);
                consignmentTaskStatus.IcsConsignment = icsConsignmentTask;
            }
        }

        /// <summary>
        /// Maps the ics consignment task status details to domain.
        /// </summary>
        /// <param name="icsDeclarationDetails">The ics declaration details from service.</param>
        /// <returns>
        /// The <see cref="IIcsConsignmentTask" /> model.
        /// </returns>
        private IIcsConsignmentTask MapIcsConsignmentTaskStatusDetailsToDomain(IcsDeclarationInformation icsDeclarationDetails)
        {
            Logger.Debug(x => x.Message("Mapping ICS declaration info details With Id: [{0}], to ICS Consignment Task", icsDeclarationDetails.IcsDeclarationId));
            var icsConsignmentTask = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsConsignmentTask>();
            icsConsignmentTask.IcsDeclarationId = icsDeclarationDetails.IcsDeclarationId;
            icsConsignmentTask.LocalReferenceNumber = icsDeclarationDetails.LocalReferenceNumber;
            icsConsignmentTask.MovementReferenceNumber = icsDeclarationDetails.MovementReferenceNumber;
            icsConsignmentTask.StatusDateTime = icsDeclarationDetails.StatusDateTime;
            icsConsignmentTask.Status = icsDeclarationDetails.StatusCode.HasValue ?
                                            m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>(
                                                string.Format(
                                                 "Code = {0}",
                                                icsDeclarationDetails.StatusCode.Value)).Description : null;
            return icsConsignmentTask;
        }

        // GetConsolidationTasksForShipment: built from ConsolidationService.TasksAndFinalisation.cs (GetConsolidationTasksForShipment2)

        // LinkIcsDeclarationToConsolidation: built from ConsolidationService.IcsLinks.cs (LinkIcsDeclarationToConsolidation2)

        // GetConsolidationLinkedToIcsDeclaration: built from ConsolidationService.IcsLinks.cs (GetLinkedConsolidation)

        // UnlinkIcsDeclarationFromConsolidation: built from ConsolidationService.IcsLinks.cs (UnlinkIcsDeclaration)

        #endregion

        #region Methods

        /// <summary>
        /// Generate a Trader report when a failure occurs completing consolidation finalisation.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <param name="consolidation">
        /// The consolidation.
        /// </param>
        private void GenerateCdsFinalisationErrorReport(ProcessConsolidationFinalisationFailureRequest request, IConsolidationData consolidation)
        {
            var userPrincipalId = consolidation.ModifiedBy ?? consolidation.CreatedBy;

            var userInformation = this.GetUserData(userPrincipalId);

            // Get Role data for the consolidation type.
            var roleData = GetRoleDataByConsolidationType(consolidation.ConsolidationTypeId, userInformation);

            string query = string.Format("WHERE DeclarationUcr = '{0}' ORDER BY CASE WHEN ModifiedOn IS NULL THEN CreatedOn ELSE ModifiedOn END DESC", EscapeSqlLiteral(request.Ucr));  

            var fetchCdsDeclaration = new SequoiaQuery(query);

            string jobReference = string.Empty;

            var declarationInformation = CdsDeclarationServiceClient.GetCdsDeclarationInformation(fetchCdsDeclaration)?.FirstOrDefault();

            if (declarationInformation != null)
            {
                var parentEntityIdentifier = this.m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declarationInformation.CdsDeclarationId);

                var parentLinkEntity = this.EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(parentEntityIdentifier);

                if (parentLinkEntity != null)
                {
                    jobReference = JobServiceClient.GetJob(parentLinkEntity.Id, this.m_DomainEntitiesProvider)?.JobReference;
                }
            }
            else
            {
                //Log no results in consolidation service
                Logger.Warn(x => x.Message("Request to get declaration Information using where clause [{0}] returned no results", fetchCdsDeclaration));
            }

            var reportData = new CdsFinalisationErrorReportData
            {
                Ucr = request.Ucr,
                Mucr = request.Mucr,
                ActionCode = request.ActionCode,
                Errors = request.Errors,
                MessageCode = request.MessageCode,
                MovementReference = request.MovementReference,
                ResponseType = request.ResponseType,
                ReceivedTime = request.ReceivedTime,
                JobReference = jobReference,
                OperationType = request.OperationType
            };

            var referenceData = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();

            referenceData.EntityId = consolidation.ConsolidationId;
            referenceData.Author = userInformation?.UserName; // not important stored for historical purposes
            referenceData.UserRole = roleData?.RoleName; // not important stored for historical purposes
            referenceData.PrintClientName = roleData?.PrintClientName;
            referenceData.ReportDataSource = this.m_XmlSerialisation.SerializeObjectToXml(reportData);
            referenceData.ReportName = "CdsFinalisationErrorReport"; // Report name to be looked up for print request.
            referenceData.SiteId = userInformation?.SiteId ?? System.Guid.Empty;
            referenceData.UserId = userInformation?.Id ?? System.Guid.Empty;

            referenceData.PrintLandscape = false;

            SerialiseAndSendReferenceData(referenceData);
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <returns>
        /// The escaped text, or null when the value is null.
        /// </returns>
        private static string EscapeSqlLiteral(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        #endregion
    }
}
