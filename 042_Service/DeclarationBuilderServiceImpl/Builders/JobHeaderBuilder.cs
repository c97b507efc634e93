/*
 * Fills each GB declaration built so far with data taken from the job header in the builder
 * information. BuildUpDeclaration hands every entry that has a declaration to PopulateDeclaration.
 * PopulateDeclaration links the job to the declaration first, then runs a fixed chain of Populate
 * steps, each of which decides from the declaration type code or export/import flags whether it
 * applies. Service clients are created lazily from the factory on first use and kept for the life
 * of the instance. The shipment linked to the job is fetched once and cached, so every later
 * declaration reuses that first shipment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    using Constants = CYRETIX.Sequoia.DeclarationBuilderService.Constants; // inside: DeclarationBuilderServiceImpl.Constants would hide it
    /// <summary>
    /// Holds no per-call state except the lazily created clients and the cached shipment, so one
    /// instance carries that state across every declaration and call it handles.
    /// </summary>
    public class JobHeaderBuilder : IDeclarationBuilder, IDeclarationBuildup
    {
        /// <summary>
        /// Injected dependencies; the service clients below are derived from this factory on demand
        /// rather than injected.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private ICrmServiceClient m_CrmServiceClient;
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;
        /// <summary>
        /// Cache for GetShipmentLinkedToJob. Only a non-null shipment is stored, so a job with no
        /// linked shipment is looked up again on every request.
        /// </summary>
        private IShipment m_Shipment;

        public int Priority
        {
            get { return 400; }
        }

        private ICrmServiceClient CrmServiceClient
        {
            // The first access creates the client through the factory; later accesses return the
            // same instance.
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        private IDeclarationServiceClient DeclarationServiceClient
        {
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if (m_EntityLinkingServiceClient != null)
                {
                    return m_EntityLinkingServiceClient;
                }

                m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                // The credential comes from the WCF operation that is current when this property
                // is first read. It is set once and not refreshed on later reads, unlike the other
                // clients, which get no credential here.
                m_EntityLinkingServiceClient.Credential = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);

                return m_EntityLinkingServiceClient;
            }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get { return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()); }
        }

        public JobHeaderBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // Only stores the dependencies; no service client is created until a Populate step
            // needs it.
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, IDeclarationBuilderInformation builderInformation, IDictionary<string, object> context)
        {
            // Without a job header there is nothing to copy, so the list goes back untouched.
            if (builderInformation.JobHeader == null)
            {
                return declarationDetails;
            }

            // Entries whose Declaration is null are skipped. The declarations are changed in place
            // and the same list object is returned.
            foreach (var item in declarationDetails.Where(x => x.Declaration != null))
            {
                PopulateDeclaration(item.Declaration, builderInformation.JobHeader);
            }

            return declarationDetails;
        }

        private void PopulateDeclaration(IGbDeclaration gbDeclaration, IJobHeader jobHeader)
        {
            // Linking runs before the OLE check, so OLE declarations are still linked to the job
            // even though nothing else is copied into them.
            LinkJobToDeclaration(gbDeclaration, jobHeader);

            if (gbDeclaration.DeclarationType != null && gbDeclaration.DeclarationType.Code.Equals("OLE", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            // The job's UCR becomes the master UCR only when it is non-empty and the declaration
            // service finds no declaration already holding it as MUCR. This costs one service call
            // per declaration.
            if (!String.IsNullOrEmpty(jobHeader.UniqueConsignmentReference) && DeclarationServiceClient.GetGbDeclarationByMucr(jobHeader.UniqueConsignmentReference, m_DomainEntitiesProvider) == null)
            {
                gbDeclaration.MasterUcr = jobHeader.UniqueConsignmentReference;
            }

            // Consignee runs before consignor. For export types, PopulateConsignor can set
            // DeclarantRepresentation after the consignee step, and its value is the one that
            // remains.
            PopulateConsignee(gbDeclaration, jobHeader);
            PopulateConsignor(gbDeclaration, jobHeader);
            PopulateDeclarationValues(gbDeclaration, jobHeader);
            PopulateTransportIdentity(gbDeclaration, jobHeader);
            PopulateBorderTransportMode(gbDeclaration, jobHeader);
            PopulateCharges(gbDeclaration, jobHeader);
            PopulatePackages(gbDeclaration, jobHeader);
            PopulateGoodsLocation(gbDeclaration, jobHeader);

            // Applies to any known declaration type except ESD, and only when at least one item
            // exists. A null goods description becomes an empty string. ToUpper uses the current
            // culture.
            if (gbDeclaration.DeclarationType != null &&
                !gbDeclaration.DeclarationType.Code.Equals("ESD", StringComparison.InvariantCultureIgnoreCase) &&
                    gbDeclaration.Items != null && gbDeclaration.Items.Any())
            {
                // Only the first item's description is set; other items keep theirs.
                gbDeclaration.Items[0].GoodsDescription = (jobHeader.GoodsDescription ?? String.Empty).ToUpper();
            }
        }

        private void PopulateGoodsLocation(IGbDeclaration gbDeclaration, IJobHeader jobHeader)
        {
            // A goods location port already on the declaration is never overwritten.
            if (DeclarationIsNotValidToSetGoodsLocation(gbDeclaration))
            {
                return;
            }

            // The identifier is passed to GetShipmentLinkedToJob, but once a shipment is cached
            // the identifier no longer affects the result.
            var jobIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(jobHeader);

            var shipment = GetShipmentLinkedToJob(jobIdentifier);

            // The port is copied only from a non-export shipment whose destination code starts
            // with GB, compared case-insensitively. For example, "gbABC" passes, while "FRABC" or
            // an empty code leaves the port unset.
            if (shipment == null || shipment.ShipmentType.IsExport || String.IsNullOrEmpty(shipment.Destination.Code) || !shipment.Destination.Code.Substring(0, 2).Equals("GB", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            gbDeclaration.GoodsLocationPort = shipment.Destination;
        }

        private bool DeclarationIsNotValidToSetGoodsLocation(IGbDeclaration gbDeclaration)
        {
            // True when the type is unknown, the type is export, or a port is already set.
            return (gbDeclaration.DeclarationType == null || gbDeclaration.DeclarationType.IsExport || gbDeclaration.GoodsLocationPort != null);
        }

        private void PopulateTransportIdentity(IGbDeclaration gbDeclaration, IJobHeader jobHeader)
        {
            // Transport identity is only built for known, non-export types other than ICR and ISD.
            if (gbDeclaration.DeclarationType == null || gbDeclaration.DeclarationType.Code.Equals("ICR", StringComparison.InvariantCultureIgnoreCase) || gbDeclaration.DeclarationType.Code.Equals("ISD", StringComparison.InvariantCultureIgnoreCase) || gbDeclaration.DeclarationType.IsExport)
            {
                return;
            }

            var jobIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(jobHeader);

            var shipment = GetShipmentLinkedToJob(jobIdentifier);

            if (shipment == null)
            {
                return;
            }

            ConstructTraderIdFromShipment(shipment, gbDeclaration);
        }

        private IShipment GetShipmentLinkedToJob(IEntityIdentifier jobIdentifier)
        {
            // Returns the cached shipment whatever job identifier is passed.
            if (m_Shipment != null)
            {
                return m_Shipment;
            }

            // Two calls are needed: the linking service returns only an identifier, and the
            // shipment service then loads the shipment from that identifier's Id.
            var shipmentIdentifer = EntityLinkingServiceClient.GetShipmentAssociatedToJob(jobIdentifier);

            if (shipmentIdentifer == null)
            {
                return null;
            }

            m_Shipment = ShipmentServiceClient.GetShipment(shipmentIdentifer.Id);
            return m_Shipment;
        }

        private static void ConstructTraderIdFromShipment(IShipment shipment, IGbDeclaration declaration)
        {
            // When the shipment has neither a trailer number nor a voyage, TransportIdentity keeps
            // whatever value it already had.
            if (String.IsNullOrEmpty(shipment.TrailerNumber) && String.IsNullOrEmpty(shipment.Voyage))
            {
                return;
            }

            if (!String.IsNullOrEmpty(shipment.TrailerNumber) && !String.IsNullOrEmpty(shipment.Voyage))
            {
                // Both present: voyage first, then a space, then trailer. For example, voyage
                // "V12" and trailer "TR9" give "V12 TR9".
                declaration.TransportIdentity = (shipment.Voyage + " " + shipment.TrailerNumber);
            }
            else
            {
                // Only one is present, so that value is used on its own.
                declaration.TransportIdentity = (!String.IsNullOrEmpty(shipment.Voyage)) ? shipment.Voyage : shipment.TrailerNumber;
            }
        }

        private void LinkJobToDeclaration(IGbDeclaration gbDeclaration, IJobHeader jobHeader)
        {
            // The declaration is looked up by its own id to confirm the declaration service knows
            // it before the link is created.
            var declarationHeaderByIdResponse = DeclarationServiceClient.GetDeclarationHeaderInformation(
                new Service.Contracts.DeclarationService.DataContracts.GetDeclarationHeaderInformationRequest
                    {
                        DeclarationIds = new List<Guid> { gbDeclaration.Id }
                    });

            // Links only when at least one header came back and every returned header has this
            // declaration's id. An empty response means no link is made.
            if (declarationHeaderByIdResponse.DeclarationHeaders.Any() && declarationHeaderByIdResponse.DeclarationHeaders.All(x => x.DeclarationId.Equals(gbDeclaration.Id)))
            {
                EntityLinkingServiceClient.LinkJobToDeclaration(jobHeader.Id, gbDeclaration.Id);
            }
        }

        private void PopulatePackages(IGbDeclaration gbDeclaration, IJobHeader jobHeader)
        {
            // Needs a known type other than OLE and a package count that is present and non-zero.
            if (gbDeclaration.DeclarationType == null || gbDeclaration.DeclarationType.Code.Equals("OLE", StringComparison.InvariantCultureIgnoreCase) || (!jobHeader.Packages.HasValue || jobHeader.Packages.Value == 0))
            {
                return;
            }

            if (gbDeclaration.Items == null || !gbDeclaration.Items.Any())
            {
                return;
            }

            // Every item gets the same job-level package entry. Packages are added rather than
            // replaced, so running this again on the same declaration adds a second entry to each
            // item.
            foreach (var gbDeclarationItem in gbDeclaration.Items)
            {
                if (gbDeclarationItem.Packages == null)
                {
                    gbDeclarationItem.Packages = new List<IGbDeclarationPackage>();
                }

                // Each item gets its own new package entity with a fresh comb GUID, so no package
                // instance is shared between items.
                var jobPackage = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPackage>(GuidComb.NewComb());

                // Counts above 99999 are not copied, and the package keeps the NumberOfPackages
                // value the factory gave it.
                if (jobHeader.Packages.Value <= 99999)
                {
                    jobPackage.NumberOfPackages = jobHeader.Packages.Value;
                }

                jobPackage.Marks = "Addressed";

                // The package kind is looked up by code once per item, not once per declaration.
                jobPackage.Kind = m_LookupService.GetSingleLookup<IPackageKindLookup>("Code = '{0}'", "CT");
                gbDeclarationItem.Packages.Add(jobPackage);
            }
        }

        private void PopulateCharges(IGbDeclaration gbDeclaration, IJobHeader jobHeader)
        {
            // Charges are skipped for unknown types, export types and SFD.
            if (gbDeclaration.DeclarationType == null || gbDeclaration.DeclarationType.IsExport || gbDeclaration.DeclarationType.Code.Equals("SFD", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            if (gbDeclaration.ValueBuildUp == null)
            {
                gbDeclaration.ValueBuildUp = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationValueBuildUp>();
            }

            // The freight amount and air transport costs are copied as they are, including when
            // they are empty, so they overwrite any earlier value.
            gbDeclaration.ValueBuildUp.FreightChargeAmount = jobHeader.FreightCharges;

            if (jobHeader.CurrencyId.HasValue)
            {
                var currency = m_LookupService.GetSingleLookup<ICurrencyLookup>("Id = '{0}'", jobHeader.CurrencyId.Value);
                if (currency != null)
                {
                    // Only the Id of the existing FreightChargeCurrency object is changed; the
                    // object itself is not replaced. An unknown currency id leaves the currency as
                    // it was.
                    gbDeclaration.ValueBuildUp.FreightChargeCurrency.Id = currency.Id;
                }
            }

            gbDeclaration.ValueBuildUp.AirTransportCosts = jobHeader.TransportCosts;
        }

        private void PopulateBorderTransportMode(IGbDeclaration gbDeclaration, IJobHeader jobHeader)
        {
            // Border transport mode is skipped for unknown types and for ICR, ECR and SFD.
            if (gbDeclaration.DeclarationType == null || gbDeclaration.DeclarationType.Code.Equals("ICR", StringComparison.InvariantCultureIgnoreCase) || gbDeclaration.DeclarationType.Code.Equals("ECR", StringComparison.InvariantCultureIgnoreCase) || gbDeclaration.DeclarationType.Code.Equals("SFD", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            // Air jobs and road jobs each get their own lookup code. Every other job type,
            // including one without a known mapping, falls through to code "1" at the end.
            if (jobHeader.JobTypeId == Constants.JobType.AirExport || jobHeader.JobTypeId == Constants.JobType.AirImport)
            {
                gbDeclaration.TransportModeAtBorder = m_LookupService.GetSingleLookup<ITransportModeLookup>("Code = '{0}'", "4");
                return;
            }

            if (jobHeader.JobTypeId == Constants.JobType.RoadExport || jobHeader.JobTypeId == Constants.JobType.RoadImport)
            {
                gbDeclaration.TransportModeAtBorder = m_LookupService.GetSingleLookup<ITransportModeLookup>("Code = '{0}'", "6");
                return;
            }

            gbDeclaration.TransportModeAtBorder = m_LookupService.GetSingleLookup<ITransportModeLookup>("Code = '{0}'", "1");
        }

        private void PopulateDeclarationValues(IGbDeclaration gbDeclaration, IJobHeader jobHeader)
        {
            // TotalPackages is copied for any known type except ELP and ESP, and it is copied even
            // when the job's count is empty.
            if (gbDeclaration.DeclarationType != null && (!gbDeclaration.DeclarationType.Code.Equals("ELP", StringComparison.InvariantCultureIgnoreCase)) && (!gbDeclaration.DeclarationType.Code.Equals("ESP", StringComparison.InvariantCultureIgnoreCase)))
            {
                gbDeclaration.TotalPackages = jobHeader.Packages;	
            }
            

            // Removes every run of characters other than uppercase A-Z, digits, hyphens and
            // parentheses. Lowercase letters are removed, not uppercased. For example,
            // "ab-12/X(3)" becomes "-12X(3)". JobReference must not be null, because Regex.Replace
            // throws on null input.
            gbDeclaration.TraderReference = Regex.Replace(jobHeader.JobReference, @"[^A-Z0-9\-\(\)]+", "");

            // Dispatch country comes from two lookups: origin UN location, then that location's
            // country id. It applies to known types other than ICR and ECR.
            if (gbDeclaration.DeclarationType != null && (!gbDeclaration.DeclarationType.Code.Equals("ICR", StringComparison.InvariantCultureIgnoreCase)) && (!gbDeclaration.DeclarationType.Code.Equals("ECR", StringComparison.InvariantCultureIgnoreCase)))
            {
                if (jobHeader.OriginLocationId.HasValue)
                {
                    var originLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", jobHeader.OriginLocationId.Value);
                    if (originLocation != null)
                    {
                        gbDeclaration.DispatchCountry = m_LookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", originLocation.CountryId);
                    }
                }
            }

            // Destination country is derived the same way, but only for export types other than
            // ECR.
            if (gbDeclaration.DeclarationType != null && gbDeclaration.DeclarationType.IsExport && (!gbDeclaration.DeclarationType.Code.Equals("ECR", StringComparison.InvariantCultureIgnoreCase)))
            {
                if (jobHeader.DestinationLocationId.HasValue)
                {
                    var destinationLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", jobHeader.DestinationLocationId.Value);
                    if (destinationLocation != null)
                    {
                        gbDeclaration.DestinationCountry = m_LookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", destinationLocation.CountryId);
                    }
                }
            }
        }

        private void PopulateConsignee(IGbDeclaration gbDeclaration, IJobHeader jobHeader)
        {
            if (!jobHeader.ConsigneeAccountId.HasValue)
            {
                return;
            }

            // Nothing is changed when the job has no consignee account or the CRM service returns
            // no account.
            var accountResponse = CrmServiceClient.GetAccount(new Service.Contracts.CrmService.DataContracts.GetAccountRequest { Id = jobHeader.ConsigneeAccountId.Value });
            if (accountResponse.Account == null)
            {
                return;
            }

            var consigneeAccount = accountResponse.Account.ToDomain(m_DomainEntitiesProvider);

            if (gbDeclaration.Consignee == null)
            {
                // An existing consignee party is kept and updated, so its identity survives. A new
                // one is created only when missing.
                gbDeclaration.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>(GuidComb.NewComb());
            }

            PopulateParty(gbDeclaration.Consignee, consigneeAccount);

            ICrmDeclarationDefaultData declarationDefaults = null;
            // Import types take the declarant representation from the consignee's defaults, when
            // those defaults carry a representation id.
            if (gbDeclaration.DeclarationType != null && gbDeclaration.DeclarationType.IsImport)
            {
                declarationDefaults = DeclarationServiceClient.GetDeclarationDefaultData(consigneeAccount.Id, m_DomainEntitiesProvider);
                if (declarationDefaults != null)
                {
                    if (declarationDefaults.RepresentationId.HasValue)
                    {
                        gbDeclaration.DeclarantRepresentation = m_LookupService.GetSingleLookup<IRepresentationLookup>("Id = '{0}'", declarationDefaults.RepresentationId.Value);
                    }
                }
            }

            if (gbDeclaration.DeclarationType != null)
            {
                // SFD and export types stop here. The deferment and supervising office steps apply
                // to the remaining types, including declarations with no type.
                if (gbDeclaration.DeclarationType.Code.Equals("SFD", StringComparison.InvariantCultureIgnoreCase) || gbDeclaration.DeclarationType.IsExport)
                    return;
            }

            // Reuses the defaults fetched above. They are fetched here for non-import types, and
            // fetched a second time for an import type whose first fetch returned null.
            if (declarationDefaults == null)
            {
                declarationDefaults = DeclarationServiceClient.GetDeclarationDefaultData(consigneeAccount.Id, m_DomainEntitiesProvider);
            }

            // The deferment prefix and number are set only when the account always uses deferment
            // and its prefix id resolves to a lookup entry. The number is copied alongside the
            // prefix, even when it is empty.
            if (declarationDefaults != null && declarationDefaults.AlwaysUseDeferment)
            {
                if (declarationDefaults.DefermentPrefixId.HasValue)
                {
                    var danPrefix = m_LookupService.GetSingleLookup<IDanPrefixLookup>("Id = '{0}'", declarationDefaults.DefermentPrefixId.Value);
                    if (danPrefix != null)
                    {
                        gbDeclaration.FirstDefermentPrefix = danPrefix.Value;
                        gbDeclaration.FirstDefermentNumber = declarationDefaults.DefermentNumber;
                    }
                }
            }

            PopulateQuasalixSupervisingOffice(gbDeclaration, consigneeAccount);
        }

        private void PopulateQuasalixSupervisingOffice(IGbDeclaration gbDeclaration, IAccount consigneeAccount)
        {
            // Supervising office defaults are keyed by the consignee account's entity identifier.
            var cpcDefaults = DeclarationServiceClient.GetCrmCpcDefaults(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(consigneeAccount), m_DomainEntitiesProvider);
            // A null or empty defaults list leaves every item's supervising office unchanged.
            if (cpcDefaults == null || !cpcDefaults.Any())
            {
                return;
            }

            PopulateQuasalixSupervisingOffice(gbDeclaration, cpcDefaults);
        }

        private void PopulateQuasalixSupervisingOffice(IGbDeclaration gbDeclaration, IList<ICrmCpcDefault> crmCpcDefaults)
        {
            if (gbDeclaration.Items == null)
            {
                return;
            }

            foreach (var item in gbDeclaration.Items)
            {
                // Items without a customs procedure code are skipped.
                if (String.IsNullOrEmpty(item.CustomsProcedureCode))
                {
                    continue;
                }

                // Matching is case-insensitive, and the first default with the item's CPC wins
                // when several share a code.
                var crmCpcDefault = crmCpcDefaults.FirstOrDefault(x => x.CpcCode.Equals(item.CustomsProcedureCode, StringComparison.InvariantCultureIgnoreCase));

                if (crmCpcDefault == null || crmCpcDefault.QuasalixSupervisingOffice == null)
                {
                    continue;
                }

                // An existing supervising office party is reused, and its fields below are
                // overwritten.
                if (item.SupervisingOffice == null)
                {
                    item.SupervisingOffice = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>(GuidComb.NewComb());
                }

                item.SupervisingOffice.Name = crmCpcDefault.QuasalixSupervisingOffice.Name;
                item.SupervisingOffice.Street = crmCpcDefault.QuasalixSupervisingOffice.Street;
                item.SupervisingOffice.City = crmCpcDefault.QuasalixSupervisingOffice.City;
                item.SupervisingOffice.PostCode = crmCpcDefault.QuasalixSupervisingOffice.PostCode;
                // The country is resolved from the ISO code held on the default.
                item.SupervisingOffice.CountryCode = m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", crmCpcDefault.QuasalixSupervisingOffice.CountryIsoCode);
            }
        }

        private void PopulateConsignor(IGbDeclaration gbDeclaration, IJobHeader jobHeader)
        {
            // Same account fetch and party fill as the consignee, but driven by the consignor
            // account id.
            if (!jobHeader.ConsignorAccountId.HasValue)
            {
                return;
            }

            var response = CrmServiceClient.GetAccount(new Service.Contracts.CrmService.DataContracts.GetAccountRequest { Id = jobHeader.ConsignorAccountId.Value });
            if (response.Account == null)
            {
                return;
            }

            var consignorAccount = response.Account.ToDomain(m_DomainEntitiesProvider);

            if (gbDeclaration.Consignor == null)
            {
                gbDeclaration.Consignor = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>(GuidComb.NewComb());
            }

            PopulateParty(gbDeclaration.Consignor, consignorAccount);

            // Only export types go on to take the declarant representation from the consignor's
            // defaults.
            if (gbDeclaration.DeclarationType == null || (!gbDeclaration.DeclarationType.IsExport))
            {
                return;
            }

            var declaration = DeclarationServiceClient.GetDeclarationDefaultData(consignorAccount.Id, m_DomainEntitiesProvider);
            // Without defaults or a representation id, the declarant representation is left as it
            // is.
            if (declaration == null || !declaration.RepresentationId.HasValue)
            {
                return;
            }

            gbDeclaration.DeclarantRepresentation = m_LookupService.GetSingleLookup<IRepresentationLookup>("Id = '{0}'", declaration.RepresentationId.Value);
        }

        private void PopulateParty(IGbDeclarationParty party, IAccount account)
        {
            // Identity fields are copied even when empty, so they overwrite earlier values on a
            // reused party.
            party.TraderIdentityNumber = account.Eori;
            party.Name = account.Name;
            party.ShortCode = account.ShortCode;
            party.AccountId = account.Id;

            // Only the first address flagged as primary is used. If there is none, the address
            // fields keep their previous values.
            var primaryAddress = account.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
            if (primaryAddress == null)
            {
                return;
            }
            party.Street = primaryAddress.Street1;
            party.City = primaryAddress.City;
            party.PostCode = primaryAddress.PostCode;
            // The country lookup uses the address's country code as an ISO code.
            party.CountryCode = m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", primaryAddress.CountryCode);
        }
    }
}
