using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using CYRETIX.Sequoia.Common.Domain.Abstracts;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Events.Query;
using CYRETIX.Sequoia.Common.Domain.Exceptions;
using CYRETIX.Sequoia.Common.Domain.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Query;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Common.Domain.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

#region

using DomainEntitiesProvider = CYRETIX.Sequoia.DataProvider.Contracts.Query.DomainEntitiesProvider;

#endregion


namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : IDeclarationService
    {
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetUnarrivedRoadDeclarationsResponse GetUnarrivedRoadDeclarations(
            GetUnarrivedRoadDeclarationsRequest request)
        {
            var serviceExecutor = new RequestResponseServiceExecutor(
                request.ToExecutionContext(), Logger, DomainEntitiesProvider);

            return serviceExecutor.ExecuteAndGetResponse(
                context =>
                    {
                        IDeclaration declaration =
                            DomainEntitiesProvider.DeclarationRetriever.Retrieve(
                                request.FlatDescriptionMetaDataInformation.KeyPropertyMetaInfoList[0].ToId());

                        return new ServiceResponse<GetUnarrivedRoadDeclarationsResponse>(
                            new GetUnarrivedRoadDeclarationsResponse
                                {
                                    IsRoadDeclarationArrived =
                                        declaration.EntryDate.HasValue &&
                                        declaration.EntryDate.Value != DateTime.MinValue
                                });
                    });
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public ArriveRoadDeclarationsResponse ArriveRoadDeclarations(ArriveRoadDeclarationsRequest request)
        {
            var serviceExecutor = new RequestResponseServiceExecutor(request.ToExecutionContext(), Logger, DomainEntitiesProvider);

            return serviceExecutor.ExecuteAndGetResponse(
                context =>
                    {
                        IGbDeclarationData gbDeclarationData = DomainEntitiesProvider.GbDeclarationDataRetriever.Retrieve(
                            request.FlatDescriptionMetaData.KeyPropertyMetaInfoList[0].ToId());

                        bool updateRequired =
                            gbDeclarationData.EntryDate.HasValue == false ||
                            gbDeclarationData.EntryDate.Value == DateTime.MinValue;

                        if (updateRequired)
                        {
                            DomainEntitiesProvider.GbDeclarationDataRetriever.UpdateOnly(
                                gbDeclarationData, new GbDeclarationDataUpdateActions
                                    {
                                        ArrivalDateTimeUpdateAction = dataRecord =>
                                        dataRecord.ArrivalTime = request.ArrivalTime
                                    });
                        }

                        return new ServiceResponse<ArriveRoadDeclarationsResponse>(
                            new ArriveRoadDeclarationsResponse());
                    });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateDeclarationDefaultsResponse CreateDeclarationDefaults(CreateDeclarationDefaultsRequest request)
        {
            const string GbDeclarationSourceDemsCode = "DMS";

            var serviceExecutor = new RequestResponseServiceExecutor(request.ToExecutionContext(), Logger, DomainEntitiesProvider);

            return serviceExecutor.ExecuteAndGetResponse(
               context =>
                   {
                       IDeclarationSource declarationSource =
                           DomainEntitiesProvider.DeclarationSourceRetriever.GetSingle(
                               "Code = '{0}'".ToFormat(GbDeclarationSourceDemsCode),
                               setup => setup.EagerLoad(declaration => declaration.SourceName));

                       IGbDeclarationData newDeclaration = DomainEntitiesProvider.GbDeclarationDataRetriever.Save(new GbDeclarationData(declarationSource));

                       return new ServiceResponse<CreateDeclarationDefaultsResponse>(
                           new CreateDeclarationDefaultsResponse
                               {
                                   Primary = new DataContractTranslator().GetDataContract(newDeclaration.ToIFlatView<IGbDeclaration>()) as FlatViewDataContract,
                                   DataContractIdentifier = newDeclaration.Id.ToDataContractIdentifier()
                               });
                   });
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDeclarationItemCountAssociatedToShipmentsRespose GetDeclarationItemCountAssociatedToShipments(
            GetDeclarationItemCountAssociatedToShipmentsRequest request)
        {
            var serviceExecutor = new RequestResponseServiceExecutor(
                request.ToExecutionContext(), Logger, DomainEntitiesProvider);

            return serviceExecutor.ExecuteAndGetResponse(
                context =>
                    {
                        IHaveIdentity shipment =
                            DomainEntitiesProvider.ShipmentRetriever.Retrieve(
                                request.FlatDescriptionMetaDataInformation.KeyPropertyMetaInfoList[0].ToId());

                        HierarchicalQuery query = new HierarchicalQuery().And(
                            new HierarchicalCriteriaBuilder()
                                .DeletedFilter(FilterMode.Exclude)
                                .Search(new Range<ISearchableEntityIdentifier<DeclarationItem>>(
                                            new SearchableEntityIdentifier<DeclarationItem>(
                                                new Range<IHaveIdentity>(shipment)))));

                        return new ServiceResponse<GetDeclarationItemCountAssociatedToShipmentsRespose>(
                            new GetDeclarationItemCountAssociatedToShipmentsRespose
                                {
                                    Count =
                                        DomainEntitiesProvider.DeclarationItemRetriever.GetCount(
                                            query.ToHierarchicalCriteria())
                                });
                    });
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public InterrogateUnclearedImportDeclarationsResponse InterrogateUnclearedImportDeclarations(
            InterrogateUnclearedImportDeclarationsRequest request)
        {
            var serviceExecutor = new RequestResponseServiceExecutor(request.ToExecutionContext(), Logger, DomainEntitiesProvider);

            return serviceExecutor.ExecuteAndGetResponse(
                context =>
                {
                    var uncearedHoldingSearchResult = CanGoUncearedHoldingDeclarations(request);

                    return new ServiceResponse<InterrogateUnclearedImportDeclarationsResponse>(
                            new InterrogateUnclearedImportDeclarationsResponse
                            {
                                CanGoUncearedHolding = uncearedHoldingSearchResult.CanGoUncearedHolding,
                                UncearedHoldingMessage = uncearedHoldingSearchResult.UncearedHoldingMessage,
                                IsExportDeclaration = GetDeclarationType("Is Export", request.DeclarationType),
                                IsSadDeclaration = GetDeclarationType("Is Sad", request.DeclarationType),
                                IsCustomsDeclaration = GetDeclarationType("Is Customs", request.DeclarationType),
                                IsGvmsDeclaration = GetDeclarationType("Is Gvms", request.DeclarationType),
                                IsNwcfDeclaration = GetDeclarationType("Is Nwcf", request.DeclarationType),
                                IsT2Declaration = GetDeclarationType("Is T2", request.DeclarationType),
                                IsTransitDeclaration = GetDeclarationType("Is Transit", request.DeclarationType)
                            });
                 });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateDeclarationStatusByNaturalKeyResponse UpdateDeclarationStatusByNaturalKey(
            UpdateDeclarationStatusByNaturalKeyRequest request)            
        {
            var serviceExecutor = new RequestResponseServiceExecutor(request.ToExecutionContext(), Logger, DomainEntitiesProvider);

            return serviceExecutor.ExecuteAndGetResponse(
                context =>
                    {
                        request.DeclarationStatus.ValidateMandatoryStringProperty(
                            Properties.Resources.GbDeclarationDeclarationStatus);

                        request.DeclarationDemsTypeCode.ValidateMandatoryStringProperty(
                            Properties.Resources.GbDeclarationDeclarationType);

                        request.DeclarationDocumentNumber.ValidateMandatoryStringProperty(
                            Properties.Resources.GbDeclaration_DeclarationDocumentNo);

                       bool isInsertOnMiss = string.Equals(
                            request.DeclarationDemsTypeCode, "EDO", StringComparison.OrdinalIgnoreCase);
                    

                        GbDeclarationEntitySearchCriteria searchCriteria =
       GbDeclarationEntitySearchCriteria.CreateRequestInstance(
           request.DeclarationDocumentNumber, 
           request.DeclarationDemsTypeCode);

                        var responsiblePartyName = request.DeclarantName.GetNullValueIfWhiteSpace();
                        var responsiblePartyTypeCode=
                            responsiblePartyName != null
                                ? request.ResponsiblePartyRoleDemsCode.GetNullValueIfWhiteSpace()
                                : null;
                        var isPostClearance = request.DeclarationStatus == "Cleared";

                        IEnumerable<IGbDeclarationData> declarationResults =
                            DomainEntitiesProvider.GbDeclarationDataRetriever.GetDataWithFlatGbDeclaration(
                                keyDataFilterFactory =>
                                searchCriteria.CreateFluentEntitySearchCriteriaSelector(
                                    keyDataFilterFactory));                                  

                        var declData =  declarationResults.Single();

                        var declarationUpdateActionSet = new GbDeclarationDataUpdateActions();

                        responsiblePartyName.Switch(                
                        s => declarationUpdateActionSet.GetFlatGbDeclarationResponsibleParty(
                            responsiblePartyTypeCode,
                            isInsertOnMiss,
                            request.DeclarantName));

                        declarationUpdateActionSet.UpdateFlatGbDeclarationReferenceDateAction =
                              dataRecord => dataRecord.DeclarationDate =
                                  request.DeclarationDate.ToDateTime();
                        declarationUpdateActionSet.AcceptanceDateUpdateAction =
                            dataRecord => dataRecord.DeclarationAcceptanceDateTime = request.AcceptanceDate.ToDateTime();  
                        declarationUpdateActionSet.QueriedDateUpdateAction =
                            dataRecord => dataRecord.QueriedDate=request.QueryDate.ToDateTime();
                        declarationUpdateActionSet.ReleaseDateUpdateAction =
                            dataRecord => dataRecord.ReleaseDateTime = request.ReleaseDate.ToDateTime();
                        declarationUpdateActionSet.AssessmentDateUpdateAction =
                            dataRecord => dataRecord.AssessmentDateTime = request.AssessmentDate.ToDateTime();
                        declarationUpdateActionSet.DeclarationStatusUpdateAction =
                            dataRecord => dataRecord.DeclarationStatus = request.DeclarationStatus;
                        declarationUpdateActionSet.IndicatorBoolean3UpdateAction =
                            dataRecord => dataRecord.RequiresBondReview =request.RequiresBondReview;
                        
                        if (isPostClearance)
                        {
                            declarationUpdateActionSet.DateTimeUpdateAction13 =
                                dataRecord => dataRecord.DateTime13 = DateTime.Now;
                        }
                        DomainEntitiesProvider.GbDeclarationDataRetriever.UpdateOnly(
                            declData,
                            declarationUpdateActionSet);

                        return new ServiceResponse<UpdateDeclarationStatusByNaturalKeyResponse>(new UpdateDeclarationStatusByNaturalKeyResponse());
                    });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SetManualClearanceStateResponse SetManualClearanceState(SetManualClearanceStateRequest request)
        {
            var serviceExecutor = new RequestResponseServiceExecutor(request.ToExecutionContext(), Logger, DomainEntitiesProvider);

            return serviceExecutor.ExecuteAndGetResponse(
                context =>
                    {
                        IGbDeclarationData declarationData =
                            DomainEntitiesProvider.GbDeclarationDataRetriever.Retrieve(
                                request.FlatDescriptionMetaData.KeyPropertyMetaInfoList[0].ToId());

                        List<string> manualClearanceStateCannotBeModifiedReasons =
                            CanModifyClearanceStatus(declarationData, request.IsCleared);

                        if (manualClearanceStateCannotBeModifiedReasons.Any())
                        {
                            Logger.Debug(
                                x =>
                                x.Message(
                                    "Manual clearance state cannot be modified for DeclarationID: [{0}]",
                                    declarationData.DeclarationId));

                            return new ServiceResponse<SetManualClearanceStateResponse>(
                                new SetManualClearanceStateResponse
                                    {
                                        IsError = true,
                                        ManualClearanceStateCannotBeModifiedReason =
                                            manualClearanceStateCannotBeModifiedReasons.ToModificationReason()
                                    });
                        }

                        DeclarationStatus declarationStatusForCommit;
                        declarationData.SetManualClearanceState(
                            request.IsCleared, out declarationStatusForCommit);

                        return new ServiceResponse<SetManualClearanceStateResponse>(
                            new SetManualClearanceStateResponse
                                {
                                    Primary =
                                        new DataContractTranslator().GetDataContract(
                                            declarationData.ToIFlatView<IGbDeclaration>()) as FlatViewDataContract
                                });
                    });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateDeclarationIcsCodeResponse UpdateDeclarationIcsCode(UpdateDeclarationIcsCodeRequest request)
        {
            var serviceExecutor = new RequestResponseServiceExecutor(request.ToExecutionContext(), Logger, DomainEntitiesProvider);

            return serviceExecutor.ExecuteAndGetResponse(
                context =>
                    {
                        IGbDeclarationData modifiedDeclarationData;

                        request.IcsCode.ValidateMandatoryStringProperty(
                            Properties.Resources.GbDeclarationDataIcsCodeName);

                        var gbDeclarationData =
                            DomainEntitiesProvider.GbDeclarationDataRetriever.Retrieve(
                                request.FlatDescriptionMetaData.KeyPropertyMetaInfoList[0].ToId());

                        var lookupService = context.Units.Resolve<ILookupService>();

                        var icsCodeLookup = lookupService.GetSingleLookup<IIcsCodeLookup>("IcsCode = '{0}'".ToFormat(request.IcsCode.Replace("'", "''")));
                        var icsCodeId = icsCodeLookup == null ? (long?)null : icsCodeLookup.Id;            
                        if (icsCodeId == null)
                        {
                            Logger.Debug(
                            x =>
                            x.Message(
                                "Invalid ICS code for DeclarationID: [{0}]",
                                gbDeclarationData.DeclarationId));

                            return new ServiceResponse<UpdateDeclarationIcsCodeResponse>(
                            new UpdateDeclarationIcsCodeResponse
                            {
                                DataContractIdentifier = gbDeclarationData.Id.ToDataContractIdentifier(),
                                IsError = true,
								UnableToUpdateCodeUserErrorMessage = Properties.Resources.IcsCodeDoesNotExistMessage
                            });
                        }
                        DomainEntitiesProvider.GbDeclarationDataRetriever.UpdateOnly(
                                   gbDeclarationData, new GbDeclarationDataUpdateActions
                                   {
                                       IcsCodeIdUpdateAction = dataRecord =>
                                       {
                                           dataRecord.IcsCodeId = icsCodeId;
                                       }
                                   });
                        modifiedDeclarationData = gbDeclarationData;

                        return new ServiceResponse<UpdateDeclarationIcsCodeResponse>(
                            new UpdateDeclarationIcsCodeResponse
                                {
                                    DataContractIdentifier = modifiedDeclarationData.Id.ToDataContractIdentifier()
                                });
                    });
        }

        #region PublishEvents
        private  void PublishDeclarationClearanceNotification(IGbDeclaration declaration, IEntityIdentifier declarationIdentifier)
        {
            Logger.Debug(x => x.Message("Gathering required information to publish declarationClearanceNotification for DeclarationID: [{0}]", declaration.Id));

            DeclarationClearanceNotificationPayload declarationClearanceNotification =
                new DeclarationClearanceNotificationPayloadGenerator(
                    EntityLinkingServiceClient,
                    JobServiceClient,
                    DomainEntitiesProvider)
                        .GetClearanceNotificationEventPayload(declaration, declarationIdentifier);

            Logger.Debug(x => x.Message("About to publish declarationClearanceNotification for DeclarationID: [{0}]", declaration.Id));

            var publisher = new PublisherServiceClient();
            publisher.PublishMessageSync(
                new PublicationMessage
                    {
                       Content = m_XmlSerialization.SerializeObjectToXml(declarationClearanceNotification),
                       Recepient = "multicast",
                       EventOperation = "declarationClearanceNotification"
                    });
        }

    
        private void PublishJobLinksUpdateEvent(IEntityIdentifier jobIdentifier)
        {
            new PublisherServiceClient().PublishMessageSync(
                new PublicationMessage
                {
                    Sender = "DeclarationService",
                    EventOperation = "jobLinksUpdate",
                    Recepient = "multicast",
                    Content = jobIdentifier.BinarySerializeObject(),                        
                });
        }

        #endregion PublishEvents

        private List<string> CanModifyClearanceStatus(IGbDeclarationData declarationData, bool isCleared)
        {
            var cannotModifyReasons = new List<string>();

            //Verify declaration state
            if (isCleared &&
                !new[] { "Accepted", "Accepted and queried", "Accepted and permitted to progress" }.Contains(
                    declarationData.DeclarationStatus))
            {
                cannotModifyReasons.Add(Properties.Resources.CannotSetManualClearanceInvalidStateMessage);
            }

            //Verify if declaration type is IMPORT
            var declarationTypeLookup = m_LookupService.GetSingleLookup<IDeclarationTypeLookup>("Id = '{0}'".ToFormat(declarationData.DeclarationTypeId));

            if (!declarationTypeLookup.IsImport)
            {
                cannotModifyReasons.Add(Properties.Resources.CannotSetManualClearanceDeclarationTypeNotImport);
            }

            Logger.Debug(x => x.Message("Invoking entity linking service to get agent inventory linked to DeclarationID: [{0}]", declarationData.DeclarationId));

            var agentLinking = EntityLinkingServiceClient.GetAgentInventoryLinkedToDeclaration(declarationData.DeclarationId);

            if (agentLinking != null)
            {
                cannotModifyReasons.Add(Properties.Resources.CannotSetManualClearanceWhenAssociatedToAgentInventory);
            }

            if (!isCleared)
            {
                if (declarationData.PreClearanceDeclarationStatusId.HasValue == false)
                {
                    cannotModifyReasons.Add(
                        Properties.Resources.CannotUnsetManualClearanceWhenDeclarationWasNotManuallyCleared);
                }                
            }

            return cannotModifyReasons;
        }
    }
}
