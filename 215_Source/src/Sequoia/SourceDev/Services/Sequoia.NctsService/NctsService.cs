using PostSharp.Reflection;
using PostSharp.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation.Exceptions;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.NctsService.NctsService.Mappers.InjectionRules;
using CYRETIX.Sequoia.Service.Common.CachingHandler;
using CYRETIX.Sequoia.Service.Common.DynamicProxies;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CommonService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts.Aggregates;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts.Entities;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts.Extensions;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using Microsoft.Practices.Unity;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.NctsService.NctsService.Mappers.Extensions;
using Omu.ValueInjecter;
using EntityFactory = CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts.EntityFactory;

namespace CYRETIX.Sequoia.NctsService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class NctsService : INctsService
    {
        public NctsService(IUnityContainer unityContainer,
                           ISequoiaEntityLookupService lookupService,
                           IDomainEntitiesProvider domainEntitiesProvider,
                           IPersistenceManagerFactory persistenceManagerFactory,
                           IServiceClientFactory serviceClientFactory,
                           IClientIdentityService clientIdentityService,
                           INctsDataProvider dataProvider,
                           IXmlSerialization serializer,
                           IXmlSerialization xmlSerialization)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_PersistenceManagerFactory = persistenceManagerFactory;
            m_ServiceClientFactory = serviceClientFactory;
            m_DataProvider = dataProvider;
            m_Serializer = serializer;
            m_XmlSerialization = xmlSerialization;
            m_ClientIdentityService = clientIdentityService;
        }

        #region Private

        private IPublisherServiceClient PublisherService
        {
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        private readonly ISequoiaEntityLookupService        m_LookupService;
        private readonly IUnityContainer                    m_UnityContainer;
        private readonly IDomainEntitiesProvider            m_DomainEntitiesProvider;
        private readonly IPersistenceManagerFactory         m_PersistenceManagerFactory;
        private readonly IServiceClientFactory              m_ServiceClientFactory;
        private readonly INctsDataProvider                  m_DataProvider;
        private readonly IXmlSerialization                  m_Serializer;
        private readonly IClientIdentityService             m_ClientIdentityService;

        private IPublisherServiceClient                     m_PublisherService;
        private INctsSpecialMentionData                     m_SpecialMentionOfInterest;
        private readonly IXmlSerialization                  m_XmlSerialization;

        #endregion
        #region INctsService Members

        #region Create Declaration

        /// <summary>
        /// Creates the declaration.
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns></returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateDeclarationResponse CreateDeclaration(CreateDeclarationRequest request)
        {
            try
            {
                #region Mapping

                var contact = request.Contact.Map();

                var customsSpecificInformation = request.CustomsSpecificInformation.Map();

                var declarationDetails = request.DeclarationDetails.Map();

                NctsTrader freightBillPayer = null;
                if (request.FreightBillPayer != null)
                    freightBillPayer = request.FreightBillPayer.Map();

                ICollection<INctsCargo> shipmentItems = null;
                if (request.ShipmentItems != null)
                    shipmentItems = request.ShipmentItems.Map().WhereNotNull().ToCollection();

                var simplifiedProcedureDetails = request.SimplifiedProcedureDetails.Map();

                var specialMention = request.SpecialMention.Map();

                IList<INctsTransportEquipment> transportEquipments = null;
                if (request.TransportEquipments != null)
                    transportEquipments = request.TransportEquipments.Map().WhereNotNull().ToArray();
                #endregion

                var persistenceManager = m_PersistenceManagerFactory.CreatePersistenceManager();

                var dateOfCreation = m_DataProvider.GetDatabaseTimestamp().TimeOfDay;
                var today = m_DataProvider.GetDate();

                var countryCache = new Dictionary<string, int?>();

                var declaration = declarationDetails.Declaration.ToABI<NctsDeclaration>();
                declaration.LocalReferenceNumber = NctsFunctions.GenerateRandomLocalReference(persistenceManager);
                declaration.DateOfPreparation = NctsFunctions.GetDateOfPreparation(persistenceManager, today, out dateOfCreation);
                declaration.TimeOfPreparation = dateOfCreation;

                declaration.LastModifiedBy = m_ClientIdentityService.User;
                declaration.LastModifiedComputerName = m_ClientIdentityService.Machine;

                #region Statuses

                declaration.StatusCode = "1"; // NEW
                declaration.StatusDescription = "NEW";

                declaration.AisStatusCode = m_LookupService.GetExportAisStatus().NewStatusCode;
                declaration.AisStatusDescription = declaration.AisStatusCode == null ? null : ExportAisStatus._GetDescriptionFor(declaration.AisStatusCode);

                declaration.ArrivalAisStatusCode = m_LookupService.GetArrivalAisStatus().NewStatusCode;
                declaration.ArrivalAisStatusDescription = declaration.ArrivalAisStatusCode == null
                                              ? null
                                              : ArrivalAisStatus._GetDescriptionFor(declaration.ArrivalAisStatusCode);
                #endregion

                #region Declares

                if (customsSpecificInformation.DeclaredAtOfficeOfExitCode != null)
                {
                    // Map the redundant fields from the lookup/principle
                    var customsOfficeOfDestination = m_LookupService.GetCustomsOffice(
                        customsSpecificInformation.DeclaredAtOfficeOfExitCode);

                    declaration.DeclaredAtOfficeOfExitName = customsOfficeOfDestination.Name;
                }
                #endregion

                #region Declaration details (declaration)

                declaration.NctsDeclarationId = declarationDetails.Declaration.Identifier;
                declaration.AisTraderId = declarationDetails.Declaration.AisTraderId;
                declaration.NctsProcedureId = request.ProcedureId;
                #endregion

                var movement = declarationDetails.Movement.ToABI<NctsMovement>();

                #region Movement

                movement.ForwardingAgentContact = contact.ForwardingAgentContact;
                movement.ForwardingAgentName = contact.ForwardingAgentName;
                movement.OfficeOfDepartureCode = customsSpecificInformation.OfficeOfDepartureCode;
                movement.OfficeOfDepartureName = customsSpecificInformation.OfficeOfDepartureName;

                movement.OfficeOfDestinationCode = customsSpecificInformation.OfficeOfDestinationCode;
                movement.OfficeOfDestinationName = customsSpecificInformation.OfficeOfDestinationName;

                movement.OfficeOfTransitCode = customsSpecificInformation.OfficeOfTransitCode;
                movement.OfficeOfTransitName = customsSpecificInformation.OfficeOfTransitName;

                movement.PrincipalTraderEmail = contact.PrincipalTraderEmail;
                movement.PrincipalTraderNumber = contact.PrincipalTraderNumber;

                movement.FreightBillPayerAddress = freightBillPayer != null ? freightBillPayer.Address : null;
                movement.FreightBillPayerName = freightBillPayer != null ? freightBillPayer.TraderName : null;
                movement.FreightBillPayerNatureOfTransaction = freightBillPayer != null ? freightBillPayer.NatureOfTransaction.ToString() : null;

                movement.TypeOfLocationQualifier = declarationDetails.ConsignmentDestination.TypeIndicationQualifier;
                movement.IdentificationOfLocation = declarationDetails.ConsignmentDestination.LocationIdentification;

                movement.IsSimplifiedProceduresUsed = simplifiedProcedureDetails != null;

                if (specialMention != null)
                {
                    movement.SpecialMentionDescription =
                        declarationDetails.Declaration.ConsignmentDestinationCountryAreaCode +
                        specialMention.SpecialMention;

                    if (specialMention.IsLinkedToOffice)
                        movement.SpecialMentionTransportDocumentReference = customsSpecificInformation
                            .OfficeOfDestinationCode;
                }

                movement.DocumentDate = (request.TransportDocumentDate ??
                                        (request.TransportDocumentDateIndicator == 1
                                            ? today
                                            : DateTime.MinValue));

                movement.GoodsItemTotalNumberOfPieces = shipmentItems != null
                                                            ? Convert.ToString(shipmentItems.Count)
                                                            : null;

                movement.DateOfPresentation = DateTime.ParseExact(request.ReceivedCustomsPresentationDate,
                                                                  "yyyyMMdd", null).Date;

                movement.GoodsItemNumber = string.Join(",", shipmentItems.Select(nsi => nsi.GoodsItemNumber).ToArray());

                if (shipmentItems.Any(i => i.IsPartialLoad))
                    movement.GoodsItemNumber += ",PARTLOAD";

                movement.GoodsItemDescription = string.Join(",",
                                               (shipmentItems.Select(nsi => nsi.GoodsDescription))
                                               .Where(x => x != null && x.Trim() != "")
                                               .Select(x => x.Trim())
                                               .ToArray());

                movement.DocumentNumber = m_XmlSerialization.SerializeToXMl(declaration);


                #region Freight Bill Payer details (movement)

                movement.FreightBillPayerCountryCode = freightBillPayer != null && freightBillPayer.CountryCode != null
                                                           ? freightBillPayer.CountryCode
                                                           : null;
                movement.FreightBillPayerNoOfTransaction = freightBillPayer != null
                                                               ? freightBillPayer.NatureOfTransaction.ToString()
                                                               : null;
                #endregion


                #region IsPartialLoad
                TableDataProviderMapHelper.GetCountryDataProvider().Map(() =>
                {
                    if (shipmentItems.Any(i => i.IsPartialLoad))
                    {
                        movement.IsPartialLoad = true;
                        var shipment = shipmentItems.FirstOrDefault();
                        if (shipment != null)
                        {
                            if (shipment.ConsigmentCountryCode != null

                                )
                                movement.ConsignmentCountryCode = shipment.ConsigmentCountryCode;
                            movement.ConsignmentCountryRegionCode = m_LookupService.GetCountry(shipment.TYPE_E)
                                .Region;
                        }
                    }
                    else
                    {
                        movement.IsPartialLoad = false;
                    }
                });
                #endregion

                #region Declares

                if (!string.IsNullOrWhiteSpace(movement.TypeOfLocationQualifier))
                {
                    if (movement.TypeOfLocationQualifier == "C" ||
                        movement.TypeOfLocationQualifier == "D" ||
                        movement.TypeOfLocationQualifier == "X")
                    {
                        var customsOfficeOfDestination = m_LookupService.GetCustomsOffice(movement.IdentificationOfLocation);

                        movement.SuggestedDestinationCustomsOfficeSubsidaryCode = customsOfficeOfDestination.SubsidiarySuffix;
                        movement.SuggestedDestinationCustomsOfficeLocationName = customsOfficeOfDestination.Name;
                        movement.SuggestedDestinationCustomsOfficeLocationCode = (movement.IdentificationOfLocation != null && movement.IdentificationOfLocation.Length == 3
                                                                     ? "000" + movement.IdentificationOfLocation
                                                                     : movement.IdentificationOfLocation) + customsOfficeOfDestination.SubsidiarySuffix;

                        movement.SuggestedDestinationCustomsOfficeAddress = customsOfficeOfDestination.Address;
                    }
                    else
                    {
                        movement.SuggestedDestinationCustomsOfficeSubsidaryCode = null;
                        movement.SuggestedDestinationCustomsOfficeLocationName = null;
                        movement.SuggestedDestinationCustomsOfficeLocationCode = null;

                        movement.SuggestedDestinationCustomsOfficeAddress = null;
                    }
                }
                #endregion
                #endregion

                if (specialMention != null)
                {
                    movement.DestinationCountryCode  = declarationDetails.Movement.DestinationCountryCode;
                    movement.DestinationCountryName  = declarationDetails.Movement.DestinationCountryName;

                    movement.SpecialMentionFreeText = specialMention.SpecialMention;
                    movement.SpecialMentionTypeCode = specialMention.SpecialMentionTypeCode;

                    movement.SpecialMentionCountryCode = declarationDetails.Declaration.ConsignmentDestinationCountryAreaCode;
                }

                movement.LastModifiedBy = m_ClientIdentityService.User;
                movement.LastModifiedComputerName = m_ClientIdentityService.Machine;

                string functionalError = null;
                var transportEquipmentFunctionalErrors = GetTransportEquipmentFunctionalErrors(transportEquipments, persistenceManager);

                if (simplifiedProcedureDetails != null)
                    functionalError = NctsFunctions.SimplifedProcedureCheck(simplifiedProcedureDetails.AuthorizationNumber,
                                                                            simplifiedProcedureDetails.LocalReferenceNumber,
                                                                            dateOfCreation, persistenceManager);

                #region Declares

                // Offices of transit - used by the external status on the maintenance screens.
                if (customsSpecificInformation.OfficeOfTransitCode != null
                    && customsSpecificInformation.OfficeOfTransitCode2 != null
                    && customsSpecificInformation.OfficeOfTransitCode3 != null
                    && customsSpecificInformation.OfficeOfTransitCode4 != null
                    && customsSpecificInformation.OfficeOfTransitCode5 != null
                    )
                {
                    movement.OfficeOfTransit1Code = customsSpecificInformation.OfficeOfTransitCode + " " +
                                       customsSpecificInformation.OfficeOfTransitName;
                    movement.OfficeOfTransit2Code = customsSpecificInformation.OfficeOfTransitCode2 + " " +
                                       customsSpecificInformation.OfficeOfTransitName2;
                    movement.OfficeOfTransit3Code = customsSpecificInformation.OfficeOfTransitCode3 + " " +
                                       customsSpecificInformation.OfficeOfTransitName3;
                    movement.OfficeOfTransit4Code = customsSpecificInformation.OfficeOfTransitCode4 + " " +
                                       customsSpecificInformation.OfficeOfTransitName4;
                    movement.OfficeOfTransit5Code = customsSpecificInformation.OfficeOfTransitCode5 + " " +
                                       customsSpecificInformation.OfficeOfTransitName5;
                }
                #endregion

                var declarationValidationResultCode = NctsFunctions.ValidateDeclarationForProcessingStatus(
                        simplifiedProcedureDetails,
                        specialMention,
                        declarationDetails.SealDetails,
                        movement,
                        declaration,
                        shipmentItems,
                        declarationDetails.ConsignmentDestination.Country,
                        persistenceManager
                        );
                if (declarationValidationResultCode != null)
                    functionalError = functionalError == null
                                          ? declarationValidationResultCode
                                          : functionalError + ", " + declarationValidationResultCode;

                if (!string.IsNullOrEmpty(functionalError))
                {
                    throw CreateFaultExceptionFor(functionalError);
                }

                if (shipmentItems != null)
                {
                    int gcount = 0;
                    foreach (NctsCargo shipment in shipmentItems)
                    {
                        while (countryCache.Count > 10)
                            countryCache.Remove(countryCache.Keys.Last());

                        if (countryCache.ContainsKey(shipment.COU_LOA_SHP) == false)
                        {
                            countryCache[shipment.COU_LOA_SHP] =
                            persistenceManager.GetEntity<ExportCountry>(shipment.COU_LOA_SHP) == null
                            ? persistenceManager.GetEntity<Country>(x => x.LstGNE_SYS_CDE == "EU" && x.CountryCode == shipment.COU_LOA_SHP) == null ? (int?)null : persistenceManager.GetEntity<Country>(x => x.LstGNE_SYS_CDE == "EU" && x.CountryCode == shipment.COU_LOA_SHP).CountryId
                            : (int?)null;
                        }

                        if (countryCache[shipment.COU_LOA_SHP] != null)
                            shipment.COU_LOA_SHP = null;

                        shipment.LOC_GRP_SHP = ++gcount;
                        shipment.NctsMovement = movement;
                        movement.NctsCargoes.Add(shipment);
                    }
                }

                GuardAgainstDuplicateLrn(movement, persistenceManager);

                //Save the declaration in NCTS (database).
                persistenceManager.AddEntity(declaration);

                if (simplifiedProcedureDetails != null)
                    simplifiedProcedureDetails.DeclarationId = declaration.NctsDeclarationId;
                declaration.SimplifiedProcedure = simplifiedProcedureDetails;

                var nctsSeals = declarationDetails.SealDetails;

                if (nctsSeals != null)
                {
                    nctsSeals.ForAll(p =>
                                         {
                                             if (p.LocalReferenceNumber != null)
                                                 p.LocalReferenceNumber = declaration.LocalReferenceNumber;
                                         });
                }

                persistenceManager.AddEntities(nctsSeals);
                var functionalErrors = NctsFunctions.ValidateDeclarationSeals(nctsSeals, shipmentItems,
                    transportEquipmentFunctionalErrors, persistenceManager);

                if (functionalErrors != null)
                {
                    throw CreateFaultExceptionFor(functionalErrors);
                }

                persistenceManager.AddEntity(movement);
                persistenceManager.AddEntities(transportEquipments != null ? transportEquipments.ToArray() : null);

                //Save the Declaration to the Sequoia database
                persistenceManager.SaveChanges();

                #region Queue Update

                TableDataProviderMapHelper.GetNctsDataProvider().Map(() =>
                {
                    int? queueId = m_DataProvider.QueueProcessDeclaration("*", declaration.LocalReferenceNumber,
                                                                   declaration.AisTraderId,
                                                                   declaration.TimeOfPreparation);

                    if (queueId == null)
                    {
                        throw CreateFaultExceptionFor(string.Format("Error queuing new NCTS declaration (lrn: {0})",
                                                                    declaration.LocalReferenceNumber));
                    }
                    declaration.CpsQueueId = queueId;
                });
                #endregion


                persistenceManager.SaveChanges();

                return new CreateDeclarationResponse();
            }
            catch (FaultException<DuplicateMovementLrnFault>)
            {
                throw;
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                return new CreateDeclarationResponse { Fault = functionalfault };
            }
            catch (Exception ex)
            {
                m_DataProvider.LogNctsMessage(ex.Message
                                              + "\nInnerException: " + ex.InnerException
                                              + "\nStack Trace: " + ex.StackTrace);
                throw;
            }
        }
        #endregion

        #region Create Movement

        /// <summary>
        /// Creates the movement.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateMovementResponse CreateMovement(CreateMovementRequest request)
        {
            #region Mapping
            var contact = request.Contact.Map();

            var customsSpecificInformation = request.CustsomSpecificInformation.Map();

            var movementDetails = request.MovementDetails.Map();

            NctsTrader freightBillPayer = null;
            if (request.FreightBillPayer != null)
                freightBillPayer = request.FreightBillPayer.Map();

            ICollection<INctsCargo> shipmentItems = null;
            if (request.ShipmentItems != null)
                shipmentItems = request.ShipmentItems.Map().WhereNotNull().ToCollection();

            var simplifiedProcedureDetails = request.SimplifiedProcedureDetails.Map();

            var specialMention = request.SpecialMention.Map();

            IList<INctsTransportEquipment> transportEquipments = null;
            if (request.TransportEquipments != null)
                transportEquipments = request.TransportEquipments.Map().WhereNotNull().ToArray();
            #endregion

            try
            {
                var persistenceManager = m_PersistenceManagerFactory.CreatePersistenceManager();

                var dateOfCreation = m_DataProvider.GetDatabaseTimestamp().TimeOfDay;
                var today = m_DataProvider.GetDate();

                var countryCache = new Dictionary<string, int?>();

                var movement = movementDetails.ToABI<NctsMovement>();

                movement.DateOfPreparation = NctsFunctions.GetDateOfPreparation(persistenceManager, today, out dateOfCreation);
                movement.TimeOfPreparation = dateOfCreation;

                movement.LastModifiedBy = m_ClientIdentityService.User;
                movement.LastModifiedComputerName = m_ClientIdentityService.Machine;

                #region Statuses
                movement.ExternalStatusKey = "120"; // NCTSStatus._START;

                movement.AisStatusCode = m_LookupService.GetExportAisStatus().NewStatusCode;
                movement.AisStatusDescription = movement.AisStatusCode == null ? null : ExportAisStatus._GetDescriptionFor(movement.AisStatusCode);

                movement.ArrivalAisStatusCode = m_LookupService.GetArrivalAisStatus().NewStatusCode;
                movement.ArrivalAisStatusDescription = movement.ArrivalAisStatusCode == null
                                              ? null
                                              : ArrivalAisStatus._GetDescriptionFor(movement.ArrivalAisStatusCode);
                #endregion

                #region Declares

                if (customsSpecificInformation.DeclaredAtOfficeOfExitCode != null)
                {
                    // Map the redundant fields from the lookup/principle
                    var customsOfficeOfDestination = m_LookupService.GetCustomsOffice(
                        customsSpecificInformation.DeclaredAtOfficeOfExitCode);

                    movement.DeclaredAtOfficeOfExitName = customsOfficeOfDestination.Name;
                }
                #endregion

                #region Movement

                movement.ForwardingAgentContact = contact.ForwardingAgentContact;
                movement.ForwardingAgentName = contact.ForwardingAgentName;
                movement.OfficeOfDepartureCode = customsSpecificInformation.OfficeOfDepartureCode;
                movement.OfficeOfDepartureName = customsSpecificInformation.OfficeOfDepartureName;

                movement.OfficeOfDestinationCode = customsSpecificInformation.OfficeOfDestinationCode;
                movement.OfficeOfDestinationName = customsSpecificInformation.OfficeOfDestinationName;

                movement.OfficeOfTransitCode = customsSpecificInformation.OfficeOfTransitCode;
                movement.OfficeOfTransitName = customsSpecificInformation.OfficeOfTransitName;

                movement.PrincipalTraderEmail = contact.PrincipalTraderEmail;
                movement.PrincipalTraderNumber = contact.PrincipalTraderNumber;

                movement.FreightBillPayerAddress = freightBillPayer != null ? freightBillPayer.Address : null;
                movement.FreightBillPayerName = freightBillPayer != null ? freightBillPayer.TraderName : null;
                movement.FreightBillPayerNatureOfTransaction = freightBillPayer != null ? freightBillPayer.NatureOfTransaction.ToString() : null;

                movement.IsSimplifiedProceduresUsed = simplifiedProcedureDetails != null;

                if (specialMention != null)
                {
                    movement.SpecialMentionDescription = movement.ConsignmentDestinationCountryCode + specialMention.SpecialMention;

                    if (specialMention.IsLinkedToOffice)
                        movement.SpecialMentionTransportDocumentReference = customsSpecificInformation.OfficeOfDestinationCode;
                }

                movement.GoodsItemTotalNumberOfPieces = shipmentItems != null
                                                            ? Convert.ToString(shipmentItems.Count)
                                                            : null;

                movement.GoodsItemNumber = string.Join(",", shipmentItems.Select(nsi => nsi.GoodsItemNumber).ToArray());

                if (shipmentItems.Any(i => i.IsPartialLoad))
                    movement.GoodsItemNumber += ",PARTLOAD";

                movement.GoodsItemDescription = string.Join(",",
                                               (shipmentItems.Select(nsi => nsi.GoodsDescription))
                                               .Where(x => x != null && x.Trim() != "")
                                               .Select(x => x.Trim())
                                               .ToArray());

                movement.DocumentNumber = m_XmlSerialization.SerializeToXMl(movement);

                #region Freight Bill Payer details (movement)

                movement.FreightBillPayerCountryCode = freightBillPayer != null && freightBillPayer.CountryCode != null
                                                           ? freightBillPayer.CountryCode
                                                           : null;
                movement.FreightBillPayerNoOfTransaction = freightBillPayer != null
                                                               ? freightBillPayer.NatureOfTransaction.ToString()
                                                               : null;
                #endregion

                #region IsPartialLoad
                TableDataProviderMapHelper.GetCountryDataProvider().Map(() =>
                {
                    if (shipmentItems.Any(i => i.IsPartialLoad))
                    {
                        movement.IsPartialLoad = true;
                        var shipment = shipmentItems.FirstOrDefault();
                        if (shipment != null)
                        {
                            if (shipment.ConsigmentCountryCode != null

                                )
                                movement.ConsignmentCountryCode = shipment.ConsigmentCountryCode;
                            movement.ConsignmentCountryRegionCode = m_LookupService.GetCountry(shipment.TYPE_E)
                                .Region;
                        }
                    }
                    else
                        movement.IsPartialLoad = false;
                });
                #endregion

                #region Declares

                if (!string.IsNullOrWhiteSpace(movement.TypeOfLocationQualifier))
                {
                    if (movement.TypeOfLocationQualifier == "C" ||
                        movement.TypeOfLocationQualifier == "D" ||
                        movement.TypeOfLocationQualifier == "X")
                    {
                        var customsOfficeOfDestination = m_LookupService.GetCustomsOffice(movement.IdentificationOfLocation);

                        movement.SuggestedDestinationCustomsOfficeSubsidaryCode = customsOfficeOfDestination.SubsidiarySuffix;
                        movement.SuggestedDestinationCustomsOfficeLocationName = customsOfficeOfDestination.Name;
                        movement.SuggestedDestinationCustomsOfficeLocationCode = (movement.IdentificationOfLocation != null && movement.IdentificationOfLocation.Length == 3
                                                                     ? "000" + movement.IdentificationOfLocation
                                                                     : movement.IdentificationOfLocation) + customsOfficeOfDestination.SubsidiarySuffix;

                        movement.SuggestedDestinationCustomsOfficeAddress = customsOfficeOfDestination.Address;
                    }
                    else
                    {
                        movement.SuggestedDestinationCustomsOfficeSubsidaryCode = null;
                        movement.SuggestedDestinationCustomsOfficeLocationName = null;
                        movement.SuggestedDestinationCustomsOfficeLocationCode = null;

                        movement.SuggestedDestinationCustomsOfficeAddress = null;
                    }
                }
                #endregion
                #endregion

                movement.LastModifiedBy = m_ClientIdentityService.User;
                movement.LastModifiedComputerName = m_ClientIdentityService.Machine;

                string functionalError = null;
                var transportEquipmentFunctionalErrors = GetTransportEquipmentFunctionalErrors(transportEquipments, persistenceManager);

                if (simplifiedProcedureDetails != null)
                    functionalError = NctsFunctions.SimplifedProcedureCheck(simplifiedProcedureDetails.AuthorizationNumber,
                                                                            simplifiedProcedureDetails.LocalReferenceNumber,
                                                                            dateOfCreation, persistenceManager);

                #region Declares

                // Offices of transit - used by the external status on the maintenance screens.
                if (customsSpecificInformation.OfficeOfTransitCode != null
                    && customsSpecificInformation.OfficeOfTransitCode2 != null
                    && customsSpecificInformation.OfficeOfTransitCode3 != null
                    && customsSpecificInformation.OfficeOfTransitCode4 != null
                    && customsSpecificInformation.OfficeOfTransitCode5 != null
                    )
                {
                    movement.OfficeOfTransit1Code = customsSpecificInformation.OfficeOfTransitCode + " " +
                                       customsSpecificInformation.OfficeOfTransitName;
                    movement.OfficeOfTransit2Code = customsSpecificInformation.OfficeOfTransitCode2 + " " +
                                       customsSpecificInformation.OfficeOfTransitName2;
                    movement.OfficeOfTransit3Code = customsSpecificInformation.OfficeOfTransitCode3 + " " +
                                       customsSpecificInformation.OfficeOfTransitName3;
                    movement.OfficeOfTransit4Code = customsSpecificInformation.OfficeOfTransitCode4 + " " +
                                       customsSpecificInformation.OfficeOfTransitName4;
                    movement.OfficeOfTransit5Code = customsSpecificInformation.OfficeOfTransitCode5 + " " +
                                       customsSpecificInformation.OfficeOfTransitName5;
                }
                #endregion

                var declarationValidationResultCode = NctsFunctions.ValidateMovementForProcessingStatus(
                        01,
                        simplifiedProcedureDetails,
                        specialMention,
                        movement,
                        shipmentItems,
                        movementDetails.Country,
                        persistenceManager
                        );
                if (declarationValidationResultCode != null)
                    functionalError = functionalError == null
                                          ? declarationValidationResultCode
                                          : functionalError + ", " + declarationValidationResultCode;

                if (!string.IsNullOrEmpty(functionalError))
                {
                    throw CreateFaultExceptionFor(functionalError);
                }

                if (shipmentItems != null)
                {
                    foreach (NctsCargo shipment in shipmentItems)
                    {
                        while (countryCache.Count > 10)
                            countryCache.Remove(countryCache.Keys.Last());

                        if (countryCache.ContainsKey(shipment.COU_LOA_SHP) == false)
                        {
                            countryCache[shipment.COU_LOA_SHP] =
                            persistenceManager.GetEntity<ExportCountry>(shipment.COU_LOA_SHP) == null
                            ? persistenceManager.GetEntity<Country>(x => x.LstGNE_SYS_CDE == "EU" && x.CountryCode == shipment.COU_LOA_SHP) == null ? (int?)null : persistenceManager.GetEntity<Country>(x => x.LstGNE_SYS_CDE == "EU" && x.CountryCode == shipment.COU_LOA_SHP).CountryId
                            : (int?)null;
                        }

                        if (countryCache[shipment.COU_LOA_SHP] != null)
                            shipment.COU_LOA_SHP = null;

                        shipment.NctsMovement = movement;
                        movement.NctsCargoes.Add(shipment);
                    }
                }

                //Take snapshot of movement
                NctsMovementHistory movementLog = AuditLogFunctions.CreateNctsMovementHistory(movement);
                //With the introduction of Lrn unlinking , user can now update the LRN of a movement.
                //IS LRN different? then logically it is a new movement.
                //but the business has a very wierd logic that if lrn is changed and if there is
                //another movement with the new lrn then link it to that exit movement
                //Here our data contract does not tell us if the lrn is changed or not --> so we at service level
                //do not know if the user is trying to just routinely save or if there is lrn change.

                //Check to see if there is a movement already existing with same lrn.
                var lookup = persistenceManager.GetEntity<NctsMovement>(x => x.LocalReferenceEntity == movement.LocalReferenceNumber);
                if (lookup != null)
                {
                    //And the lookup movement is already linked
                    if (lookup.ExitSummaryReference != null)
                    {
                        throw CreateFaultExceptionFor(string.Format("Movement with LRN: {0} is linked with an Exit Summary Declaration and cannot be created", movement.LocalReferenceNumber));
                    }

                    //Link that movement
                    movement.ExitSummaryReference = lookup.ExitSummaryReference;
                }

                persistenceManager.AddEntity(movement);

                var nctsSeals = movementDetails.SealDetails;

                if (nctsSeals != null)
                {
                    nctsSeals.ForAll(p =>
                                         {
                                             if (p.LocalReferenceNumber != null)
                                                 p.LocalReferenceNumber = movement.LocalReferenceNumber;
                                         });
                }

                persistenceManager.AddEntities(nctsSeals);

                var functionalErrors = NctsFunctions.ValidateSealExistence(movement.LocalReferenceNumber, nctsSeals, persistenceManager);

                List<NctsMsgUcr> nctsMsgUcrs = NctsFunctions.ValidateExternalUcr(new List<string> { movement.DeclarationUCR },
                    simplifiedProcedureDetails, persistenceManager) ?? new List<NctsMsgUcr>();

                if (functionalErrors != null)
                    nctsMsgUcrs.Add(functionalErrors);

                persistenceManager.AddEntities(nctsMsgUcrs);

                //Save the Movement and its children
                persistenceManager.SaveChanges();

                return new CreateMovementResponse();
            }
            catch (FaultException<DuplicateMovementLrnFault>)
            {
                throw;
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                return new CreateMovementResponse { Fault = functionalfault };
            }
            catch (Exception ex)
            {
                m_DataProvider.LogNctsMessage(ex.Message
                                              + "\nInnerException: " + ex.InnerException
                                              + "\nStack Trace: " + ex.StackTrace);
                throw;
            }
        }
        #endregion

        #region Movement lrn linking

        private void GuardAgainstDuplicateLrn(INctsMovement movementDomainObject, PersistenceManager persistenceManager)
        {
            var query = new RdbQuery(typeof(NctsMovement),
                                     NctsMovementDataRow.LocalReferenceEntityColumn,
                                     EntityQueryOp.EQ,
                                     movementDomainObject.LocalReferenceNumber);
            query.AddClause(NctsMovementDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);

            var existingMovementBusinessObject =
                persistenceManager.GetEntity<NctsMovement>(query, QueryStrategy.DataSourceOnly);

            if (BusinessObjectFunctions.IsBusinessObjectNull(existingMovementBusinessObject))
            {
                return;
            }
            throw new FaultException<DuplicateMovementLrnFault>
                (new DuplicateMovementLrnFault(),
                 new FaultReason(string.Format("NCTS Movement with LRN {0} already exists",
                                               movementDomainObject.LocalReferenceNumber)));
        }

        #endregion

        #region Link Declaration To Movement

        /// <summary>
        /// Links the declaration to movement.
        /// </summary>
        /// <param name="request">The request.</param>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public void LinkDeclarationToMovement(LinkDeclarationToMovementRequest request)
        {
            try
            {
                PersistenceManager persistenceManager = m_PersistenceManagerFactory.CreatePersistenceManager();
                persistenceManager.DisableChangeTracking();
                NctsDeclaration declarationDataEntity = DataStoreFunctions.QueryForDataStoreSimplifiedProcedure(persistenceManager, request.DeclarationLocalReferenceNumber);
                if (declarationDataEntity == null)
                {
                    m_DataProvider.LogNctsMessage(String.Format("Declaration with lrn [{0}] does not exist.", request.DeclarationLocalReferenceNumber));
                    return;
                }

                NctsMovement movementDataEntity = DataStoreFunctions.QueryForDataStoreMovement(persistenceManager, request.MovementLocalReferenceNumber);
                if (movementDataEntity == null)
                {
                    m_DataProvider.LogNctsMessage(String.Format("Movement with lrn [{0}] does not exist.", request.MovementLocalReferenceNumber));
                    return;
                }

                if (movementDataEntity.SimplifiedProcedure != null)
                {
                    m_DataProvider.LogNctsMessage(String.Format("Movement has linked declaration already, lrn [{0}]", request.DeclarationLocalReferenceNumber));
                    return;
                }

                movementDataEntity.SimplifiedProcedure = declarationDataEntity.SimplifiedProcedure;
                movementDataEntity.IsSimplifiedProceduresUsed = true;
                movementDataEntity.LastModifiedBy = m_ClientIdentityService.User;
                movementDataEntity.LastModifiedComputerName = m_ClientIdentityService.Machine;

                persistenceManager.SaveChanges();

                m_DataProvider.UpdateCpsQueueByTraderAndLrn(new int[] { 6 }, movementDataEntity.LocalReferenceNumber,
                                                            movementDataEntity.AisTraderId, "*", "*");
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                throw new FaultException<FunctionalError>(functionalfault, new FaultReason(functionalfault.Description));
            }
        }
        #endregion

        #region Get Declaration By ID

        /// <summary>
        /// Gets the declaration by id.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeclarationByIdResponse GetDeclarationById(GetDeclarationByIdRequest request)
        {
            try
            {
                #region Validation

                if (string.IsNullOrWhiteSpace(request.Lrn))
                    throw CreateFaultExceptionFor("local reference is empty");
                #endregion


                PersistenceManager persistenceManager = m_PersistenceManagerFactory.CreatePersistenceManager();
                persistenceManager.DisableChangeTracking();

                var result = LoadDeclarationByLocalReference(persistenceManager, request.Lrn);

                if (result == null)
                    throw CreateFaultExceptionFor("Declaration with local reference: " + request.Lrn + " was not found in sequoia's database.");

                return result.AsGetDeclarationByIdReponse();
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                throw new FaultException<FunctionalError>(functionalfault, new FaultReason(functionalfault.Description));
            }
        }
        #endregion

        #region Get Declaration

        /// <summary>
        /// Gets the declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeclarationResponse GetDeclaration(GetDeclarationRequest request)
        {
            try
            {
                PersistenceManager persistenceManager = m_PersistenceManagerFactory.CreatePersistenceManager();
                persistenceManager.DisableChangeTracking();

                #region Validation

                //Test for Invalid Message having Declaration but no Movement request data
                if (request.HasDeclarationButNoMovement)
                    throw CreateFaultExceptionFor(request.CustomsSpecificInformation.DeclaredAtOfficeOfExitCode + request.Declaration.LocalReferenceNumber + " " + "Missing Movement data");

                FaultExceptionWithFault faultWithMessage;
                
                if (!request.ValidateParameters(out faultWithMessage))
                    throw faultWithMessage;
                #endregion Validation

                DateTime lastModified = request.LastModifiedTimestamp ?? DateTime.Now.AddYears(-50);

                var declarationRequest = request.Declaration;
                var declaration = persistenceManager.GetEntity<CYRETIX.Sequoia.Common.Domain.Entities.Declaration>(d => (d.LocalReferenceNumber == declarationRequest.LocalReferenceNumber ||
                                                                      d.AisTraderLocalReferenceNumber == declarationRequest.AisReferenceNumber) &&
                                                                     d.LastModifiedTimestamp >= lastModified);
                if (declaration == null)
                    return null;

                var movement = persistenceManager.GetEntity<CYRETIX.Sequoia.Common.Domain.Entities.Movement>(m => (m.LocalReferenceNumber == declarationRequest.LocalReferenceNumber ||
                                                                     m.AisTraderLocalReferenceNumber == declarationRequest.AisReferenceNumber) &&
                                                                     m.LastModifiedTimestamp >= lastModified);
                if (movement != null)
                {
                    movement.SimplifiedProcedureDetails =
                        m_XmlSerialization.DeserializeFromXml<SimplifiedProcedureDetails>(movement.SimplifiedProcedureDetails as string);

                    movement.SpecialMention =
                        m_XmlSerialization.DeserializeFromXml<SpecialMention>(movement.SpecialMention as string);
                }
                return PublisherService.PublishDeclaration(declaration, movement).AsGetDeclarationResponse();
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                throw new FaultException<FunctionalError>(functionalfault, new FaultReason(functionalfault.Description));
            }
        }
        #endregion

        #region Get Declaration Status

        /// <summary>
        /// Gets the declaration status.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeclarationStatusResponse GetDeclarationStatus(GetDeclarationStatusRequest request)
        {
            try
            {
                PersistenceManager persistenceManager = m_PersistenceManagerFactory.CreatePersistenceManager();
                persistenceManager.DisableChangeTracking();

                if (request.TraderAccount == null)
                    throw CreateFaultExceptionFor("TraderAccount cannot be null");

                DataTable historyData = m_DataProvider.GetNctsMessageHistory(
                    request.TraderAccount,
                    request.CustomsOfficeOfExit);

                int historyDataLength = historyData.Rows.Count;
                historyData.DefaultView.BeginInit();
                historyData.DefaultView.Sort = "date_time desc";
                historyData.DefaultView.EndInit();

                var historyDataStatusData = new List<ProcessingInformation>();

                if (request.IndicatorOfBacklogStatus.HasValue)
                {
                    List<int?> statuses = null;

                    switch (request.IndicatorOfBacklogStatus.Value)
                    {
                        case 1:
                            statuses = NctsLists.StatusesWithoutError.NctsStatuses.Select(st => (int?)st.StatusNumber).ToList();
                            break;
                        case 2:
                            statuses = NctsLists.StatusesWithException.NctsStatuses.Select(st => (int?)st.StatusNumber).ToList();
                            break;
                        default:
                            break;
                    }

                    if (statuses != null)
                    {
                        for (int i = 0; i < historyDataLength; i++)
                        {
                            DataRowView dataView = historyData.DefaultView[i];

                            int? messageDetails = null;
                            messageDetails = Convert.IsDBNull(dataView.Row["M_D"]) ? (int?)null : Convert.ToInt32(dataView.Row["M_D"]);

                            if (statuses.Contains(messageDetails))
                            {
                                NctsMessageHistory nctsMessageHistory = new NctsMessageHistory(dataView.Row);

                                historyDataStatusData.Add(nctsMessageHistory.AsProcessingInformation(persistenceManager));
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < historyDataLength; i++)
                        {
                            NctsMessageHistory nctsMessageHistory = new NctsMessageHistory(historyData.DefaultView[i].Row);
                            historyDataStatusData.Add(nctsMessageHistory.AsProcessingInformation(persistenceManager));
                        }
                    }
                }
                else
                {
                    // should return blank list
                }

                return new GetDeclarationStatusResponse { ProcessingInformation = historyDataStatusData.ToArray() };
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                throw new FaultException<FunctionalError>(functionalfault, new FaultReason(functionalfault.Description));
            }
        }
        #endregion

        #region Get NCTS Movement Associated Entities

        /// <summary>
        /// Gets the NCTS movement associated entities belonging to the legacy system.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetNctsMovementAssociatedEntitiesResponse GetNctsMovementAssociatedEntities(GetNctsMovementAssociatedEntitiesRequest request)
        {
            try
            {
                DataTable retrieveData = m_DataProvider.GetDeclarationByLocalReference(
                    request.Localrefrence);
                NctsMovement document = retrieveData.AsNctsMovement().FirstOrDefault();

                if (document == null) return null;

                //get associated records from table all_int
                if (document.ExitSummaryReference != null)
                {
                    DataTable retrieveAssociatedRecords =
                        m_DataProvider.GetAllInt2ByExternalLocalRefNum(document.ExitSummaryReference);
                    if (retrieveAssociatedRecords != null)
                    {
                        return new GetNctsMovementAssociatedEntitiesResponse
                        {
                            NctsMovementAssociatedEntities2 = retrieveAssociatedRecords.AsNctsMovementAssociatedEntities().ToArray()
                        };
                    }
                }

                return null;
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                throw new FaultException<FunctionalError>(functionalfault, new FaultReason(functionalfault.Description));
            }
        }
        #endregion

        #region After Declaration Saved

        /// <summary>
        /// Afters the declaration saved.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public AfterDeclarationSavedResponse AfterDeclarationSaved(AfterDeclarationSavedRequest request)
        {
            try
            {
                UpdateNctsMessageAndAllInt(request.TransitDocument,
                                           NctsMessageStatus.DeclarationSaved.StatusNumber, request.DateTime,
                                           request.ErrorMessage, request.ExtendedErrorMessage);

                var movement = new NctsMovement();
                if (movement == null)
                {
                    throw CreateFaultExceptionFor(
                        "Internal Error: DeclarationSaved -> Can't retrieve transit document copy");
                }

                movement.ExternalStatusKey = NctsMessageStatus.DeclarationSaved.StatusNumber;

                var nctsMessageHistory = new NctsMessageHistory
                {
                    NctsMovement =
                        m_DataProvider.GetDeclarationByLocalReference(movement.LocalReferenceNumber).AsNctsMovement().ToList()
                };

                ProcessingInformation[] processingInformation =
                    new[] { nctsMessageHistory.AsProcessingInformation(m_UnityContainer.Resolve<IPersistenceManagerFactory>().CreatePersistenceManager()) };

                if (processingInformation[0] == null)
                {
                    //ensure some data on the record
                    processingInformation[0] = new ProcessingInformation
                    {
                        Lrn = movement.LocalReferenceNumber
                    };
                }
                processingInformation[0].CurrentStatus = new Status(movement.ExternalStatusKey, "Declaration saved");
                processingInformation[0].LastModificationDateTime = request.DateTime;

                var response = new AfterDeclarationSavedResponse
                {
                    Status = processingInformation
                };
                return response;
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                throw new FaultException<FunctionalError>(functionalfault, new FaultReason(functionalfault.Description));
            }
        }

        #endregion

        #region After Arrival Saved

        /// <summary>
        /// Afters the arrival saved.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public AfterArrivalSavedResponse AfterArrivalSaved(AfterArrivalSavedRequest request)
        {
            try
            {
                UpdateNctsMessageAndAllInt(request.TransitDocument,
                                           NctsMessageStatus.ArrivalSaved.StatusNumber, request.DateTime,
                                           request.ErrorMessage, request.ExtendedErrorMessage);

                var movement = new NctsMovement();
                if (movement == null)
                {
                    throw CreateFaultExceptionFor(
                        "Internal Error: ArrivalSaved -> Can't retrieve transit document copy");
                }

                movement.ExternalStatusKey = NctsMessageStatus.ArrivalSaved.StatusNumber;

                var nctsMessageHistory = new NctsMessageHistory
                {
                    NctsMovement =
                        m_DataProvider.GetDeclarationByLocalReference(movement.LocalReferenceNumber).AsNctsMovement().ToList()
                };

                ProcessingInformation[] processingInformation =
                    new[] { nctsMessageHistory.AsProcessingInformation(m_UnityContainer.Resolve<IPersistenceManagerFactory>().CreatePersistenceManager()) };

                if (processingInformation[0] == null)
                {
                    //ensure some data on the record
                    processingInformation[0] = new ProcessingInformation
                    {
                        Lrn = movement.LocalReferenceNumber
                    };
                }
                processingInformation[0].CurrentStatus = new Status(movement.ExternalStatusKey, "Arrival Saved");
                processingInformation[0].LastModificationDateTime = request.DateTime;

                var response = new AfterArrivalSavedResponse
                {
                    Status = processingInformation
                };
                return response;
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                throw new FaultException<FunctionalError>(functionalfault, new FaultReason(functionalfault.Description));
            }
        }
        #endregion

        #region Get Transit Guarantees

        /// <summary>
        /// Gets the transit guarantees.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetTransitGuaranteesResponse GetTransitGuarantees(GetTransitGuaranteesRequest request)
        {
            try
            {
                PersistenceManager persistenceManager = m_PersistenceManagerFactory.CreatePersistenceManager();
                persistenceManager.DisableChangeTracking();

                var transitGuaranteeIdentifiers = persistenceManager.GetEntities<CYRETIX.Sequoia.BusinessObjectModel.ReferenceTransitGuarantee>()
                    .Select(i => i.SecurityCode).ToArray();

                return new GetTransitGuaranteesResponse() { TransitGuaranteeIdentifiers = transitGuaranteeIdentifiers };
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                throw new FaultException<FunctionalError>(functionalfault, new FaultReason(functionalfault.Description));
            }
        }
        #endregion

        #region Get Transit Guarantee

        /// <summary>
        /// Gets the transit guarantee.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetTransitGuaranteeResponse GetTransitGuarantee(GetTransitGuaranteeRequest request)
        {
            try
            {
                var persistenceManager = m_PersistenceManagerFactory.CreatePersistenceManager();
                persistenceManager.DisableChangeTracking();

                var matches = persistenceManager.GetEntities<CYRETIX.Sequoia.BusinessObjectModel.ReferenceTransitGuarantee>()
                    .Where(
                        tg =>
                        tg.SecurityCode == request.TransitGuarantee.Identifier &&
                        (tg.CountryCode == request.TransitGuarantee.CountryCode ||
                        tg.CountryCode == null)).ToArray();

                var matchedTransitGuarantee = matches.FirstOrDefault();

                if (matchedTransitGuarantee == null)
                    return new GetTransitGuaranteeResponse { Fault = null };

                return new GetTransitGuaranteeResponse
                {
                    TransitGuarantee = new TransitGuarantee
                    {
                        CountryCode = matchedTransitGuarantee.CountryCode,
                        Identifier = matchedTransitGuarantee.SecurityCode,
                        TrustLine = matchedTransitGuarantee.AvailableAmount.ToString()
                    }
                };
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                throw new FaultException<FunctionalError>(functionalfault, new FaultReason(functionalfault.Description));
            }
        }

        #endregion

        #region Save Transit Guarantee

        /// <summary>
        /// Saves the transit guarantee.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveTransitGuaranteeResponse SaveTransitGuarantee(SaveTransitGuaranteeRequest request)
        {
            try
            {
                var persistenceManafer = m_PersistenceManagerFactory.CreatePersistenceManager();

                var transitGuarantee = persistenceManafer.GetEntities<CYRETIX.Sequoia.BusinessObjectModel.ReferenceTransitGuarantee>()
                    .FirstOrDefault(tg => tg.SecurityCode == request.TransitGuarantee.Identifier &&
                                          (tg.CountryCode == request.TransitGuarantee.CountryCode
                                           || tg.CountryCode == null));

                if (transitGuarantee == null)
                {
                    throw new FaultException<FunctionalError>(
                        new Errors(ApplicationErrors.CannotUpdateTransitGuarantee)
                            .EvaluateFunctionalError().PopFunctionalError(),
                        new FaultReason("Transit Guarantee identifier is invalid"));
                }

                return null;
            }
            catch (FaultException)
            {
                throw;
            }
            catch (SequoiaCustomException ex)
            {
                FunctionalError functionalfault = ConvertToFunctionalError(ex);
                //do not need full stack type of information for business validation error.
                throw new FaultException<FunctionalError>(functionalfault, new FaultReason(functionalfault.Description));
            }
        }
        #endregion

        #endregion
    }
}
