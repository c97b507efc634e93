/*
 * Builds new transit declarations, arrivals and unloading remarks for a movement by asking the
 * gateway service client for a draft and then completing that draft locally. Each public build
 * method converts the request into domain objects and calls a private Invoke wrapper. The wrapper
 * turns errors returned by the gateway into a typed fault and a missing document into an
 * exception. The build method then fills in default sub-objects the draft lacks, adds values such
 * as the declarant EORI from the organisation, and maps the result to a DTO for the response. The
 * declaration path also turns associated entities into CDS declaration identifiers and
 * post-processes house consignments for duty, VAT, guarantee and job reference documents. Service
 * clients are created lazily through the factory and kept only for the life of one per-call
 * instance.
 */
namespace CYRETIX.Sequoia.CtcBuilderService {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.PotentialDutyAndVat;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
    using CYRETIX.Sequoia.Server.Client.NctsService;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Contracts.CtcBuilderService;
    using CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks;
    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.CtcBuilderService.Impl;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

        /// <summary>
        /// PerCall gives every incoming request its own instance, so the lazily created service
        /// clients below are reused only within a single request and never shared between requests.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
        [ServiceBoundaryErrorHandler]
        public class CtcBuilderService : ICtcBuilderService {
            
            /// <summary>
            /// One static logger for the whole type, created once from the declaring type and
            /// shared by every per-call instance.
            /// </summary>
            private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

            #pragma warning disable SA1401 // Fields should be private
            /// <summary>
            /// Used only to resolve the duty and VAT calculator each time a declaration's house
            /// consignments are processed.
            /// </summary>
            private readonly IUnityContainer m_UnityContainer;

            private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
            
            #pragma warning restore SA1401 // Fields should be private
            /// <summary>
            /// Source of every service client below; the clients are asked for on first use rather
            /// than in the constructor, so a request that never needs a client never creates it.
            /// </summary>
            private readonly IServiceClientFactory m_ServiceClientFactory;
            /// <summary>
            /// Backing fields for the lazy client properties; each stays null until its property is
            /// first read.
            /// </summary>
            private IUserServiceClient m_UserServiceClient;
            private IHeliosGatewayServiceClient m_HeliosGatewayServiceClient;

            private INctsServiceClient m_NctsServiceClient;

            /// <summary>
            /// Supplies consignee, consignor and gross mass data for a shipment, job or CDS
            /// declaration when identifiers are built for the gateway call.
            /// </summary>
            private readonly IAssociatedEntitiesProvider m_AssociatedEntitiesProvider;
            
            #pragma warning disable SA1401 // Fields should be private
            /// <summary>
            /// Backing field for the CdsServiceClient property, filled on the first call that needs
            /// an offline export declaration.
            /// </summary>
            private ICdsDeclarationServiceClient m_DalrivikServiceClient;
            #pragma warning restore SA1401 // Fields should be private
            
            /// <summary>
            /// Used both for CRM account relations on declarations and for looking up accounts by
            /// shortcode on arrivals.
            /// </summary>
            private readonly ISequoiaEntityLookupService m_LookupService;
                                
            /// <summary>
            /// Lazy accessors: the null-coalescing assignment fetches a client from the factory on
            /// first read and returns the cached one on later reads within the same instance.
            /// </summary>
            private IHeliosGatewayServiceClient HeliosGatewayServiceClient {
                get { return m_HeliosGatewayServiceClient ?? (m_HeliosGatewayServiceClient = m_ServiceClientFactory.GetServiceClient<IHeliosGatewayServiceClient>()); }
            }
            
            private IUserServiceClient UserServiceClient {
                get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
            }

            private INctsServiceClient NctsServiceClient {
                get { return m_NctsServiceClient ?? (m_NctsServiceClient = m_ServiceClientFactory.GetServiceClient<INctsServiceClient>()); }
            }

            private ICdsDeclarationServiceClient CdsServiceClient {
                get { return m_DalrivikServiceClient ?? (m_DalrivikServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
            }

            
            /// <summary>
            /// All dependencies are injected; nothing is called here, so construction cannot fail
            /// on an unreachable remote service.
            /// </summary>
            public CtcBuilderService(
                IUnityContainer unityContainer,
                IDomainEntitiesProvider domainEntitiesProvider,
                IServiceClientFactory serviceClientFactory,
                IAssociatedEntitiesProvider mAssociatedEntitiesProvider,
                ISequoiaEntityLookupService lookupService) {
                m_UnityContainer = unityContainer;
                m_DomainEntitiesProvider = domainEntitiesProvider;
                m_ServiceClientFactory = serviceClientFactory;
                m_AssociatedEntitiesProvider = mAssociatedEntitiesProvider;
                m_LookupService = lookupService;
            }
            
            /// <summary>
            /// The operation itself does not demand a transaction scope; the TransactionallyScoped
            /// aspect on the next line decides how the call is wrapped.
            /// </summary>
            [OperationBehavior(TransactionScopeRequired = false)]
            [TransactionallyScoped]
            public BuildNewCtcDeclarationResponse BuildNewCtcDeclaration(BuildNewCtcDeclarationRequest request) {
                // The request's AssociatedMovement is dereferenced right away, so a request
                // without a movement fails here before any remote call.
                Logger.Debug(x => x.Message("Processing request to build a new CTC Declaration associated to movement with LRN: [{0}]", request.AssociatedMovement.LocalReferenceNumber));

                ICtcMovement associatedMovement = request.AssociatedMovement.ToDomain(m_DomainEntitiesProvider);

                IList<ICtcMovementAssociatedEntity> associatedEntities = request.AssociatedEntities
                    .Select(x => x.ToDomain(m_DomainEntitiesProvider))
                    .ToList();

                // Only entities without an agent inventory identifier become CDS declaration
                // identifiers for the gateway; agent inventory entities are handled separately
                // after the declaration is built. An empty request list yields an empty identifier
                // list, which passes the check below.
                List<CdsDeclarationIdentifier> cdsDeclarationIdentifiers = associatedEntities
                    .Where(x => x.AgentInventoryIdentifier == null)
                    .Select(x => CreateCdsDeclarationIdentifierFromEntityType(x))
                    .ToList();

                // Rejects the whole request before the gateway call if any identifier lacks a
                // group identifier, so no partial declaration is built.
                if (cdsDeclarationIdentifiers.Any(x => string.IsNullOrEmpty(x.GroupIdentifier))) {
                    Logger.Warn(x => x.Message("One or more of the GroupIdentifiers could not be determined."));
                    throw new InvalidOperationException("One or more of the GroupIdentifiers could not be determined. See logs");
                }

                // Either returns a non-null declaration or throws; a gateway validation failure
                // reaches the caller as a CtcBuildDeclarationValidationFault.
                ICtcDeclaration ctcDeclarationBuildResult =
                    InvokeHeliosGatewayToBuildCtcDeclaration(associatedMovement, cdsDeclarationIdentifiers, request.TemplateName);

                // The trader reference from the caller's movement overwrites whatever the gateway
                // put on the draft.
                ctcDeclarationBuildResult.TraderReference = associatedMovement.TraderReference;

                IOrganisation organisation = UserServiceClient.GetOrganisation();

                // Null-conditional chain: no organisation or no EORI leaves DeclarantEori null
                // instead of throwing; a present EORI is trimmed, so " GB123 " becomes "GB123".
                ctcDeclarationBuildResult.DeclarantEori = organisation?.Eori?.Trim();

                // A draft with no house consignments gets one default house containing one default
                // item, so the processing loop below always has a list to walk.
                if (ctcDeclarationBuildResult.HouseConsignments == null || !ctcDeclarationBuildResult.HouseConsignments.Any()) {
                    InstantiateSubordinateDomainObjects(ctcDeclarationBuildResult);
                }

                // Must run after the defaulting above, because it iterates HouseConsignments
                // directly. It uses all associated entities, including agent inventory ones, when
                // matching MRNs to job references.
                ProcessAndPopulateHouseConsignmentsWithLogicWhichCanOnlyBeCalculatedFromSequoia(ctcDeclarationBuildResult.HouseConsignments, associatedEntities);

                // The holder TIN is filled from the default principal only when a TIR holder with
                // party information exists and its TIN is empty; a TIN already set by the gateway
                // is kept.
                if (ctcDeclarationBuildResult.TirHolder?.PartyInformation != null &&
                    string.IsNullOrEmpty(ctcDeclarationBuildResult.TirHolder.PartyInformation.TradersIdentityNumber)) {
                    ctcDeclarationBuildResult.TirHolder.PartyInformation.TradersIdentityNumber = GetHolderOfTransitProcedureFromDefaultPrinciple();
                }

                // Relates CRM accounts to the declaration after the house consignments and holder
                // TIN have been completed above.
                new CtcDeclarationCrmAccountRelations(m_LookupService).RelateAccounts(ctcDeclarationBuildResult);

                // Entities that carry an agent inventory identifier, the complement of those
                // turned into CDS identifiers earlier.
                List<ICtcMovementAssociatedEntity> agentInventoryEntities = associatedEntities
                    .Where(y => y.AgentInventoryIdentifier != null)
                    .ToList();

                // The agent inventory builder runs only when such entities exist and works on the
                // already completed declaration in place.
                if (agentInventoryEntities.Any()) {
                    new CtcDeclarationBuilderFromAgentInventory(m_ServiceClientFactory, m_DomainEntitiesProvider)
                        .BuildCtcDeclarationFromAgentInventory(ctcDeclarationBuildResult, agentInventoryEntities);
                }

                // BuildErrors is always empty here, because any gateway errors have already been
                // thrown as a fault.
                return new BuildNewCtcDeclarationResponse {
                    BuildErrors = new List<string>(),
                    CtcDeclaration = ctcDeclarationBuildResult.ToDto()
                };
            }

            /// <summary>
            /// Maps one associated entity to a CDS declaration identifier. Type picks which id
            /// forms the group identifier and which provider method supplies party data; parties
            /// and reference numbers are then copied across.
            /// </summary>
            private CdsDeclarationIdentifier CreateCdsDeclarationIdentifierFromEntityType(ICtcMovementAssociatedEntity associatedEntity) {
                Logger.Debug(x => x.Message("About to map associated entity domain object to CDS declaration identifier"));

                var identifierToCreate = new CdsDeclarationIdentifier();
                ParentEntityData associatedEntityData = null;
                // Type is matched exactly and case-sensitively; any other value, null included,
                // reaches the default branch and aborts the whole build.
                switch (associatedEntity.Type) {
                    // Consolidation shares the Shipment branch, so both produce a "Shipment_"
                    // group identifier and read data through the shipment identifier.
                    case "Consolidation":
                    case "Shipment":
                        // With an Id of 42 this gives "Shipment_42"; a missing identifier or Id
                        // gives just "Shipment_", which is still not empty.
                        identifierToCreate.GroupIdentifier = string.Format("Shipment_{0}", associatedEntity.ShipmentIdentifier?.Id);
                        associatedEntityData = m_AssociatedEntitiesProvider.GetDataFromShipment(associatedEntity.ShipmentIdentifier);
                        break;
                    case "Job":
                        identifierToCreate.GroupIdentifier = string.Format("Job_{0}", associatedEntity.JobIdentifier?.Id);
                        associatedEntityData = m_AssociatedEntitiesProvider.GetDataFromJob(associatedEntity.JobIdentifier);
                        break;
                    case "Declaration":
                        identifierToCreate.GroupIdentifier = string.Format("Declaration_{0}", associatedEntity.CdsDeclarationIdentifier?.Id);
                        associatedEntityData = m_AssociatedEntitiesProvider.GetDataFromCdsDeclaration(associatedEntity.CdsDeclarationIdentifier);
                        break;
                    default:
                        // The message is formatted eagerly and then passed as the whole log text.
                        Logger.Error(x => x.Message(string.Format("Unable to determine Group Identifier {0} for {1}", associatedEntity.Type, typeof(ICtcMovementAssociatedEntity))));
                        throw new InvalidOperationException(string.Format("Unable to determine Group Identifier {0} for {1}", associatedEntity.Type, typeof(ICtcMovementAssociatedEntity)));
                }

                // Copies consignee and consignor from the parent data when present; the provider
                // may return null, which leaves both unset.
                PopulateAssociatedParties(associatedEntityData, identifierToCreate);

                // Entities with an offline export declaration identifier get their MRN and LRN
                // from the CDS service; all others use the entity's own references.
                if (associatedEntity.CdsOleDeclarationIdentifier != null) {
                    PopulateIdentifierFromCdsOle(associatedEntity, identifierToCreate, associatedEntityData);
                } else {
                    identifierToCreate.MovementReferenceNumber = associatedEntity.MovementReferenceNumber;
                    identifierToCreate.LocalReferenceNumber = associatedEntity.LocalReferenceNumber;
                }

                return identifierToCreate;
            }

            /// <summary>
            /// Builds the offline export part of the identifier from the entity's MRN, UCR and the
            /// parent's gross mass, then, when the CDS service finds a matching declaration, takes
            /// the MRN and LRN from that declaration.
            /// </summary>
            private void PopulateIdentifierFromCdsOle(ICtcMovementAssociatedEntity associatedEntity, CdsDeclarationIdentifier identifierToCreate, ParentEntityData parentEntityData) {
                identifierToCreate.CdsOfflineExportDeclaration = new CdsOfflineExportDeclarationIdentifier {
                    MovementReferenceNumber = associatedEntity.MovementReferenceNumber,
                    UniqueConsignmentReference = associatedEntity.DeclarationUcr,
                    GrossMass = parentEntityData?.GrossMass
                };

                Logger.Debug(x => x.Message("Calling CDS declaration service to GetCdsOfflineExportAssociatedDeclaration by MRN: [{0}]", associatedEntity.MovementReferenceNumber));
                var offlineExportAssociatedDeclaration = CdsServiceClient.GetCdsOfflineExportAssociatedDeclaration(associatedEntity.MovementReferenceNumber);
                // When no declaration is found, MovementReferenceNumber and LocalReferenceNumber
                // on the identifier stay unset and only the nested offline export identifier
                // carries the MRN.
                if (offlineExportAssociatedDeclaration != null) {
                    Logger.Debug(x => x.Message("Populating identifier to create, from CDS Offline Export Associated Declaration with MRN: [{0}]", offlineExportAssociatedDeclaration.MovementReferenceNumber));
                    identifierToCreate.MovementReferenceNumber = offlineExportAssociatedDeclaration.MovementReferenceNumber;
                    identifierToCreate.LocalReferenceNumber = offlineExportAssociatedDeclaration.LocalReferenceNumber;
                }
            }

            /// <summary>
            /// Static helper that sets each party only when the source has one, leaving the
            /// identifier's existing values otherwise; a null parent data changes nothing.
            /// </summary>
            private static void PopulateAssociatedParties(ParentEntityData parentEntityData, CdsDeclarationIdentifier identifierToCreate) {
                if (parentEntityData?.Consignee != null) {
                    identifierToCreate.Consignee = parentEntityData.Consignee;
                }

                if (parentEntityData?.Consignor != null) {
                    identifierToCreate.Consignor = parentEntityData.Consignor;
                }
            } // end of method PopulateAssociatedParties()
                        
            /// <summary>
            /// Calls the gateway and gives back only a usable declaration: returned errors become a
            /// typed fault that carries the error list, and a result without a declaration becomes
            /// an InvalidOperationException.
            /// </summary>
            private ICtcDeclaration InvokeHeliosGatewayToBuildCtcDeclaration(
                ICtcMovement associatedMovement, List<CdsDeclarationIdentifier> cdsDeclarationIdentifiers, string templateName) {
                BuildCtcDeclarationResult buildCtcDeclarationResult;
                try {
                    buildCtcDeclarationResult = HeliosGatewayServiceClient.BuildCtcDeclaration(associatedMovement.LocalReferenceNumber, associatedMovement.TraderReference, cdsDeclarationIdentifiers, templateName);

                    // A null error collection is treated the same as an empty one.
                    if (buildCtcDeclarationResult.Errors != null && buildCtcDeclarationResult.Errors.Any()) {
                        Logger.Error(x => x.Message("Errors returned after invoking HeliosGatewayServiceClient to BuildCtcDeclaration."));

                        // The fault carries the gateway's error strings so the caller receives
                        // them as validation errors rather than a generic failure.
                        throw new FaultException<CtcBuildDeclarationValidationFault>(
                            new CtcBuildDeclarationValidationFault {ValidationErrors = buildCtcDeclarationResult.Errors.ToList()},
                            "Helios failed to build declaration");
                    }

                    if (buildCtcDeclarationResult.Declaration == null) {
                        Logger.Error(x => x.Message("No Declaration on BuildCtcDeclarationResult after invoking HeliosGatewayServiceClient to BuildCtcDeclaration."));
                        throw new InvalidOperationException("No Declaration on buildCtcDeclarationResult");
                    }
                } catch (Exception ex) {
                    Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to BuildCtcDeclaration. See error logs")
                                       .Exception(ex));

                    // The bare throw rethrows the original exception with its stack trace and
                    // type, so the FaultException still reaches the service boundary as a typed
                    // fault.
                    throw;
                }

                return buildCtcDeclarationResult.Declaration;
            } // end of method InvokeHeliosGatewayToBuildCtcDeclaration()

            /// <summary>
            /// Chooses the holder TIN from the default principal: its declaration trader identity
            /// when non-empty, else the linked account's EORI, else null. For example, identity ""
            /// with account EORI "GB1" returns "GB1".
            /// </summary>
            private string GetHolderOfTransitProcedureFromDefaultPrinciple() {
                Logger.Debug(x => x.Message("About to invoke NCTS service to get default principle to set holder of transit procedure TIN"));
                var defaultPrinciple = NctsServiceClient.GetDefaultPrinciple();
                if (defaultPrinciple == null) {
                    Logger.Debug(x => x.Message("Default principle does not exist. Unable to set holder of transit procedure TIN"));
                    // Returning null here makes the caller write null into a TIN that was already
                    // null or empty.
                    return null;
                }

                if (!string.IsNullOrEmpty(defaultPrinciple.NctsDeclarationTraderIdentity)) {
                    Logger.Debug(x => x.Message("Setting holder of transit procedure TIN from default principle's NctsDeclarationTraderIdentity"));
                    return defaultPrinciple.NctsDeclarationTraderIdentity;
                }

                Logger.Debug(x => x.Message("NctsDeclarationTraderIdentity was not set. Setting Eori from associated account EORI"));
                return defaultPrinciple.Account?.Eori;
            } // end of method GetHolderOfTransitProcedureFromDefaultPrinciple()
                        
            /// <summary>
            /// Resolves the duty and VAT calculator once per declaration and shares it across all
            /// houses. For each house it adds a house-level job reference document and then
            /// processes the house's items. A null house list would throw here, which the caller
            /// prevents by defaulting the list first.
            /// </summary>
            private void ProcessAndPopulateHouseConsignmentsWithLogicWhichCanOnlyBeCalculatedFromSequoia(List<ICtcHouseConsignment> houseConsignments, IList<ICtcMovementAssociatedEntity> cdsDeclarationCorrelations) {
                
                var potentialDutyAndVatCalculator = m_UnityContainer.Resolve<IPotentialDutyAndVatCalculator>();
                
                foreach (ICtcHouseConsignment houseConsignment in houseConsignments) {
                    Logger.Debug(x => x.Message("Processing house consignment with sequence number: [{0}]", houseConsignment.SequenceNumber));

                    // The house-level job reference is added before the items are processed; the
                    // two steps touch different document lists, so items do not see house
                    // documents.
                    AddJobReferenceToSupportingDocumentsHouseLevel(houseConsignment, cdsDeclarationCorrelations);

                    ProcessHouseConsignment(houseConsignment, potentialDutyAndVatCalculator, cdsDeclarationCorrelations);
                }
            } // end of method ProcessAndPopulateHouseConsignmentsWithLogicWhichCanOnlyBeCalculatedFromSequoia()
                        
            /// <summary>
            /// Houses without items are skipped. For each item the commodity values are computed
            /// before the job reference document is added.
            /// </summary>
            private void ProcessHouseConsignment(ICtcHouseConsignment houseConsignment, IPotentialDutyAndVatCalculator potentialDutyAndVatCalculator, IList<ICtcMovementAssociatedEntity> cdsDeclarationCorrelations) {
                if (houseConsignment.Items == null || !houseConsignment.Items.Any())
                    return;

                foreach (var item in houseConsignment.Items) {
                    ProcessCommodityRelatedValues(potentialDutyAndVatCalculator, item);
                    AddJobReferenceToSupportingDocuments(item, cdsDeclarationCorrelations);
                }
            } // end of method ProcessHouseConsignment()
            
            /// <summary>
            /// Works per item: finds the first previous document of type NMRN, ignoring case,
            /// matches its reference number to an associated entity's MRN, and when that entity has
            /// a job reference appends an NZZZ supporting document holding it.
            /// </summary>
            private void AddJobReferenceToSupportingDocuments(ICtcHouseConsignmentItem item, IList<ICtcMovementAssociatedEntity> cdsDeclarationCorrelations) {
                // Attempt to create the supporting document('NZZZ', Job Reference,
                // with the relating job reference, on the same item.
                // This needs to be done where the MRN is used to get the relating CDS Declaration
                Logger.Debug(x => x.Message("Attempting to find a previous document which was created for the MRN of the CDS declaration it is associated with"));
                // PreviousDocuments may be null; the null-conditional operator then gives a null
                // document and the method returns just below.
                var movementReferencePreviousDocument = item.PreviousDocuments?.FirstOrDefault(x => "NMRN".Equals(x.Type, StringComparison.OrdinalIgnoreCase));

                if (string.IsNullOrEmpty(movementReferencePreviousDocument?.ReferenceNumber)) {
                    Logger.Debug(x => x.Message("No previous document was found at house consignment item [{0}] relating to an MRN of a CDS declaration", item.DeclarationGoodsItemNumber));
                    return;
                }

                // MRN comparison is exact and case-sensitive; only the first matching entity is
                // used when several share an MRN.
                var relatedCdsDeclaration = cdsDeclarationCorrelations.FirstOrDefault(x => x.MovementReferenceNumber == movementReferencePreviousDocument.ReferenceNumber);

                if (relatedCdsDeclaration == null) {
                    Logger.Warn(x => x.Message("A previous document was found on house consignment item [{0}] relating to MRN, but a correlation to a CDS declaration could not be found", item.DeclarationGoodsItemNumber));
                    return;
                }

                if (string.IsNullOrEmpty(relatedCdsDeclaration.JobReference)) {
                    Logger.Debug(x => x.Message(
                        "A correlation to a CDS declaration was found for CDS declaration with MRN: [{0}] but this declaration was not linked to a job header, therefore no job details will be applied to house consignment item [{1}]",
                        relatedCdsDeclaration.MovementReferenceNumber, item.DeclarationGoodsItemNumber));
                    return;
                }

                Logger.Debug(x => x.Message("Creating a supporting document for house consignment item [{0}] relating to job reference: [{1}]", item.DeclarationGoodsItemNumber, relatedCdsDeclaration.JobReference));
                var newSupportingDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcSupportingDocument>();
                // The new document takes the next sequence number after the existing ones: with
                // two supporting documents it gets 3. SupportingDocuments must already be a list
                // here, as it is read without a null check.
                newSupportingDocument.SequenceNumber = item.SupportingDocuments.Count + 1;
                newSupportingDocument.Type = "NZZZ";
                newSupportingDocument.ReferenceNumber = relatedCdsDeclaration.JobReference;
                newSupportingDocument.ComplementOfInformation = "Job Reference";

                item.SupportingDocuments.Add(newSupportingDocument);
            } // end of method AddJobReferenceToSupportingDocuments()
            
            /// <summary>
            /// House-level counterpart of the item method. Here the lookup is the first supporting
            /// document of type NZZZ, not a previous document, and its reference number is matched
            /// against associated entity MRNs before another NZZZ job reference document is
            /// appended.
            /// </summary>
            private void AddJobReferenceToSupportingDocumentsHouseLevel(ICtcHouseConsignment house, IList<ICtcMovementAssociatedEntity> cdsDeclarationCorrelations) {
                // Attempt to create the supporting document('NZZZ', Job Reference,
                // with the relating job reference, on the same house consignment.
                // This needs to be done where the MRN is used to get the relating CDS Declaration
                Logger.Debug(x => x.Message("Attempting to find a House level previous document which was created for the MRN of the CDS declaration it is associated with"));
                // A null SupportingDocuments list gives a null document and an early return, so
                // the Count and Add further down are reached only when the list exists.
                var movementReferencePreviousDocument = house.SupportingDocuments?.FirstOrDefault(x => "NZZZ".Equals(x.Type, StringComparison.OrdinalIgnoreCase));

                if (string.IsNullOrEmpty(movementReferencePreviousDocument?.ReferenceNumber)) {
                    Logger.Debug(x => x.Message("No previous document was found at house consignment item [{0}] relating to an MRN of a CDS declaration", house.SequenceNumber));
                    return;
                }

                // Exact string match on MRN, taking the first entity found, as in the item-level
                // method.
                var relatedCdsDeclaration = cdsDeclarationCorrelations.FirstOrDefault(x => x.MovementReferenceNumber == movementReferencePreviousDocument.ReferenceNumber);

                if (relatedCdsDeclaration == null) {
                    Logger.Warn(x => x.Message("A previous document was found on house consignment [{0}] relating to MRN, but a correlation to a CDS declaration could not be found", house.SequenceNumber));
                    return;
                }

                if (string.IsNullOrEmpty(relatedCdsDeclaration.JobReference)) {
                    Logger.Debug(x => x.Message(
                        "A correlation to a CDS declaration was found for CDS declaration with MRN: [{0}] but this declaration was not linked to a job header, therefore no job details will be applied to house consignment item [{1}]",
                        relatedCdsDeclaration.MovementReferenceNumber, house.SequenceNumber));
                    return;
                }

                Logger.Debug(x => x.Message("Creating a supporting document for house consignment item [{0}] relating to job reference: [{1}]", house.SequenceNumber, relatedCdsDeclaration.JobReference));
                var newSupportingDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcSupportingDocument>();
                // Sequence numbering follows the existing count: one NZZZ document already present
                // means the new one gets 2.
                newSupportingDocument.SequenceNumber = house.SupportingDocuments.Count + 1;
                newSupportingDocument.Type = "NZZZ";
                newSupportingDocument.ReferenceNumber = relatedCdsDeclaration.JobReference;
                newSupportingDocument.ComplementOfInformation = "Job Reference";

                house.SupportingDocuments.Add(newSupportingDocument);
            } // end of method AddJobReferenceToSupportingDocumentsHouseLevel()
                                                       
            /// <summary>
            /// Fills potential duty, VAT and guarantee amount from the calculator using the
            /// commodity code and GBP value. It then shortens 8-character codes to their first 6
            /// characters; items with no commodity code are left untouched.
            /// </summary>
            private static void ProcessCommodityRelatedValues(IPotentialDutyAndVatCalculator potentialDutyAndVatCalculator, ICtcHouseConsignmentItem item) {
                if (string.IsNullOrEmpty(item.CommodityCode))
                    return; // no processing done for empty commodity codes

                var dutyVatCalculation = potentialDutyAndVatCalculator.CalculatePotentialDutyAndVatForCommodity(item.CommodityCode, item.ValueInGbp);

                // A null calculation leaves the three potential values as they were, but the code
                // is still shortened below.
                if (dutyVatCalculation != null) {
                    item.PotentialDuty = dutyVatCalculation.Duty;
                    item.PotentialVat = dutyVatCalculation.Vat;
                    item.PotentialGuaranteeAmount = dutyVatCalculation.Total;
                }

                // The shortening comes after the calculation, so duty and VAT use the full code:
                // "01012100" is priced as given and then stored as "010121". Codes of any length
                // other than 8 are kept as they are.
                if (item.CommodityCode.Length == 8) {
                    item.CommodityCode = item.CommodityCode.Substring(0, 6);
                }
            } // end of method ProcessCommodityRelatedValues()
            
            /// <summary>
            /// Replaces HouseConsignments with a new list holding one house, sequence 1, with empty
            /// consignee and consignor parties, and one item numbered 1 with an empty consignee.
            /// The caller uses it only when the draft has no houses.
            /// </summary>
            private void InstantiateSubordinateDomainObjects(ICtcDeclaration ctcDeclarationBuildResult) {
                ctcDeclarationBuildResult.HouseConsignments = new List<ICtcHouseConsignment>();
                
                ICtcHouseConsignment defaultHouseConsignment = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignment>();
                defaultHouseConsignment.Consignee = InitialiseParty();
                defaultHouseConsignment.Consignor = InitialiseParty();
                defaultHouseConsignment.SequenceNumber = 1;

                ctcDeclarationBuildResult.HouseConsignments.Add(defaultHouseConsignment);

                ICtcHouseConsignmentItem defaultHouseConsignmentItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignmentItem>();
                defaultHouseConsignmentItem.DeclarationGoodsItemNumber = 1;
                defaultHouseConsignmentItem.GoodsItemNumber = 1;
                defaultHouseConsignmentItem.Consignee = InitialiseParty();

                defaultHouseConsignment.Items = new List<ICtcHouseConsignmentItem> {defaultHouseConsignmentItem};
            } // end of method InstantiateSubordinateDomainObjects()
                        
            /// <summary>
            /// Each party gets its own empty contact details object, so the default parties never
            /// share state.
            /// </summary>
            private ICtcParty InitialiseParty() {
                ICtcParty ctcParty = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
                ctcParty.ContactDetails = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
                return ctcParty;
            }
                                    
            /// <summary>
            /// Same shape as the declaration build, but without associated entities: it builds the
            /// arrival from the gateway, copies the trader reference, sets the arrival time and
            /// declarant EORI, defaults missing sub-objects, and resolves CRM shortcodes to account
            /// ids.
            /// </summary>
            public BuildNewCtcArrivalResponse BuildNewCtcArrival(BuildNewCtcArrivalRequest request) {
                Logger.Debug(x => x.Message("Processing request to build a new CTC Arrival associated to movement with MRN: [{0}]", request.AssociatedMovement.MovementReferenceNumber));

                // Convert the data element the web method is being requested to process
                ICtcMovement associatedMovement = request.AssociatedMovement.ToDomain(m_DomainEntitiesProvider);

                // Invoke the Helios Gateway to build the arrival
                ICtcArrival ctcArrivalBuildResult =
                    InvokeHeliosGatewayToBuildCtcArrival(
                        associatedMovement, request.TemplateName);

                ctcArrivalBuildResult.TraderReference = associatedMovement.TraderReference;

                // The arrival time is taken from the draft's CreatedOn value as returned by the
                // gateway, not from the time this request is handled.
                ctcArrivalBuildResult.ArrivalDateTimeUtc = ctcArrivalBuildResult.CreatedOn;

                // IOPSI-1359 DLC/Declarant EORI populated from NITS organisation details
                IOrganisation organisation = UserServiceClient.GetOrganisation();

                // Trimmed when present; null when the organisation or its EORI is missing.
                ctcArrivalBuildResult.DeclarantEori = organisation?.Eori?.Trim();

                // Because these objects are rarely initialsied by Helios
                InstantiateSubordinateDomainObjects(ctcArrivalBuildResult);

                // Shortcode lookups run only for non-empty shortcodes; an unmatched shortcode sets
                // the id to null.
                if (!string.IsNullOrEmpty(ctcArrivalBuildResult.DestinationTraderShortCode)) {
                    ctcArrivalBuildResult.DestinationTraderId = GetAssociatedAccountIdFromCrmAccountShortcode(ctcArrivalBuildResult.DestinationTraderShortCode);
                }

                // Safe to dereference GoodsLocation here because the defaulting call above creates
                // it whenever the gateway left it null.
                if (!string.IsNullOrEmpty(ctcArrivalBuildResult.GoodsLocation.EconomicOperatorShortCode)) {
                    ctcArrivalBuildResult.GoodsLocation.AssociatedAccountId = GetAssociatedAccountIdFromCrmAccountShortcode(ctcArrivalBuildResult.GoodsLocation.EconomicOperatorShortCode);
                }

                // Populate a response object back up to the caller with a serialised version of the Build Result
                return new BuildNewCtcArrivalResponse {
                    BuildErrors = new List<string>(),
                    CtcArrival = ctcArrivalBuildResult.ToDto()
                };
            }
            
            /// <summary>
            /// Looks up a single account whose ShortCode equals the given value and returns its Id,
            /// or null when none is found. Single quotes are doubled so the value stays inside the
            /// quoted literal, for example O'Neil becomes 'O''Neil'.
            /// </summary>
            private Guid? GetAssociatedAccountIdFromCrmAccountShortcode(string crmAccountShortcode) {
                Logger.Debug(x => x.Message("Calling lookup service to get associated account Id for CRM account shortcode : [{0}]", crmAccountShortcode));
                var foundAccount = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("ShortCode = '{0}'", crmAccountShortcode?.Replace("'", "''")));
                return foundAccount?.Id;
            } // end of GetAssociatedAccountIdFromCrmAccountShortcode()
                                    
            /// <summary>
            /// Same pattern as the declaration wrapper: gateway errors become a
            /// CtcBuildArrivalValidationFault, a missing arrival becomes an
            /// InvalidOperationException, and every failure is logged and rethrown unchanged.
            /// </summary>
            private ICtcArrival InvokeHeliosGatewayToBuildCtcArrival(ICtcMovement associatedMovement, string requestTemplateName) {
                BuildCtcArrivalResult buildCtcArrivalResult;
                try {
                    // The trader reference comes before the MRN in this call, the reverse of the
                    // unloading remarks call below.
                    buildCtcArrivalResult = HeliosGatewayServiceClient.BuildCtcArrival(associatedMovement.TraderReference, associatedMovement.MovementReferenceNumber, requestTemplateName);

                    if (buildCtcArrivalResult.Errors != null && buildCtcArrivalResult.Errors.Any()) {
                        Logger.Error(x => x.Message("Errors returned after invoking HeliosGatewayServiceClient to BuildCtcArrival."));

                        throw new FaultException<CtcBuildArrivalValidationFault>(
                            new CtcBuildArrivalValidationFault {ValidationErrors = buildCtcArrivalResult.Errors.ToList()},
                            "Helios failed to build arrival");
                    }

                    if (buildCtcArrivalResult.Arrival == null) {
                        Logger.Error(x => x.Message("No Arrival on BuildCtcArrivalResult after invoking HeliosGatewayServiceClient to BuildCtcArrival."));
                        throw new InvalidOperationException("No Arrival on BuildCtcArrivalResult");
                    }
                } catch (Exception ex) {
                    Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to BuildCtcArrivalResult. See error logs")
                                       .Exception(ex));

                    // The original exception, typed fault included, propagates with its stack
                    // trace.
                    throw;
                }

                return buildCtcArrivalResult.Arrival;
            } // end of InvokeHeliosGatewayToBuildCtcArrival()
                                    
            /// <summary>
            /// Unlike the declaration overload, this one only fills parts that are null: empty
            /// authorisation and incident lists and a goods location with an empty contact person.
            /// Existing data from the gateway is kept, so calling it every time is harmless.
            /// </summary>
            private void InstantiateSubordinateDomainObjects(ICtcArrival ctcArrivalBuildResult) {
                if (ctcArrivalBuildResult.Authorisations == null) {
                    ctcArrivalBuildResult.Authorisations = new List<ICtcArrivalAuthorisation>();
                }

                if (ctcArrivalBuildResult.Incidents == null) {
                    ctcArrivalBuildResult.Incidents = new List<ICtcArrivalIncident>();
                }

                if (ctcArrivalBuildResult.GoodsLocation == null) {
                    var newGoodsLocation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsLocation>();
                    newGoodsLocation.ContactPerson = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
                    ctcArrivalBuildResult.GoodsLocation = newGoodsLocation;
                }
            } // end of method InstantiateSubordinateDomainObjects()
                                    
            /// <summary>
            /// Builds unloading remarks together with the arrived declaration from the gateway,
            /// defaults missing house consignments, stamps the caller's trader reference, and
            /// returns both mapped to DTOs.
            /// </summary>
            public BuildNewCtcUnloadingRemarksResponse BuildNewCtcUnloadingRemarks(BuildNewCtcUnloadingRemarksRequest request) {
                Logger.Debug(x => x.Message("Processing request to build a new CTC UnloadingRemarks associated to movement with MRN: [{0}]", request.MovementReferenceNumber));

                // Invoke the Helios Gateway to build the unloading remarks
                BuildCtcUnloadingRemarksResult buildCtcUnloadingRemarksResult =
                    InvokeHeliosGatewayToBuildCtcUnloadingRemarks(request.TraderReference, request.MovementReferenceNumber);

                // Because these objects are rarely initialsied by Helios
                if (buildCtcUnloadingRemarksResult.UnloadingRemarks.HouseConsignments == null ||
                    !buildCtcUnloadingRemarksResult.UnloadingRemarks.HouseConsignments.Any()) {
                    InstantiateSubordinateDomainObjects(buildCtcUnloadingRemarksResult.UnloadingRemarks);
                }

                // Set after the defaulting step, from the request rather than from the gateway
                // result.
                buildCtcUnloadingRemarksResult.UnloadingRemarks.TraderReference = request.TraderReference;

                // Populate a response object back up to the caller with a serialised version of the Build Result
                return new BuildNewCtcUnloadingRemarksResponse {
                    BuildErrors = buildCtcUnloadingRemarksResult.Errors ?? new List<string>(),
                    CtcUnloadingRemarks = buildCtcUnloadingRemarksResult.UnloadingRemarks.ToDto(),
                    CtcArrivedDeclaration = buildCtcUnloadingRemarksResult.ArrivedDeclaration.ToDto()
                };
            }
                                    
            /// <summary>
            /// The overload is picked by the static type ICtcUnloadingRemarks. It replaces the
            /// house list with one house, sequence 1, holding one item numbered 1, and unlike the
            /// declaration default it creates no parties.
            /// </summary>
            private void InstantiateSubordinateDomainObjects(ICtcUnloadingRemarks ctcUnloadingRemarks) {
                ctcUnloadingRemarks.HouseConsignments = new List<ICtcUnloadingRemarksHouseConsignment>();
                
                var defaultHouseConsignment = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarksHouseConsignment>();
                defaultHouseConsignment.SequenceNumber = 1;

                ctcUnloadingRemarks.HouseConsignments.Add(defaultHouseConsignment);

                var defaultHouseConsignmentItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcUnloadingRemarksHouseConsignmentItem>();
                defaultHouseConsignmentItem.DeclarationGoodsItemNumber = 1;
                defaultHouseConsignmentItem.GoodsItemNumber = 1;

                defaultHouseConsignment.Items = new List<ICtcUnloadingRemarksHouseConsignmentItem> {defaultHouseConsignmentItem};
            } // end of method InstantiateSubordinateDomainObjects()
                                    
            /// <summary>
            /// Returns the whole result rather than one document, because the caller needs both the
            /// unloading remarks and the arrived declaration. Errors become a
            /// CtcBuildUnloadingRemarksValidationFault and a missing part becomes an
            /// InvalidOperationException.
            /// </summary>
            private BuildCtcUnloadingRemarksResult InvokeHeliosGatewayToBuildCtcUnloadingRemarks(string traderReference, string movementReferenceNumber) {
                BuildCtcUnloadingRemarksResult buildCtcUnloadingRemarksResult;
                try {
                    buildCtcUnloadingRemarksResult = HeliosGatewayServiceClient.BuildCtcUnloadingRemarks(traderReference, movementReferenceNumber);

                    if (buildCtcUnloadingRemarksResult.Errors != null && buildCtcUnloadingRemarksResult.Errors.Any()) {
                        Logger.Error(x => x.Message("Errors returned after invoking HeliosGatewayServiceClient to BuildCtcUnloadingRemarks."));

                        throw new FaultException<CtcBuildUnloadingRemarksValidationFault>(
                            new CtcBuildUnloadingRemarksValidationFault {ValidationErrors = buildCtcUnloadingRemarksResult.Errors.ToList()},
                            "Helios failed to build UnloadingRemarks");
                    }

                    // Both parts are required; a result with only one of them is rejected as a
                    // whole.
                    if (buildCtcUnloadingRemarksResult.UnloadingRemarks == null || buildCtcUnloadingRemarksResult.ArrivedDeclaration == null) {
                        Logger.Error(x => x.Message("No UnloadingRemarks and/or ArrivedDeclaration on BuildCtcUnloadingRemarksResult after invoking HeliosGatewayServiceClient to BuildCtcUnloadingRemarks."));
                        throw new InvalidOperationException("No UnloadingRemarks and/or ArrivedDeclaration on BuildCtcUnloadingRemarksResult");
                    }
                } catch (Exception ex) {
                    Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to BuildCtcUnloadingRemarksResult. See error logs")
                                       .Exception(ex));

                    // Rethrows after logging so the caller's fault handling sees the original
                    // exception.
                    throw;
                }

                return buildCtcUnloadingRemarksResult;
            } // end of InvokeHeliosGatewayToBuildCtcUnloadingRemarks()
        }
}
