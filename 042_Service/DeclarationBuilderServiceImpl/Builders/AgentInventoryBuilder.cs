/*
 * Completes declarations that were built from an agent inventory record by copying inventory data
 * into each declaration and then linking the inventory to it. BuildUpDeclaration is the entry
 * point. It calls PopulateDeclaration once for every response that carries a declaration, and
 * PopulateDeclaration runs the setters in a fixed order, with the linking step last. The
 * declaration, job and entity-linking service clients are created on first use and then cached in
 * fields for the life of the builder. Reference data such as transport modes, badges, countries,
 * document classes and types, package kinds and sub-divisions comes from the lookup service
 * through filter strings.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DeclarationBuilderService.Constants;
using JobType = CYRETIX.Sequoia.DeclarationBuilderService.Constants.JobType; // 020 (BusinessObjectModel) has a JobType too
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    public class AgentInventoryBuilder : IDeclarationBuilder, IDeclarationBuildup
    {
        /// <summary>
        /// One logger is shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// These three client fields start as null; the matching properties below fill each one on
        /// first access and reuse it afterwards.
        /// </summary>
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IJobServiceClient m_JobServiceClient;

        /// <summary>
        /// A fixed value of 350 that this builder reports through the interface it implements.
        /// </summary>
        public int Priority
        {
            get { return 350; }
        }

        private IDeclarationServiceClient DeclarationServiceClient
        {
            get
            {
                // On first access the factory creates the client and the assignment stores it, so
                // later accesses return the same instance.
                return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());
            }
        }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if (m_EntityLinkingServiceClient != null)
                {
                    return m_EntityLinkingServiceClient;
                }

                var client = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                // The credential is read from the current WCF OperationContext only when the
                // client is first created, so later calls reuse that credential even in another
                // operation.
                client.Credential = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);
                return m_EntityLinkingServiceClient = client;
            }
        }

        public AgentInventoryBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// The same list instance is returned with its declarations changed in place. If there is
        /// no agent inventory the list comes back untouched, and responses whose Declaration is
        /// null are skipped.
        /// </summary>
        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, IDeclarationBuilderInformation builderInformation, IDictionary<string, object> context)
        {
            if (builderInformation.AgentInventory == null)
            {
                return declarationDetails;
            }

            foreach (var declarationDetail in declarationDetails.Where(x => x.Declaration != null))
            {
                PopulateDeclaration(declarationDetail.Declaration, builderInformation.AgentInventory);
            }

            return declarationDetails;
        }

        private void PopulateDeclaration(IGbDeclaration declaration, IAgentInventory agentInventory)
        {
            // The log label is the UCR alone when there is no part number, otherwise "UCR/part".
            Logger.Debug(x => x.Message("Populating Declaration {0}", string.IsNullOrEmpty(declaration.DeclarationUcrPartNumber) ? declaration.DeclarationUcr : string.Format("{0}/{1}", declaration.DeclarationUcr, declaration.DeclarationUcrPartNumber)));

            PopulateMasterUcr(declaration, agentInventory);
            declaration.TotalPackages = agentInventory.PiecesExpected;
            declaration.GoodsLocationPort = agentInventory.Airport;
            declaration.GoodsLocationShed = agentInventory.Shed;
            SetDeclarantBadgeLookup(declaration, agentInventory.NominatedAgent);
            SetDeclarationTransportModeAtBorder(declaration, agentInventory);
            SetTransportIdentity(declaration, agentInventory);
            SetGoodsDescription(declaration, agentInventory);
            AddDefaultPreviousDocument(declaration, agentInventory);
            AddDefaultPackage(declaration, agentInventory);

            // The sub-division is set only when IsPreArrival is true. A null or false value leaves
            // TypeSubDivision as it was.
            if (agentInventory.IsPreArrival.HasValue)
            {
                if (agentInventory.IsPreArrival.Value)
                {
                    SetBox01Value(declaration);
                }
            }

            // Linking runs after every field is populated, and only takes effect if the
            // declaration service already knows this declaration id.
            LinkAgentInventorytoDeclaration(agentInventory, declaration);
        }

        /// <summary>
        /// Picks the transport mode code. With no job header linked to the inventory the code is
        /// '4'. With a linked job whose type is not RoadImport it is also '4'. Only a linked
        /// RoadImport job gives '3'. Both service calls happen on each invocation.
        /// </summary>
        private void SetDeclarationTransportModeAtBorder(IGbDeclaration declaration, IAgentInventory agentInventory)
        {
            if (declaration == null || agentInventory == null)
            {
                return;
            }

            // Turns the inventory entity into the identifier that the entity-linking service
            // expects for its job header query.
            var linkedToJobHeaderIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(agentInventory);
            var jobHeaderIdentifer = EntityLinkingServiceClient.GetJobHeaderLinkedToAgentInventory(linkedToJobHeaderIdentifier);

            if (jobHeaderIdentifer == null)
            {
                declaration.TransportModeAtBorder = m_LookupService.GetSingleLookup<ITransportModeLookup>("Code = '4'");
                return;
            }

            // JobType here is the alias to the builder's own constants, not the
            // BusinessObjectModel type of the same name.
            var job = JobServiceClient.GetJob(new GetJobRequest { Id = jobHeaderIdentifer.Id });

            if (job.JobHeader.JobTypeId != JobType.RoadImport)
            {
                declaration.TransportModeAtBorder = m_LookupService.GetSingleLookup<ITransportModeLookup>("Code = '4'");
                return;
            }

            declaration.TransportModeAtBorder = m_LookupService.GetSingleLookup<ITransportModeLookup>("Code = '3'");
        }

        private void LinkAgentInventorytoDeclaration(IAgentInventory agentInventory, IGbDeclaration declaration)
        {
            // Asks for header information for just this one declaration id.
            var declarationHeaderResponse = DeclarationServiceClient.GetDeclarationHeaderInformation(
                new GetDeclarationHeaderInformationRequest
                {
                    DeclarationIds = new List<Guid> { declaration.Id }
                });

            // The link is made only when at least one header comes back and every returned header
            // has this declaration's id. An empty response means the declaration has no header
            // yet, so no link is made.
            if (declarationHeaderResponse.DeclarationHeaders.Any()
                && declarationHeaderResponse.DeclarationHeaders.All(x => x.DeclarationId.Equals(declaration.Id)))
            {
                EntityLinkingServiceClient.LinkAgentInventoryToDeclaration(agentInventory.Id, declaration.Id);
            }
        }

        /// <summary>
        /// Builds the master UCR from the airport's IATA code, the shed code and the air waybill
        /// prefix, master, house and split reference. The value is assigned only when no existing
        /// GB declaration already uses it; otherwise MasterUcr keeps its current value.
        /// </summary>
        private void PopulateMasterUcr(IGbDeclaration declaration, IAgentInventory agentInventory)
        {
            var mucr = BusinessObjectFunctions.GenerateAirInventoryLinkedMasterUcr(agentInventory.Airport.IataPortCode,
                                                                                   agentInventory.Shed.Code,
                                                                                   agentInventory.AirWaybillPrefix,
                                                                                   agentInventory.AirWaybillMaster,
                                                                                   agentInventory.AirWaybillHouse,
                                                                                   agentInventory.AirWaybillSplitReference);

            if (DeclarationServiceClient.GetGbDeclarationByMucr(mucr, m_DomainEntitiesProvider) == null)
            {
                declaration.MasterUcr = mucr;
            }
        }

        private void SetDeclarantBadgeLookup(IGbDeclaration declaration, IAgentLookup nominatedAgent)
        {
            if (nominatedAgent == null || string.IsNullOrEmpty(nominatedAgent.Code))
            {
                return;
            }

            // The agent code and UnLocationId are placed into the filter as Role and UnLocationId.
            // A null agent or an empty code leaves DeclarantBadge unchanged.
            declaration.DeclarantBadge = m_LookupService.GetSingleLookup<IBadgeLookup>("Role = '{0}' AND UnLocationId = '{1}' ", nominatedAgent.Code, nominatedAgent.UnLocationId);
        }

        /// <summary>
        /// Nothing happens without a carrier. TransportCountry is set for every declaration type
        /// except ICR. TransportIdentity is then skipped for ISD, ISW and IFW.
        /// </summary>
        private void SetTransportIdentity(IGbDeclaration declaration, IAgentInventory agentInventory)
        {
            if (agentInventory.Carrier == null)
            {
                return;
            }

            if (!declaration.DeclarationType.Code.Equals("ICR", StringComparison.InvariantCultureIgnoreCase))
            {
                declaration.TransportCountry = GetCountryLookup(agentInventory.Carrier);
            }

            if (declaration.DeclarationType.Code.Equals("ISD", StringComparison.InvariantCultureIgnoreCase)
                || declaration.DeclarationType.Code.Equals("ISW", StringComparison.InvariantCultureIgnoreCase)
                || declaration.DeclarationType.Code.Equals("IFW", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            // Carrier code and flight number are joined directly, then a space and the date as dd
            // MMM yyyy, with month names from the current culture. For example, carrier "XY" and
            // flight "0123" with no date give "XY0123 ", which keeps the trailing space.
            declaration.TransportIdentity = string.Format(@"{0}{1} {2}", agentInventory.Carrier.Code, agentInventory.FlightNumber, agentInventory.FlightDate.HasValue ? agentInventory.FlightDate.GetValueOrDefault().ToString(@"dd MMM yyyy") : string.Empty);
        }

        /// <summary>
        /// Returns null when there is no carrier or the carrier has no CountryId. In that case, for
        /// non-ICR types, TransportCountry ends up null.
        /// </summary>
        private ICountryLookup GetCountryLookup(IAirCarrierLookup carrierLookup)
        {
            if (carrierLookup == null || !carrierLookup.CountryId.HasValue)
            {
                return null;
            }
            return m_LookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", carrierLookup.CountryId.Value);
        }

        /// <summary>
        /// Only the first item gets the description, upper-cased with the current culture. A null
        /// or empty inventory description overwrites the item's existing text with an empty string.
        /// </summary>
        private void SetGoodsDescription(IGbDeclaration declaration, IAgentInventory agentInventory)
        {
            if (declaration.Items.Count == 0)
            {
                return;
            }

            declaration.Items[0].GoodsDescription = string.IsNullOrEmpty(agentInventory.GoodsDescription)
                ? string.Empty
                : agentInventory.GoodsDescription.ToUpper();
        }

        /// <summary>
        /// Each item gets its previous documents according to the inventory. Without a house
        /// waybill an item gets one master document; with a house waybill it gets a master document
        /// and a house document.
        /// </summary>
        private void AddDefaultPreviousDocument(IGbDeclaration declaration, IAgentInventory agentInventory)
        {
            if (declaration.Items == null)
            {
                return;
            }

            foreach (var declarationItem in declaration.Items)
            {
                if (string.IsNullOrEmpty(agentInventory.AirWaybillHouse))
                {
                    AddPreviousDocumentForBasicConsignment(declarationItem, agentInventory);
                }
                else
                {
                    AddPreviousDocumentsForHouseConsignment(declarationItem, agentInventory);
                }
            }
        }

        /// <summary>
        /// Adds one class Z, type 740 document whose reference is the prefix followed directly by
        /// the master number. For example, prefix "123" and master "45678901" give "12345678901".
        /// Documents already on the item stay in place.
        /// </summary>
        private void AddPreviousDocumentForBasicConsignment(IGbDeclarationItem declarationItem, IAgentInventory agentInventory)
        {
            var previousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>();
            previousDocument.Class = m_LookupService.GetSingleLookup<IPreviousDocumentClassLookup>("Code = 'Z'");
            previousDocument.Type = m_LookupService.GetSingleLookup<IPreviousDocumentTypeLookup>("Code = '740'");
            previousDocument.Reference = string.Format("{0}{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster);

            // The list is created on demand so that Add never meets a null collection.
            if (declarationItem.PreviousDocuments == null)
            {
                declarationItem.PreviousDocuments = new List<IGbDeclarationPreviousDocument>();
            }

            declarationItem.PreviousDocuments.Add(previousDocument);
        }

        /// <summary>
        /// Adds two class Z documents. The type 741 document carries the prefix and master number,
        /// and the type 703 document carries the house waybill number exactly as stored.
        /// </summary>
        private void AddPreviousDocumentsForHouseConsignment(IGbDeclarationItem declarationItem, IAgentInventory agentInventory)
        {
            var previousDocument1 = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>();
            previousDocument1.Class = m_LookupService.GetSingleLookup<IPreviousDocumentClassLookup>("Code = 'Z'");
            previousDocument1.Type = m_LookupService.GetSingleLookup<IPreviousDocumentTypeLookup>("Code = '741'");
            previousDocument1.Reference = string.Format("{0}{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster);

            var previousDocument2 = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>();
            previousDocument2.Class = m_LookupService.GetSingleLookup<IPreviousDocumentClassLookup>("Code = 'Z'");
            previousDocument2.Type = m_LookupService.GetSingleLookup<IPreviousDocumentTypeLookup>("Code = '703'");
            previousDocument2.Reference = agentInventory.AirWaybillHouse;

            if (declarationItem.PreviousDocuments == null)
            {
                declarationItem.PreviousDocuments = new List<IGbDeclarationPreviousDocument>();
            }

            declarationItem.PreviousDocuments.Add(previousDocument1);
            declarationItem.PreviousDocuments.Add(previousDocument2);
        }

        /// <summary>
        /// Runs only when PiecesExpected has a value other than zero. Each item may then receive a
        /// default package for that many pieces.
        /// </summary>
        private void AddDefaultPackage(IGbDeclaration declaration, IAgentInventory agentInventory)
        {
            if (!agentInventory.PiecesExpected.HasValue || agentInventory.PiecesExpected.Value == 0)
            {
                return;
            }

            foreach (var declarationItem in declaration.Items)
            {
                if (declarationItem.Packages == null)
                {
                    declarationItem.Packages = new List<IGbDeclarationPackage>();
                }

                // A CT package is added only if the item has none, compared case-insensitively, so
                // an existing CT package and its count are left alone. The CT lookup is repeated
                // for each item that needs one.
                if (!declarationItem.Packages.Any(x => x.Kind.Code.Equals("CT", StringComparison.InvariantCultureIgnoreCase)))
                {
                    var package = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPackage>();
                    package.NumberOfPackages = agentInventory.PiecesExpected.Value;
                    package.Marks = "Addressed";
                    package.Kind = m_LookupService.GetSingleLookup<IPackageKindLookup>("Code = '{0}'", "CT");
                    declarationItem.Packages.Add(package);
                }
            }
        }

        /// <summary>
        /// Chooses the sub-division from the declaration type code without regard to case. ICR maps
        /// to IMK, SFD maps to IMF, and every other code maps to IMD.
        /// </summary>
        private void SetBox01Value(IGbDeclaration declaration)
        {
            ISubDivisionLookup subDivision;
            if (declaration.DeclarationType.Code.Equals("ICR", StringComparison.InvariantCultureIgnoreCase))
            {
                subDivision = m_LookupService.GetSingleLookup<ISubDivisionLookup>("SubDivision = 'IMK'");
            }
            else if (declaration.DeclarationType.Code.Equals("SFD", StringComparison.InvariantCultureIgnoreCase))
            {
                subDivision = m_LookupService.GetSingleLookup<ISubDivisionLookup>("SubDivision = 'IMF'");
            }
            else
            {
                subDivision = m_LookupService.GetSingleLookup<ISubDivisionLookup>("SubDivision = 'IMD'");
            }

            declaration.TypeSubDivision = subDivision;
        }
    }
}
