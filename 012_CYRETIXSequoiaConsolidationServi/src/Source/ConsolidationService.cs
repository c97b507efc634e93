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
    using CYRETIX.Sequoia.Common.Domain.Entities.Declarations;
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
    using CYRETIX.Sequoia.Server.Client.ReportingService;
    using CYRETIX.Sequoia.Service.Common.Eventing.Attributes;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.Transaction;
    using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.Mapper.Interface;
    using CYRETIX.Sequoia.Service.Contracts.Responses.Users;
    using CYRETIX.Sequoia.Service.Contracts.UserService.ServiceContracts;

    #endregion

    /// <summary>Provides the external interface into the Consolidation Service. Funcitons performed by the consolidation service.
    /// </summary>
    public partial class ConsolidationService : IConsolidationService
    {
        #region IConsolidationService Members

        /// <summary>
        /// Closes a Consolidation
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// Returns the success and the Consolidation data.
        /// </returns>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public CloseConsolidationMucrResponse CloseConsolidationMucr(CloseConsolidationMucrRequest request)
        {
            var response = new CloseConsolidationMucrResponse();

            IConsolidationData consolidationData;

            try
            {
                var allConsolidations = this.m_DomainEntitiesProvider.CreateEntityBuilder<IConsolidationData>().Equal(x => x.Mucr, request.Mucr);

                consolidationData =
                    this.m_DomainEntitiesProvider.CreateEntityListBuilder<IConsolidationData>().AddOnly(allConsolidations).BuildEntities().FirstOrDefault();

                this.m_DomainEntitiesProvider.Save<IConsolidationData>(consolidationData);

                response.Success = true;
            }
            catch (Exception ex)
            {
                var wrappedEx = ExceptionWrappingHelper.GetTypedFaultException(ex);

                var reason = new FaultReason(wrappedEx.Detail.ExceptionMessage);

                var principalName = OperationContext.Current.ServiceSecurityContext.PrimaryIdentity.Name;

                Logger.ErrorException(string.IsNullOrEmpty(principalName) ? reason.ToString() : string.Concat(reason, " Source User: ", principalName), ex);

                throw wrappedEx;
            }

            return response;
        }

        /// <summary>
        /// Get a list of available consolidation for a CTC Movement
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// A list of Consolidation and Success.
        /// </returns>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAvailableConsolidationsForCtcMovementResponse GetAvailableConsolidationsForCtcMovement(
            GetAvailableConsolidationsForCtcMovementRequest request)
        {
            var response = new GetAvailableConsolidationsForCtcMovementResponse();
            List<IConsolidationData> consolidationDatas;

            try
            {
                var exactConsolidationMatch = this.m_DomainEntitiesProvider.CreateEntityBuilder<IConsolidationData>().Equal(x => x.Mucr, request.MucrToMatch);

                var allConsolidations = this.m_DomainEntitiesProvider.CreateEntityBuilder<IConsolidationData>()
                                            .Equal(x => x.ConsolidationTypeId, request.ConsolidationTypeId)
                                            .Equal(x => x.DeletedOn, null)
                                            .Constraint(x => x.ConsolidationDirection, "=", -1);

                consolidationDatas =
                    exactConsolidationMatch.Or(allConsolidations)
                                           .BuildEntities()
                                           .ToList();
            }
            catch (Exception ex)
            {
                var wrappedEx = ExceptionWrappingHelper.GetTypedFaultException(ex);

                var reason = new FaultReason(wrappedEx.Detail.ExceptionMessage);

                var principalName = OperationContext.Current.ServiceSecurityContext.PrimaryIdentity.Name;

                Logger.ErrorException(string.IsNullOrEmpty(principalName) ? reason.ToString() : string.Concat(reason, " Source User: ", principalName), ex);

                throw wrappedEx;
            }

            if (consolidationDatas != null && consolidationDatas.Any())
            {
                response.AvailableConsolidations = consolidationDatas;
            }

            return response;
        }

        /// <summary>
        /// Processes the failure for consolidation finalisation not updating status group due to an error when the cds service
        /// returned a response message.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        [EventRaiser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public ProcessConsolidationFinalisationFailureResponse ProcessConsolidationFinalisationFailure(ProcessConsolidationFinalisationFailureRequest request)
        {
            using (SessionUser.LoadUser(ControllerNames.ConsolidationService))
            {
                var response = new ProcessConsolidationFinalisationFailureResponse();
                IConsolidationData consolidation;

                try
                {
                    var notEmptyUcrConstraint = this.m_DomainEntitiesProvider.CreateEntityBuilder<IConsolidationData>().Equal(x => x.Mucr, request.Mucr);

                    var mustHaveErrorConstraint = this.m_DomainEntitiesProvider.CreateEntityBuilder<IConsolidationData>().Constraint(x => x.Status, "=", 3);

                    consolidation =
                        this.m_DomainEntitiesProvider.CreateEntityListBuilder<IConsolidationData>()
                            .AddAnd(notEmptyUcrConstraint)
                            .AddAnd(mustHaveErrorConstraint)
                            .BuildEntities()
                            .FirstOrDefault();

                    if (consolidation != null)
                    {
                        GenerateCdsFinalisationErrorReport(request, consolidation);

                        response.Success = true;
                    }
                    else
                    {
                        Logger.Warn(x => x.Message("Consolidation not found or doesn't have a Finalisation Failure Status for ucr [{0}]", request.Ucr));
                    }
                }
                catch (Exception ex)
                {
                    var wrappedEx = ExceptionWrappingHelper.GetTypedFaultException(ex);

                    var reason = new FaultReason(wrappedEx.Detail.ExceptionMessage);

                    var principalName = OperationContext.Current.ServiceSecurityContext.PrimaryIdentity.Name;

                    Logger.ErrorException(string.IsNullOrEmpty(principalName) ? reason.ToString() : string.Concat(reason, " Source User: ", principalName), ex);

                    throw wrappedEx;
                }

                return response;
            }
        }

        /// <summary>
        /// Gets Consolidation Tasks
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// the consolidation tasks
        /// </returns>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetConsolidationTasksResponse GetConsolidationTasks(GetConsolidationTasksRequest request)
        {
            var response = new GetConsolidationTasksResponse();

            IList<IConsolidationTaskData> consolidationTaskData;

            IConsolidationData eagerFetchedRelations;

            IConsolidationHouseConsignmentData eagerFetchedHouseConsignmentRelations;

            try
            {
                consolidationTaskData = request.Constraint != null ? this.m_DomainEntitiesProvider.CreateQuery<IConsolidationTaskData>(request.Constraint) : null;

                if (consolidationTaskData != null && consolidationTaskData.Any())
                {
                    var localReferenceNumbers = consolidationTaskData.Select(x => x.Ucr)
                        .Where(x => !string.IsNullOrWhiteSpace(x))
                        .Distinct()
                        .ToList();

                    var constraint = this.m_DomainEntitiesProvider.CreateEntityBuilder<ICdsDeclarationData>()
                        .Constraint(x => x.LocalReferenceNumber, EntityBuilderConstants.InList, localReferenceNumbers);
                    
                    var cdsDeclarationData = this.m_DomainEntitiesProvider.CreateEntityListBuilder<ICdsDeclarationData>().AddOnly(constraint).WithCriteria(
                                             criteria =>
                                             criteria.LeftJoin(x => x.CdsStatus,
                                                               x => x.CdsDeclarations).Eager(x => x.Lookup)
                                                     .LeftJoin(x => x.CdsStatus, x => x.CdsDeclarations).Inner
                                                     .LeftJoin(x => x.Lookup,
                                                               x => x.CdsStatus).Eager(x => x.CdsStatusGroup)
                                         ).BuildEntities();

                    const string WhereClauseForConsolidation = "Id IN (SELECT [ConsolidationId] FROM [dbo].[TfrmSeqProConsolidationDetails] WHERE StatusGroupId = 3)";

                    eagerFetchedRelations =
                        this.m_DomainEntitiesProvider.CreateEntityListBuilder<IConsolidationData>()
                            .AddOnly(this.m_DomainEntitiesProvider.CreateEntityBuilder<IConsolidationData>().Constraint(WhereClauseForConsolidation).Build())
                            .WithCriteria(
                                          criteria =>
                                          criteria.LeftJoin(x => x.ConsolidationType, x => x.Consolidations)
                                          .Eager(x => x.Lookup)
                                          .LeftJoin(x => x.CVLEquipmentType, x => x.Consolidations)
                                          .Eager(x => x.Lookup)
                                          .LeftJoin(x => x.CVLContainerType, x => x.Consolidations)
                                          .Eager(x => x.Lookup)
                                          .LeftJoin(x => x.ConsolidationStatus, x => x.Consolidations)
                                          .Eager(x => x.Lookup))
                                  .BuildEntities()
                                  .FirstOrDefault();

                    if (eagerFetchedRelations != null)
                    {
                        response.AvailableConsolidations.Add(eagerFetchedRelations);
                    }

                    var houseConsignmentWhereClause = this.m_DomainEntitiesProvider
                        .CreateEntityBuilder<IConsolidationHouseConsignmentData>()
                        .Constraint(x => x.Ucr, EntityBuilderConstants.InList, localReferenceNumbers)
                        .Build();

                    eagerFetchedHouseConsignmentRelations =
                        this.m_DomainEntitiesProvider.CreateEntityListBuilder<IConsolidationHouseConsignmentData>()
                           .AddOnly(houseConsignmentWhereClause)
                           .WithCriteria(criteria => criteria.LeftJoin(x => x.Consolidation,
                                                                          x => x.ConsolidationHouseConsignments)
                                                                          .Eager(x => x.Lookup)
                                                                          .LeftJoin(x => x.Consolidation,
                                                                                    x => x.ConsolidationHouseConsignments)
                                                                          .LeftJoin(x => x.ConsolidationType, x => x.Consolidations)
                                                                          .Eager(x => x.Lookup)
                                                                          .LeftJoin(x => x.CVLEquipmentType, x => x.Consolidations)
                                                                          .Eager(x => x.Lookup)
                                                                          .LeftJoin(x => x.CVLContainerType, x => x.Consolidations)
                                                                          .Eager(x => x.Lookup)
                                                                          .LeftJoin(x => x.ConsolidationStatus, x => x.Consolidations)
                                                                          .Eager(x => x.Lookup))
                           .BuildEntities().FirstOrDefault();

                    if (eagerFetchedHouseConsignmentRelations != null)
                    {
                        response.AvailableConsolidations.Add(eagerFetchedHouseConsignmentRelations.Consolidation);
                    }

                    var correspondingConsolidations = new List<IConsolidationData>();

                    foreach (var consolidationTaskDatum in consolidationTaskData)
                    {
                        string where;

                        var compareConsolidationTaskData = consolidationTaskDatum;

                        if (string.IsNullOrEmpty(consolidationTaskDatum.LocalReferenceNumber))
                        {
                            where = string.Format("LocalReferenceNumber IS NULL AND Mucr = '{0}'", EscapeSqlLiteral(compareConsolidationTaskData.Mucr));
                        }
                        else
                        {
                            where = string.Format("LocalReferenceNumber = '{0}'", EscapeSqlLiteral(consolidationTaskDatum.LocalReferenceNumber));
                        }

                        var consolidations = this.m_DomainEntitiesProvider.CreateQuery<IConsolidationData>(where);

                        if (!consolidations.Any())
                        {
                            correspondingConsolidations.AddRange(
                                from consolidationData in
                                    this.m_DomainEntitiesProvider.CreateQuery<IConsolidationData>(
                                        string.Format(
                                            "[Consolidations].[MUCR] = '{0}' AND [ConsolidationDirection] = -1",
                                            EscapeSqlLiteral(compareConsolidationTaskData.Mucr))).ToList()
                                where
                                    !consolidationData.DeletedOn.HasValue
                                select consolidationData);
                        }
                        else
                        {
                            correspondingConsolidations.AddRange(consolidations);
                        }
                    }

                    correspondingConsolidations.AddRange(from cdsDeclaration in cdsDeclarationData
                        from consignmentInfo in
                            cdsDeclaration.NotFinalTransitConsignments.Where(
                                x => !x.ConsolidationId.Equals(Guid.Empty))
                        where cdsDeclaration.ConsolidationId != Guid.Empty
                        select this.m_DomainEntitiesProvider.Get<IConsolidationData>(cdsDeclaration.ConsolidationId));
                    
                    response.AvailableConsolidations.AddRange(correspondingConsolidations);
                }
            }
            catch (Exception ex)
            {
                var wrappedEx = ExceptionWrappingHelper.GetTypedFaultException(ex);

                var reason = new FaultReason(wrappedEx.Detail.ExceptionMessage);

                var principalName = OperationContext.Current.ServiceSecurityContext.PrimaryIdentity.Name;

                Logger.ErrorException(string.IsNullOrEmpty(principalName) ? reason.ToString() : string.Concat(reason, " Source User: ", principalName), ex);

                throw wrappedEx;
            }

            return response;
        }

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

        /// <summary>
        /// Gets the consolidation tasks for a consignment.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// Returns the consolidation tasks for a shipment.
        /// </returns>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetConsolidationTasksForShipmentResponse GetConsolidationTasksForShipment(GetConsolidationTasksForShipmentRequest request)
        {
            var response = new GetConsolidationTasksForShipmentResponse();

            IConsolidationTaskData consolidationTaskData = null;

            try
            {
                var constraint = this.m_DomainEntitiesProvider.CreateEntityBuilder<IConsolidationTaskData>()
                                     .Constraint(x => x.Ucr, "=", request.ConsignmentUcr);

                consolidationTaskData =
                    this.m_DomainEntitiesProvider.CreateEntityListBuilder<IConsolidationTaskData>().AddOnly(constraint).BuildEntities().FirstOrDefault();

                if (consolidationTaskData != null)
                {
                    const string WhereClauseForConsolidation =
                        "Id IN (SELECT [ConsolidationId] FROM [dbo].[TfrmSeqProConsolidationDetails] WHERE StatusGroupId = 3)";

                    var eagerFetchedRelations =
                        this.m_DomainEntitiesProvider.CreateEntityListBuilder<IConsolidationData>()
                            .AddOnly(this.m_DomainEntitiesProvider.CreateEntityBuilder<IConsolidationData>().Constraint(WhereClauseForConsolidation).Build())
                            .WithCriteria(
                                          criteria =>
                                          criteria.LeftJoin(x => x.ConsolidationType, x => x.Consolidations)
                                                  .Eager(x => x.Lookup)
                                                  .LeftJoin(x => x.CVLEquipmentType, x => x.Consolidations)
                                                  .Eager(x => x.Lookup)
                                                  .LeftJoin(x => x.CVLContainerType, x => x.Consolidations)
                                                  .Eager(x => x.Lookup)
                                                  .LeftJoin(x => x.ConsolidationStatus, x => x.Consolidations)
                                                  .Eager(x => x.Lookup))
                            .BuildEntities()
                            .FirstOrDefault();

                    if (eagerFetchedRelations != null)
                    {
                        response.Consolidation = eagerFetchedRelations;
                        return response;
                    }

                    if (!string.IsNullOrEmpty(consolidationTaskData.Ucr))
                    {
                        var consolidations = this.m_DomainEntitiesProvider.CreateQuery<IConsolidationData>(
                            string.Format("LocalReferenceNumber = '{0}'", EscapeSqlLiteral(consolidationTaskData.Ucr)));

                        if (consolidations.Any())
                        {
                            response.Consolidation = consolidations.FirstOrDefault();
                            return response;
                        }

                        var cdsDeclarationData = this.m_DomainEntitiesProvider.CreateQuery<ICdsDeclarationData>(
                            string.Format("WHERE LocalReferenceNumber = '{0}'", EscapeSqlLiteral(consolidationTaskData.Ucr)));

                        if (cdsDeclarationData != null && cdsDeclarationData.Any())
                        {
                            var consignmentInfo = cdsDeclarationData.FirstOrDefault().NotFinalTransitConsignments.Where(x => !x.ConsolidationId.Equals(Guid.Empty)).ToList();

                            if (consignmentInfo.Any() && !consignmentInfo.FirstOrDefault().ConsolidationId.Equals(Guid.Empty))
                            {
                                response.Consolidation = this.m_DomainEntitiesProvider.Get<IConsolidationData>(consignmentInfo.FirstOrDefault().ConsolidationId);
                                return response;
                            }

                            const string WhereClauseByStatusCode = "WHERE Code = 6";

                            var constraintBuilder =
                                this.m_DomainEntitiesProvider.CreateEntityListBuilder<ICdsDeclarationStatus>()
                                    .AddOnly(
                                        this.m_DomainEntitiesProvider.CreateEntityBuilder<ICdsDeclarationStatus>()
                                            .Constraint(WhereClauseByStatusCode)
                                            .Build());

                            var eagerStatus =
                                constraintBuilder.WithCriteria(
                                    criteria =>
                                        criteria.LeftJoin(x => x.Lookup, x => x.CdsDeclarationStatuses).Eager(x => x.Lookup))
                                                 .BuildEntities()
                                                 .FirstOrDefault();

                            if (eagerStatus != null)
                            {
                                IConsolidationData consolidation =
                                    this.m_DomainEntitiesProvider.CreateSequoiaEntity<IConsolidationData>();

                                consolidation.ConsolidationTypeId = eagerStatus.Lookup.LookupId;

                                response.Consolidation = consolidation;
                            }
                        }

                        //// Retrieve Ics declaration.
                        //// Aop has no access to datacontainer so add user 
                        //// session for request.
                        using (SessionUser.LoadUser(ControllerNames.ConsolidationService))
                        {
                            var query = new SequoiaQuery(string.Format("[LocalReferenceNumber] = '{0}'", EscapeSqlLiteral(consolidationTaskData.Ucr)));
                            var icsDeclInformation = IcsDeclarationServiceClient.GetIcsDeclarations(query);
                            if (icsDeclInformation != null && icsDeclInformation.Any())
                            {
                                var icsDeclarationId = icsDeclInformation.FirstOrDefault().IcsDeclarationId;
                                var icsDeclarations = m_DomainEntitiesProvider.CreateEntityListBuilder<IIcsConsignmentTask>()
                                                      .Equal(s => s.IcsDeclarationId, icsDeclarationId)
                                                      .Equal(x => x.DeletedOn, null)
                                                      .BuildEntities().ToList();
                                if (icsDeclarations.Any())
                                {
                                    var icsDeclaration = icsDeclarations.First();
                                    var icsConsolidations =
                                        this.m_DomainEntitiesProvider.CreateQuery<IConsolidationData>(
                                            string.Format(
                                                "LocalReferenceNumber = '{0}'",
                                                EscapeSqlLiteral(icsDeclaration.IcsDeclarationId)));
                                    if (icsConsolidations.Any())
                                    {
                                        response.Consolidation = icsConsolidations.FirstOrDefault();
                                    }
                                    else
                                    {
                                        var icsCdsConsignment =
                                            this.m_DomainEntitiesProvider.CreateEntityListBuilder<ICdsIcsConsignment>()
                                            .Equal(s => s.LocalReferenceNumber, icsDeclaration.IcsDeclarationId)
                                            .BuildEntities().ToList();
                                        if (icsCdsConsignment.Any())
                                        {
                                            var icsConsignment = icsCdsConsignment.First();
                                            var confirmationConsolidations =
                                                this.m_DomainEntitiesProvider.CreateQuery<IConsolidationData>(
                                                    string.Format(
                                                        "LocalReferenceNumber = '{0}'",
                                                        EscapeSqlLiteral(icsConsignment.CdsConsignmentData.LocalReferenceNumber)));
                                            if (confirmationConsolidations.Any())
                                            {
                                                response.Consolidation = confirmationConsolidations.FirstOrDefault();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var wrappedEx = ExceptionWrappingHelper.GetTypedFaultException(ex);

                var reason = new FaultReason(wrappedEx.Detail.ExceptionMessage);

                var principalName = OperationContext.Current.ServiceSecurityContext.PrimaryIdentity.Name;

                Logger.ErrorException(string.IsNullOrEmpty(principalName) ? reason.ToString() : string.Concat(reason, " Source User: ", principalName), ex);

                throw wrappedEx;
            }

            return response;
        }

        /// <summary>
        /// The consolidation task service request.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public LinkIcsDeclarationToConsolidationResponse LinkIcsDeclarationToConsolidation(LinkIcsDeclarationToConsolidationRequest request)
        {
            var response = new LinkIcsDeclarationToConsolidationResponse();
            try
            {
                var builder = this.m_DomainEntitiesProvider.CreateEntityListBuilder<IConsolidationTaskData>();

                builder.Equal(x => x.IcsDeclarationId, request.IcsDeclarationId);

                var results = builder.BuildEntities();

                if (results == null || results.Count == 0)
                {
                    var consolidationTask = m_DomainEntitiesProvider.CreateEntityListBuilder<IIcsConsignmentTask>()
                                                                    .Equal(m => m.IcsDeclarationId, request.IcsDeclarationId)
                                                                    .Equal(x => x.DeletedOn, null)
                                                                    .BuildEntities().FirstOrDefault();

                    if (consolidationTask != null)
                    {
                        var icsEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier(consolidationTask);

                        var consolidationEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidationData>(request.ConsolidationId.GetValueOrDefault());

                        if (!EntityLinkingServiceClient.IsEntityLinked<IConsolidationData>(consolidationEntityId) ||
                            !EntityLinkingServiceClient.IsEntityLinked<IIcsConsignmentTask>(icsEntityId))
                        {
                            EntityLinkingServiceClient.LinkEntities(consolidationEntityId, icsEntityId);
                            response.Success = true;
                        }
                    }
                }
                else
                {
                    const string ConsolidationCannotBeLinked = "Local reference number : [{0}] cannot be linked to the ICS Consolidation because it exists in the CRM system for the MUCR : [{1}]";
                    const string TrucidationCannotBeLinked = "Local reference number : [{0}] cannot be linked to the ICS Consolidation because it exists in the Trucidation system for the MUCR : [{1}]";

                    response.ConsolidationDataForSelectedLocalReference = results.FirstOrDefault();

                    if (response.ConsolidationDataForSelectedLocalReference.ImportedFrom.Equals(DataSource.Crm))
                    {
                        response.LocalReferenceAlreadyExists = string.Format(CultureInfo.CurrentCulture, ConsolidationCannotBeLinked, response.ConsolidationDataForSelectedLocalReference.LocalReferenceNumber, response.ConsolidationDataForSelectedLocalReference.Mucr);
                    }
                    else
                    {
                        response.LocalReferenceAlreadyExists = string.Format(CultureInfo.CurrentCulture, TrucidationCannotBeLinked, response.ConsolidationDataForSelectedLocalReference.LocalReferenceNumber, response.ConsolidationDataForSelectedLocalReference.Mucr);
                    }

                    response.Success = false;
                }
            }
            catch (Exception ex)
            {
                var wrappedEx = ExceptionWrappingHelper.GetTypedFaultException(ex);

                var reason = new FaultReason(wrappedEx.Detail.ExceptionMessage);

                var principalName = OperationContext.Current.ServiceSecurityContext.PrimaryIdentity.Name;

                Logger.ErrorException(string.IsNullOrEmpty(principalName) ? reason.ToString() : string.Concat(reason, " Source User: ", principalName), ex);

                throw wrappedEx;
            }

            return response;
        }

        /// <summary>
        /// The GetConsolidationLinkedToIcsDeclarationResponse service request.
        /// </summary>
        /// <param name="request">
        /// The GetConsolidationLinkedToIcsDeclarationResponse request.
        /// </param>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetConsolidationLinkedToIcsDeclarationResponse GetConsolidationLinkedToIcsDeclaration(GetConsolidationLinkedToIcsDeclarationRequest request)
        {
            var response = new GetConsolidationLinkedToIcsDeclarationResponse();
            try
            {
                const string ChildEntityTypeName = "Ics.IcsConsignmentTask";

                var enitityIdentifier = new EntityIdentifier { EntityId = request.IcsDeclarationId, EntityTypeName = ChildEntityTypeName };

                var parentEntityIdentifier = EntityLinkingServiceClient.GetConsolidationForLinkedCdsConsignment(enitityIdentifier);

                if (parentEntityIdentifier != null)
                {
                    response.Consolidation = this.m_DomainEntitiesProvider.CreateEntityListBuilder<IConsolidationData>()
                                                                          .Equal(x => x.ConsolidationId, parentEntityIdentifier.Id)
                                                                          .BuildEntities().FirstOrDefault();

                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                var wrappedEx = ExceptionWrappingHelper.GetTypedFaultException(ex);

                var reason = new FaultReason(wrappedEx.Detail.ExceptionMessage);

                var principalName = OperationContext.Current.ServiceSecurityContext.PrimaryIdentity.Name;

                Logger.ErrorException(string.IsNullOrEmpty(principalName) ? reason.ToString() : string.Concat(reason, " Source User: ", principalName), ex);

                throw wrappedEx;
            }

            return response;
        }

        /// <summary>
        /// The consolidation task service request.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public UnlinkIcsDeclarationFromConsolidationResponse UnlinkIcsDeclarationFromConsolidation(UnlinkIcsDeclarationFromConsolidationRequest request)
        {
            var response = new UnlinkIcsDeclarationFromConsolidationResponse();
            try
            {
                const string ChildEntityTypeName = "Ics.IcsConsignmentTask";

                var enitityIdentifier = new EntityIdentifier { EntityId = request.IcsDeclarationId, EntityTypeName = ChildEntityTypeName };

                var parentEntityIdentifier = EntityLinkingServiceClient.GetConsolidationForLinkedCdsConsignment(enitityIdentifier);

                if (parentEntityIdentifier != null)
                {
                    EntityLinkingServiceClient.UnlinkEntities(parentEntityIdentifier, enitityIdentifier);
                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                var wrappedEx = ExceptionWrappingHelper.GetTypedFaultException(ex);

                var reason = new FaultReason(wrappedEx.Detail.ExceptionMessage);

                var principalName = OperationContext.Current.ServiceSecurityContext.PrimaryIdentity.Name;

                Logger.ErrorException(string.IsNullOrEmpty(principalName) ? reason.ToString() : string.Concat(reason, " Source User: ", principalName), ex);

                throw wrappedEx;
            }

            return response;
        }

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

            this.SerialiseAndSendReferenceData(referenceData);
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
