/*
 * Enriches one or more CDS declarations with party, deferment, guarantee, fiscal reference,
 * package, additional-information and document data taken from CRM accounts and their declaration
 * defaults. BuildUpCdsDeclaration is the entry point. It records whether the internal type is the
 * EIDR one and picks a declarant account and a consignor/consignee account. PopulateDeclarartions
 * then walks each response and applies header defaults before item defaults. The chosen accounts,
 * the EIDR flag, cached declarant defaults and a flag set by SetDefermentDetails live in instance
 * fields, so later steps depend on earlier ones having run for the same declaration. Most
 * additions update the entry with the same code or type, or else append one whose Order is one
 * past the current maximum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders
{
    public class CrmAccountDeclarationBuilder : ICdsDeclarationBuilder, ICdsDeclarationBuildup
    {
        /// <summary>
        /// A single logger shared by all instances, named after the declaring type found by
        /// reflection. It is used only for the debug traces written by the two procedure-code
        /// matchers.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates new domain entities and converts between entities, Guids and IEntityIdentifier
        /// values for the service calls below.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Supplies the primary declarant, full accounts, and the per-account AI and document
        /// records merged into declarations.
        /// </summary>
        private readonly ICrmServiceClient m_CrmServiceClient;
        /// <summary>
        /// Returns the CRM declaration defaults record for an account: deferment, guarantee,
        /// postponed VAT, package and declaration type settings.
        /// </summary>
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Resolves AI statement codes and document codes to lookup rows that carry placement and
        /// import/export flags.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Cache for the declarant account's defaults, filled lazily by GetDeclarantDefaults. Once
        /// it is set, GetDeclarantDefaults returns it without another service call.
        /// </summary>
        private ICdsCrmDeclarationDefault m_DeclarantCrmDefaults;
        /// <summary>
        /// The primary declarant account. BuildUpCdsDeclaration assigns it only when the first
        /// declaration has no declarant account id; when it is set, it replaces the Declarant of
        /// every declaration in the batch.
        /// </summary>
        private IAccount m_DefaultDeclarantAccount;
        /// <summary>
        /// The consignee account for import types or the consignor account otherwise. Its defaults,
        /// AI records and documents are merged into the declaration. It is null when no party
        /// account id is found, and that null switches off those merges.
        /// </summary>
        private IAccount m_DefaultingConsignorConsignee;
        /// <summary>
        /// True when the internal type equals the one fixed id checked in BuildUpCdsDeclaration. It
        /// trims the declarant down to account id and EORI, and it suppresses deferment documents,
        /// document upserts and document-driven authorisation holders.
        /// </summary>
        private bool m_IsDeclarationEidr;
        /// <summary>
        /// Set by SetDefermentDetails when the consignor/consignee defaults do not enable
        /// deferment. AddDefermentDocuments then reads the declarant defaults instead of the record
        /// it is passed.
        /// </summary>
        private bool m_UseDeclarantCrmDefaultsWhenPopulatingDeferment;

        /// <summary>
        /// A constant 20, exposed through the builder interface for whatever orders the builders.
        /// </summary>
        public int Priority
        {
            get { return 20; }
        }

        /// <summary>
        /// Stores the entity provider and lookup service, and resolves both service clients from
        /// the factory once, so every build on this instance reuses the same clients.
        /// </summary>
        public CrmAccountDeclarationBuilder(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        /// <summary>
        /// Mutates each CdsDeclaration in place and returns the same list. Only the first response
        /// decides whether to fetch the primary declarant and, when no job header is in the
        /// context, which defaulting account to use. Those choices then apply to every response. An
        /// empty list makes First throw before any work is done.
        /// </summary>
        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails,
            IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, object> context)
        {
            // Compared once per call; the result sits in a field so every helper below can gate
            // EIDR behaviour without receiving it as a parameter.
            m_IsDeclarationEidr = internalDeclarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20");

            var declaration = declarationDetails.First().CdsDeclaration;

            // We will use the default declaration account information in place of whatever the mapping supplies. This is because the enrichment of CdsDeclarations is not possible without a "Select First from Context" behaviour
            // Which seems heavy overkill for what we need. The mapping should be reviewed for more intelligent handling of these situations
            if (declaration.Declarant == null || !declaration.Declarant.AssociatedAccountId.HasValue)
                m_DefaultDeclarantAccount = m_CrmServiceClient.GetPrimaryCdsDeclarant();

            // In case, a job is associated, we use the job header parties for the lookup of the defaulting account
            m_DefaultingConsignorConsignee = context.TryGetValue(typeof(IJobHeader).Name, out object data) ? GetDefaultAccountFromJobHeaderParties((IJobHeader)data, internalDeclarationType) : GetDefaultAccountFromCdsDeclaration(declaration);

            // When the context has no job header entry, TryGetValue leaves data null and the cast
            // passes null on. The package step and the declaration-type step then behave as if no
            // job exists. Both account choices above must be made before this call, because the
            // population steps read them from fields.
            PopulateDeclarartions(declarationDetails, (IJobHeader)data);

            return declarationDetails;
        }

        /// <summary>
        /// Responsible for getting the default account from by checking the declaration type and getting the importer or exporter account relating to that declaration
        /// Should no account be present in the declaration for which to base the default sequence on then the default account becomes null
        /// </summary>
        /// <param name="cdsDeclaration"></param>
        /// <returns></returns>
        private IAccount GetDefaultAccountFromCdsDeclaration(ICdsDeclaration cdsDeclaration)
        {
            // Import types take the importer party and all other types take the exporter. A
            // missing party and a party without an account id both give a null id through the
            // null-conditional access.
            var defaultingAccountId = cdsDeclaration.InternalDeclarationType.Id.IsDeclarationImportType()
                ? cdsDeclaration.Importer?.AssociatedAccountId
                : cdsDeclaration.Exporter?.AssociatedAccountId;

            if (!defaultingAccountId.HasValue)
                return null;

            // Wraps the raw Guid in an IAccount identifier and fetches the full account, which
            // later supplies the VAT number, EORI and identifier for defaults lookups.
            return m_CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(defaultingAccountId.Value));
        }

        private IAccount GetDefaultAccountFromJobHeaderParties(IJobHeader jobHeader, ICdsInternalDeclarationTypeLookup internalDeclarationType)
        {
            // Here the direction comes from the lookup passed to BuildUpCdsDeclaration rather than
            // from the declaration. The job's consignee is used for imports and its consignor
            // otherwise.
            var defaultingAccountId = internalDeclarationType.Id.IsDeclarationImportType() ? jobHeader.ConsigneeAccountId : jobHeader.ConsignorAccountId;

            // A null party id yields a null account. That skips the consignor/consignee defaults,
            // AI and document lookups, and postponed-VAT fiscal references.
            return defaultingAccountId != null ? m_CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(defaultingAccountId.Value)) : null;
        }

        /// <summary>
        /// Populates the declaration with the additional items defined as defaults for the associated declarant
        /// </summary>
        /// <param name="declarationDetails"></param>
        /// <param name="jobHeader"></param>
        private void PopulateDeclarartions(IList<IBuildCdsDeclarationResponse> declarationDetails, IJobHeader jobHeader)
        {
            // Account for the possibility that we do not have a internal account to get defaults from.
            ICdsCrmDeclarationDefault crmDeclarationDefaultData = null;
            // The consignor/consignee defaults are fetched once for the whole batch. With no such
            // account the record stays null, and the steps that support it fall back to the
            // declarant defaults.
            if (m_DefaultingConsignorConsignee != null)
                crmDeclarationDefaultData = m_CdsDeclarationServiceClient.GetCrmDeclarationDefault(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_DefaultingConsignorConsignee));

            foreach (var declarationInformation in declarationDetails)
            {
                // The declaration is edited through the response object, so the returned list
                // carries the changes.
                var declarationToPopulate = declarationInformation.CdsDeclaration;

                // The header step runs first because it may replace Declarant and set the
                // deferment flag. The item step reads both: the AI and document lookups use the
                // declarant's account id, and AddDefermentDocuments reads the flag.
                PopulateDeclarationHeaderFromDefaults(jobHeader, declarationToPopulate, crmDeclarationDefaultData);
                PopulateDeclarationItemFromDefaults(jobHeader, declarationToPopulate, crmDeclarationDefaultData);
            }
        }

        /// <summary>
        /// Populate values which needs to be on the header level
        /// These include the declarant, the declarant account, the declarantion type and the associated authorisation holders
        /// </summary>
        /// <param name="declarationToPopulate"></param>
        private void PopulateDeclarationHeaderFromDefaults(IJobHeader jobHeader, ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault crmDeclarationDefaultData)
        {
            // Declarant replacement happens only when BuildUpCdsDeclaration fetched the primary
            // declarant. The declaration-type mapping is tied to the same condition because it
            // reads that declarant's defaults.
            if (m_DefaultDeclarantAccount != null)
            {
                // A new party entity replaces whatever Declarant was mapped, including any fields
                // the mapping had set.
                declarationToPopulate.Declarant = MapAccountToCdsParty(m_DefaultDeclarantAccount, declarationToPopulate.InternalDeclarationType);
                // Sets DeclarationType for one fixed internal type from the declarant defaults. It
                // uses the job type and any MCR previous document, and needs the declarant fetched
                // above.
                GetDeclarationType(jobHeader, declarationToPopulate);
            }

            // Import CDS will have different settings based on EIDR exclusion than EXPORT.
            // Ideally we should have separate templates to generate the default accounts in, however our current solution does not allow for this functionality so we
            // will try and emulate this behaviour inline until we have a better way of managing these
            if (!declarationToPopulate.InternalDeclarationType.Id.IsDeclarationImportType() || m_IsDeclarationEidr)
                return;

            // Only non-EIDR import types reach this point. The fixed id compared here is the same
            // one AddDefaultDocuments calls isEntryForTemporaryStorage. That type gets no
            // deferment here and no deferment documents there, but it can still get a fiscal
            // reference.
            if (declarationToPopulate.InternalDeclarationType.Id != Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D"))
                SetDefermentDetails(declarationToPopulate, crmDeclarationDefaultData);

            // Runs for every non-EIDR import type, after any deferment work; the method itself
            // narrows further to two fixed type ids.
            SetFiscalReferenceForPostponedVatAccounting(declarationToPopulate, crmDeclarationDefaultData);
        }

        private void SetFiscalReferenceForPostponedVatAccounting(ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault crmDeclarationDefaultData)
        {
            // Only two fixed internal type ids qualify; any other type leaves the fiscal
            // references untouched.
            if (declarationToPopulate.InternalDeclarationType.Id != Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83") &&
                declarationToPopulate.InternalDeclarationType.Id != Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0"))
                return;

            // Requires consignor/consignee defaults with postponed VAT switched on; declarant
            // defaults are not consulted for this setting.
            if (crmDeclarationDefaultData == null || !crmDeclarationDefaultData.UsePostponedVat)
                return;

            if (declarationToPopulate.AdditionalFiscalReferences == null)
                declarationToPopulate.AdditionalFiscalReferences = new List<ICdsFiscalReference>();

            var fiscalReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>();
            fiscalReference.Role = "FR1";
            // The identifier may be null when the account has neither a VAT number nor an EORI of
            // at least 11 characters; the FR1 reference is still appended in that case.
            fiscalReference.Identifier = GetFiscalReferenceIdentifierForPostponedVatAccounting();
            // Order is one past the highest existing Order. On an empty list DefaultIfEmpty
            // supplies 0, so the first entry gets 1; with orders 1 and 4 the new entry gets 5.
            // This appends without looking for an existing FR1 entry.
            fiscalReference.Order = declarationToPopulate.AdditionalFiscalReferences.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            declarationToPopulate.AdditionalFiscalReferences.Add(fiscalReference);
        }

        private string GetFiscalReferenceIdentifierForPostponedVatAccounting()
        {
            // The VAT number takes precedence and is prefixed with GB, so 123456789 becomes
            // GB123456789.
            if (!string.IsNullOrEmpty(m_DefaultingConsignorConsignee?.VatNumber))
            {
                return string.Format("GB{0}", m_DefaultingConsignorConsignee.VatNumber);
            }

            // Otherwise the EORI is cut to its first 11 characters, so a 14-character EORI loses
            // its last 3. EORIs shorter than 11 characters are not used.
            if (!string.IsNullOrEmpty(m_DefaultingConsignorConsignee?.Eori) && m_DefaultingConsignorConsignee.Eori.Length >= 11)
            {
                return m_DefaultingConsignorConsignee.Eori.Substring(0, 11);
            }

            // Null when the account is missing or has neither usable value.
            return null;
        }

        /// <summary>
        /// CDS Import Declarations require additional document authorisation defaults to be added to the declaration
        /// Including Deferment Authorisation Documents
        /// </summary>
        /// <param name="declarationToPopulate"></param>
        /// <param name="crmDeclarationDefaultData"></param>
        private void SetDefermentDetails(ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault crmDeclarationDefaultData)
        {
            // The consignor/consignee defaults win only when they exist and enable deferment. They
            // are then paired with the consignor/consignee account, whose EORI backs the DPO and
            // CGU holders.
            if (crmDeclarationDefaultData != null &&
                crmDeclarationDefaultData.UseDefermentOnImportDeclaration)
            {
                SetDefermentRelatedValues(declarationToPopulate, crmDeclarationDefaultData, m_DefaultingConsignorConsignee);
                return;
            }

            // Otherwise the declarant defaults and declarant account are used. The flag is set
            // even if those defaults turn out null or disabled, so AddDefermentDocuments follows
            // the same source.
            m_UseDeclarantCrmDefaultsWhenPopulatingDeferment = true;
            // GetDeclarantDefaults returns null while no declarant account is known, so
            // SetDefermentRelatedValues returns before it can use a null related account through
            // this path.
            SetDefermentRelatedValues(declarationToPopulate, GetDeclarantDefaults(), m_DefaultDeclarantAccount);
        }

        private void SetDefermentRelatedValues(ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault crmDeclarationDefaultData, IAccount relatedAccount)
        {
            // Three gates: the defaults exist, deferment is enabled, and a deferment number is
            // present. Failing any of them leaves the declaration unchanged.
            if (crmDeclarationDefaultData == null ||
                !crmDeclarationDefaultData.UseDefermentOnImportDeclaration ||
                string.IsNullOrEmpty(crmDeclarationDefaultData.DefermentNumber))
                return;

            // Overwrites any mapped first deferment rather than merging with it.
            declarationToPopulate.FirstDeferment = crmDeclarationDefaultData.DefermentNumber;

            if (declarationToPopulate.AuthorisationHolders == null)
                declarationToPopulate.AuthorisationHolders = new List<ICdsAuthorisationHolder>();

            // Holders and guarantees are set before the tax lines, and all of them read the same
            // defaults record and account chosen by SetDefermentDetails.
            SetAuthorisationHolders(declarationToPopulate, crmDeclarationDefaultData, relatedAccount);
            SetGuarantee(declarationToPopulate, crmDeclarationDefaultData);

            // The item list is created if needed so the tax-line pass below can iterate it.
            if (declarationToPopulate.DeclarationItems == null)
                declarationToPopulate.DeclarationItems = new List<ICdsDeclarationItem>();

            foreach (var declarationItem in declarationToPopulate.DeclarationItems)
            {
                if (declarationItem.Taxlines == null)
                    declarationItem.Taxlines = new List<ICdsTaxline>();

                // The method-of-payment match ignores case, so an existing line with e counts as
                // an E line.
                if (declarationItem.Taxlines.Any(x => "E".Equals(x.MethodOfPayment, StringComparison.OrdinalIgnoreCase)))
                    return;

                if (string.IsNullOrEmpty(declarationToPopulate.FirstDeferment))
                    return;

                // An item with no E tax line gets one appended, carrying only the method and the
                // next Order in that item's list.
                var taxline = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();
                taxline.MethodOfPayment = "E";
                taxline.Order = declarationItem.Taxlines.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

                declarationItem.Taxlines.Add(taxline);
            }
        }

        private void SetGuarantee(ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault crmDeclarationDefaultData)
        {
            // The no-guarantee flag and the guarantee type are independent, so both can apply:
            // first a type 0 guarantee with an empty reference and a fixed other reference, then
            // the configured type. If the configured type is also 0, the second call finds the
            // first and overwrites its references.
            if (crmDeclarationDefaultData.NoUccGuarantee)
                AddGuarantee(declarationToPopulate, "0", string.Empty, "GUARANTEENOTREQUIRED");

            if (!string.IsNullOrEmpty(crmDeclarationDefaultData.GuaranteeType))
                AddGuarantee(declarationToPopulate, crmDeclarationDefaultData.GuaranteeType, crmDeclarationDefaultData.GuaranteeReference, crmDeclarationDefaultData.OtherGuaranteeReference);
        }

        /// <summary>
        /// Keyed on Type, case-insensitive. Every existing guarantee of that type gets the new
        /// reference and other reference and keeps its Order. With no match, a new guarantee is
        /// appended with the next Order, which is 1 on an empty list.
        /// </summary>
        private void AddGuarantee(ICdsDeclaration declarationToPopulate, string type, string reference, string otherReference)
        {
            if (declarationToPopulate.Guarantees == null)
                declarationToPopulate.Guarantees = new List<ICdsGuarantee>();

            if (declarationToPopulate.Guarantees.Any(x => x.Type.Equals(type, StringComparison.InvariantCultureIgnoreCase)))
            {
                foreach (var guarantee in declarationToPopulate.Guarantees)
                {
                    if (guarantee.Type.Equals(type, StringComparison.InvariantCultureIgnoreCase))
                    {
                        guarantee.Reference = reference;
                        guarantee.OtherReference = otherReference;
                    }
                }
            }
            else
            {
                var guarantee = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsGuarantee>();
                guarantee.Type = type;
                guarantee.Reference = reference;
                guarantee.Order = declarationToPopulate.Guarantees.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                guarantee.OtherReference = otherReference;

                declarationToPopulate.Guarantees.Add(guarantee);
            }
        }

        private void SetAuthorisationHolders(ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault crmDeclarationDefaultData, IAccount relatedAccount)
        {
            // For the DPO holder the configured DPO authorisation number is preferred, falling
            // back to the related account's EORI. relatedAccount must not be null when the
            // configured number is empty.
            var dpoAuthorisationNumber = string.IsNullOrEmpty(crmDeclarationDefaultData.DpoAuthorisationNumber)
                ? relatedAccount.Eori
                : crmDeclarationDefaultData.DpoAuthorisationNumber;

            // The holder is skipped only when both sources are empty.
            if (!string.IsNullOrEmpty(dpoAuthorisationNumber))
                UpsertAuthorisationHolder(declarationToPopulate, "DPO", dpoAuthorisationNumber);

            // A CGU holder is wanted only when a guarantee applies: the no-guarantee flag is set,
            // or the guarantee type has non-whitespace text. SetGuarantee checks the type without
            // trimming, so a whitespace-only type adds a guarantee there but no CGU holder here.
            if (crmDeclarationDefaultData.NoUccGuarantee ||
                !string.IsNullOrEmpty(crmDeclarationDefaultData.GuaranteeType?.Trim()))
            {
                // Same fallback as DPO: the configured CGU number, else the related account's
                // EORI.
                var cguAuthorisationNumber = string.IsNullOrEmpty(crmDeclarationDefaultData.CguAuthorisationNumber)
                    ? relatedAccount.Eori
                    : crmDeclarationDefaultData.CguAuthorisationNumber;

                if (!string.IsNullOrEmpty(cguAuthorisationNumber))
                    UpsertAuthorisationHolder(declarationToPopulate, "CGU", cguAuthorisationNumber);
            }
        }

        /// <summary>
        /// Matches Code case-insensitively. All holders with that code get the new identifier, and
        /// their Order is kept. If none match, a holder is appended with the next Order. The caller
        /// must already have ensured AuthorisationHolders is not null.
        /// </summary>
        private void UpsertAuthorisationHolder(ICdsDeclaration declarationToPopulate, string code, string identifier)
        {
            if (declarationToPopulate.AuthorisationHolders.Any(x => x.Code.Equals(code, StringComparison.InvariantCultureIgnoreCase)))
            {
                foreach (var authHolder in declarationToPopulate.AuthorisationHolders)
                {
                    if (authHolder.Code.Equals(code, StringComparison.InvariantCultureIgnoreCase))
                    {
                        authHolder.Identifier = identifier;
                    }
                }
            }
            else
            {
                var order = declarationToPopulate.AuthorisationHolders.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

                declarationToPopulate.AuthorisationHolders.Add(CreateAuthorisationHolder(code, identifier, order));
            }
        }

        /// <summary>
        /// Builds a detached holder entity; the caller decides where it goes and computes its
        /// Order.
        /// </summary>
        private ICdsAuthorisationHolder CreateAuthorisationHolder(string code, string identifier, int order)
        {
            var cdsAuthorisationHolder = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolder>();
            cdsAuthorisationHolder.Code = code;
            cdsAuthorisationHolder.Identifier = identifier;
            cdsAuthorisationHolder.Order = order;

            return cdsAuthorisationHolder;
        }

        /// <summary>
        /// Applies only to one fixed internal type. With no MCR previous document and a configured
        /// non-inventory-linked type, that type is used. Otherwise, for two fixed job type ids, a
        /// present MCR document plus a configured inventory-linked ocean type sets it. Every other
        /// case leaves DeclarationType as mapped.
        /// </summary>
        private void GetDeclarationType(IJobHeader jobHeader, ICdsDeclaration declarationToPopulate)
        {
            // The declaration type is only mapped for this internal declaration type
            if (declarationToPopulate.InternalDeclarationType?.Id != Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0"))
                return;

            // The declarant defaults drive this, not the consignor/consignee defaults. The value
            // is null when no declarant account is known, which leaves the type unchanged.
            var declarantDefaults = GetDeclarantDefaults();
            if (declarantDefaults == null)
                return;

            // Takes the first previous document of type MCR, compared case-insensitively. It is
            // null when there are none or when PreviousDocuments itself is null.
            var masterUrcPreviousDocument = declarationToPopulate.PreviousDocuments?.FirstOrDefault(x => x.Type.Equals("MCR", StringComparison.InvariantCultureIgnoreCase));

            // True only when there is no MCR document and a non-inventory-linked type is
            // configured.
            if (CanMapTypeFromNonInventoryLinkedFullDeclaration(masterUrcPreviousDocument, declarantDefaults))
            {
                declarationToPopulate.DeclarationType = declarantDefaults.NonInventoryLinkedDeclarationType.Code;
                return;
            }

            // A null job header makes both comparisons true, because null differs from each id. So
            // without a job, only the non-inventory-linked route above can set the type.
            if (jobHeader?.JobTypeId != Guid.Parse("EA5E49E6-3270-42AD-8C69-9E0700BD40FD") &&
                jobHeader?.JobTypeId != Guid.Parse("6E8E5E62-5646-497A-BE01-A0CC99628EC4"))
                return;

            // Reached only for the two job types; the helper still needs the MCR document and a
            // configured ocean type.
            MapTypeFromInventoryLinkedOceanOrRoadDeclaration(declarationToPopulate, masterUrcPreviousDocument, declarantDefaults);
        }

        private void MapTypeFromInventoryLinkedOceanOrRoadDeclaration(ICdsDeclaration declarationToPopulate, ICdsPreviousDocument masterUrcPreviousDocument, ICdsCrmDeclarationDefault declarantDefaults)
        {
            // A missing MCR document means the non-inventory route already ran or had no type
            // configured; either way nothing is set here.
            if (masterUrcPreviousDocument == null || declarantDefaults.InventoryLinkedOceanDeclarationType == null)
                return;

            declarationToPopulate.DeclarationType = declarantDefaults.InventoryLinkedOceanDeclarationType.Code;
        }

        private bool CanMapTypeFromNonInventoryLinkedFullDeclaration(ICdsPreviousDocument masterUrcPreviousDocument, ICdsCrmDeclarationDefault declarantDefaults)
        {
            // Both conditions must hold; an MCR document always blocks this route even when a
            // non-inventory type is configured.
            return masterUrcPreviousDocument == null && declarantDefaults.NonInventoryLinkedDeclarationType != null;
        }

        /// <summary>
        /// Lazily loads the declarant's defaults. It returns the cached record when present and
        /// null while no declarant account is known. Otherwise it queries the service and stores
        /// the result. A null result is stored as null, so the next call queries again.
        /// </summary>
        private ICdsCrmDeclarationDefault GetDeclarantDefaults()
        {
            if (m_DeclarantCrmDefaults != null)
                return m_DeclarantCrmDefaults;

            if (m_DefaultDeclarantAccount == null)
                return null;

            m_DeclarantCrmDefaults = m_CdsDeclarationServiceClient.GetCrmDeclarationDefault(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_DefaultDeclarantAccount));

            return m_DeclarantCrmDefaults;
        }

        /// <summary>
        /// Maps the account to a declaration party
        /// For EIDR only the account and the Eori number are set
        /// </summary>
        /// <param name="accountToDefaultFrom"></param>
        /// <param name="declarationType"></param>
        private ICdsDeclarationParty MapAccountToCdsParty(IAccount accountToDefaultFrom, ICdsInternalDeclarationTypeLookup declarationType)
        {
            // A fresh party entity is built every time. Account id and EORI are set for EIDR and
            // non-EIDR declarations alike.
            var cdsDeclarant = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            cdsDeclarant.AssociatedAccountId = accountToDefaultFrom.Id;
            cdsDeclarant.IdentificationNumber = accountToDefaultFrom.Eori;

            // EIDR Exclusion, we only want the Eori Number on the declarant for CDS to work
            if (m_IsDeclarationEidr)
                return cdsDeclarant;

            // Non-EIDR declarants also get the account name and primary address. With no primary
            // address the four address fields become null rather than keeping earlier values.
            cdsDeclarant.Name = accountToDefaultFrom.Name;
            // If several addresses are flagged primary, the first one in the list is used.
            var address = accountToDefaultFrom.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
            cdsDeclarant.Street = address?.Street1;
            cdsDeclarant.City = address?.City;
            cdsDeclarant.PostCode = address?.PostCode;
            cdsDeclarant.Country = address?.CountryCode;

            return cdsDeclarant;
        }

        private void PopulateDeclarationItemFromDefaults(IJobHeader jobHeader, ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault crmDeclarationDefaultData)
        {
            // Ensures at least one item exists, so every declaration leaving this step has an item
            // for the default package, AI and documents.
            if (declarationToPopulate.DeclarationItems == null)
                declarationToPopulate.DeclarationItems = new List<ICdsDeclarationItem>();

            ICdsDeclarationItem cdsItem;
            // An empty item list gets one new blank item. Otherwise the first item is reused, and
            // only that item receives the default package.
            if (!declarationToPopulate.DeclarationItems.Any())
            {
                cdsItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();
                declarationToPopulate.DeclarationItems.Add(cdsItem);
            }
            else
            {
                cdsItem = declarationToPopulate.DeclarationItems.First();
            }

            // The package goes on one item, while AI and documents are applied across all items,
            // including any item added just above.
            AddDefaultPackageFromJobHeaderPackages(jobHeader, crmDeclarationDefaultData, cdsItem);
            AddDefaultAdditionalInformation(declarationToPopulate);
            AddDefaultDocuments(declarationToPopulate, crmDeclarationDefaultData);
        }

        private void AddDefaultPackageFromJobHeaderPackages(IJobHeader jobHeader, ICdsCrmDeclarationDefault crmDeclarationDefaultData, ICdsDeclarationItem itemToPopulate)
        {
            // No package is added without a job header, or when its package count is absent or
            // zero. When it applies, a package is appended rather than an existing one updated.
            if (jobHeader == null || !jobHeader.Packages.HasValue || jobHeader.Packages.Value == 0)
                return;

            // The consignor/consignee defaults' package type is used when that record exists and
            // has one; otherwise the declarant defaults' package type; otherwise the CT code
            // below.
            var packageType = crmDeclarationDefaultData?.PackageType ?? GetDeclarantDefaults()?.PackageType;

            if (itemToPopulate.Packages == null)
                itemToPopulate.Packages = new List<ICdsPackage>();

            // The package type falls back to CT. The marks are a fixed string, and Number copies
            // the job's package count.
            var package = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPackage>();
            package.Type = packageType == null ? "CT" : packageType.Code;
            package.Marks = "AS ADDRESSED";
            package.Number = jobHeader.Packages.Value;
            package.Order = itemToPopulate.Packages.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            itemToPopulate.Packages.Add(package);
        }

        private void AddDefaultAdditionalInformation(ICdsDeclaration declarationToPopulate)
        {
            // AI records are gathered from the consignor/consignee account first and the declarant
            // account second, and the two lists are concatenated. If both accounts supply the same
            // code, the declarant's record is processed later and its description overwrites the
            // first one.
            var crmAiInformation = new List<ICrmCdsAdditionalInformation>();
            if (m_DefaultingConsignorConsignee != null)
                crmAiInformation.AddRange(m_CrmServiceClient.GetCdsAdditionalInformation(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_DefaultingConsignorConsignee)));

            // This reads Declarant after the header step, so when the primary declarant was
            // substituted, that account is the one queried.
            if (declarationToPopulate.Declarant?.AssociatedAccountId.HasValue == true)
                crmAiInformation.AddRange(m_CrmServiceClient.GetCdsAdditionalInformation(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(declarationToPopulate.Declarant.AssociatedAccountId.Value)));

            var isImportDeclaration = declarationToPopulate.InternalDeclarationType.Id.IsDeclarationImportType();

            // Records not flagged for auto insert are dropped here. The rest gain header/item and
            // import/export flags from the lookup.
            var crmAiInformationLookup = GetCrmAiInformationHelperLookup(crmAiInformation);

            // Filter out statements without a code or not relevant to this declaration type
            var headerCrmAiStatements = crmAiInformationLookup.Where(x => !string.IsNullOrEmpty(x.CrmAiInformation.Code) && x.IsHeader && IsAiStatementRelevantToDeclarationType(x, isImportDeclaration))
                .Select(y => y.CrmAiInformation).ToList();

            // A record flagged for both header and item lands in both lists. Records with empty
            // codes are excluded from both lists.
            var itemCrmAiStatements = crmAiInformationLookup.Where(x => !string.IsNullOrEmpty(x.CrmAiInformation.Code) && x.IsItem && IsAiStatementRelevantToDeclarationType(x, isImportDeclaration))
                .Select(y => y.CrmAiInformation).ToList();

            // Header statements are applied before item statements, and the two passes are
            // independent of each other.
            SetCdsDeclarationAiOnHeader(declarationToPopulate, headerCrmAiStatements);
            SetCdsDeclarationAiOnItems(declarationToPopulate, itemCrmAiStatements);
        }

        /// <summary>
        /// Pairs a CRM AI record with where it may be placed and which direction it serves, as
        /// resolved from the AI statement code lookup.
        /// </summary>
        internal class CrmCdsAdditionalInformationHelper
        {
            public ICrmCdsAdditionalInformation CrmAiInformation { get; set; }
            public bool IsHeader { get; set; }
            public bool IsItem { get; set; }
            public bool IsImport { get; set; }
            public bool IsExport { get; set; }
        }

        /// <summary>
        /// Only records flagged AutoInsertIntoDeclaration are kept. Each kept record costs one
        /// lookup query, with its code placed into the filter string.
        /// </summary>
        private List<CrmCdsAdditionalInformationHelper> GetCrmAiInformationHelperLookup(List<ICrmCdsAdditionalInformation> crmAiInformation)
        {
            var result = new List<CrmCdsAdditionalInformationHelper>();

            foreach (var cdsAiInformation in crmAiInformation)
            {
                if (cdsAiInformation.AutoInsertIntoDeclaration)
                {
                    var cdsAiStatementInformation = m_LookupService.GetSingleLookup<ICdsAiStatementCodeLookup>("([Code] = '{0}')", cdsAiInformation.Code);

                    // A code absent from the lookup is kept, not dropped; the defaults below place
                    // it on items only, for both directions.
                    if (cdsAiStatementInformation == null)
                    {
                        result.Add(new CrmCdsAdditionalInformationHelper
                        {
                            CrmAiInformation = cdsAiInformation,
                            IsHeader = false, // Disable Header help default to false to avoid errors
                            IsItem = true, // If an additional ai code is missing from the Ai statement code lookup we will default it to being only on the ITEM
                            IsImport = true, // Default both directions on
                            IsExport = true
                        });

                        continue;
                    }

                    // A known code copies all four placement and direction flags from its lookup
                    // row.
                    result.Add(new CrmCdsAdditionalInformationHelper
                    {
                        CrmAiInformation = cdsAiInformation,
                        IsHeader = cdsAiStatementInformation.IsHeader,
                        IsItem = cdsAiStatementInformation.IsItem,
                        IsImport = cdsAiStatementInformation.IsImport,
                        IsExport = cdsAiStatementInformation.IsExport,
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Import declarations need IsImport and all others need IsExport. For example, an
        /// export-only statement is dropped from an import declaration.
        /// </summary>
        private bool IsAiStatementRelevantToDeclarationType(CrmCdsAdditionalInformationHelper crmHelper, bool isImportDeclaration)
        {
            if (isImportDeclaration && crmHelper.IsImport)
                return true;

            if (!isImportDeclaration && crmHelper.IsExport)
                return true;

            return false;
        }

        /// <summary>
        /// A code already on the header only has its description refreshed, without any
        /// procedure-code check. A new code is added once, and only if at least one item's
        /// procedure codes match the statement.
        /// </summary>
        private void SetCdsDeclarationAiOnHeader(ICdsDeclaration declarationToPopulate, List<ICrmCdsAdditionalInformation> crmAiList)
        {
            if (declarationToPopulate.AdditionalInformation == null)
                declarationToPopulate.AdditionalInformation = new List<ICdsAdditionalInformation>();

            foreach (var crmAi in crmAiList)
            {
                // Code equality here is ordinal and case-sensitive, unlike the checks used for
                // guarantees and authorisation holders.
                if (declarationToPopulate.AdditionalInformation.Any(x => x.Code == crmAi.Code))
                {
                    declarationToPopulate.AdditionalInformation.First(x => x.Code == crmAi.Code).Description = crmAi.Description;
                }
                else
                {
                    // DeclarationItems is not null here, because
                    // PopulateDeclarationItemFromDefaults ensured it before calling this.
                    foreach (var item in declarationToPopulate.DeclarationItems)
                    {
                        if (DoesAiProcedureCodeMatchItemProcedureCode(crmAi, item))
                        {
                            // Re-checked inside the loop, so when several items match, the entry
                            // added for the first one stops duplicates.
                            if (!declarationToPopulate.AdditionalInformation.Any(x => x.Code == crmAi.Code))
                            {
                                var aiInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
                                aiInformation.Code = crmAi.Code;
                                aiInformation.Description = crmAi.Description;
                                // Uses the same next-Order rule across the header's AI list.
                                aiInformation.Order = declarationToPopulate.AdditionalInformation.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

                                declarationToPopulate.AdditionalInformation.Add(aiInformation);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Item entries are handled per item: each item whose procedure codes match gets the code
        /// added, or its description refreshed if already present.
        /// </summary>
        private void SetCdsDeclarationAiOnItems(ICdsDeclaration declarationToPopulate, List<ICrmCdsAdditionalInformation> aiStatementsToAddToItem)
        {
            // We can add the additional information to the item - however the ai procedure codes must match the item procedure codes
            foreach (var declarationItem in declarationToPopulate.DeclarationItems)
            {
                if (declarationItem.AdditionalInformation == null)
                    declarationItem.AdditionalInformation = new List<ICdsAdditionalInformation>();

                foreach (var crmCdsAdditionalInformation in aiStatementsToAddToItem)
                {
                    // Filter for procedure code
                    if (DoesAiProcedureCodeMatchItemProcedureCode(crmCdsAdditionalInformation, declarationItem))
                    {
                        // Only the first entry with this code on the item is updated; its Order is
                        // kept.
                        if (declarationItem.AdditionalInformation.Any(x => x.Code == crmCdsAdditionalInformation.Code))
                        {
                            // Overwrite
                            declarationItem.AdditionalInformation.First(x => x.Code == crmCdsAdditionalInformation.Code).Description = crmCdsAdditionalInformation.Description;
                        }
                        else
                        {
                            // Add
                            var aiInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
                            aiInformation.Code = crmCdsAdditionalInformation.Code;
                            aiInformation.Description = crmCdsAdditionalInformation.Description;
                            // Order is computed within this item's own AI list, so different items
                            // can number the same code differently.
                            aiInformation.Order = declarationItem.AdditionalInformation.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

                            declarationItem.AdditionalInformation.Add(aiInformation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers documents from both accounts and filters them. For each item it adds deferment
        /// documents (first import item only) and merges matching CRM documents. Authorisation
        /// holders requested by matched documents are added to the header at the end.
        /// </summary>
        private void AddDefaultDocuments(ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault crmDeclarationDefaultData)
        {
            // Some documents are additional to a specific declaration item, these get handled by the CRM
            var crmCdsDocuments = new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>();
            if (m_DefaultingConsignorConsignee != null)
                crmCdsDocuments.AddRange(m_CrmServiceClient.GetCdsDocumentCertificateAuthorisationAdditionalReference(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_DefaultingConsignorConsignee)));

            if (declarationToPopulate.Declarant?.AssociatedAccountId.HasValue == true)
                crmCdsDocuments.AddRange(m_CrmServiceClient.GetCdsDocumentCertificateAuthorisationAdditionalReference(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(declarationToPopulate.Declarant.AssociatedAccountId.Value)));

            // Each document passing the first two checks costs one document lookup query during
            // the filter.
            var isImportDeclaration = declarationToPopulate.InternalDeclarationType.Id.IsDeclarationImportType();

            // Filter out documents not auto inserted, without a type or not relevant to this declaration type
            var filteredCrmDocuments =
                crmCdsDocuments
                    .Where(x =>
                        x.AutoInsertIntoDeclaration &&
                        !string.IsNullOrEmpty(x.Type) &&
                        IsDocumentTypeRelevantToDeclarationType(x.Type, isImportDeclaration))
                    .ToList();

            // Collected across all items so a document matching several items yields a single
            // holder request; Contains relies on the documents' own equality.
            var newAuthorisationHolders = new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>();

            foreach (var declarationItem in declarationToPopulate.DeclarationItems)
            {
                if (declarationItem.DocumentCertificateAuthorisationReferences == null)
                    declarationItem.DocumentCertificateAuthorisationReferences = new List<ICdsDocumentCertificateAuthorisationReference>();

                // The same fixed id that the header step excludes from deferment details.
                var isEntryForTemporaryStorage = declarationToPopulate.InternalDeclarationType.Id == Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D");
                // Deferment documents are added to the first import declaration item by default - if its configured to do so (entry for temporary storage and EIDR excluded)
                if (declarationItem.ItemNumber == 1 && isImportDeclaration && !isEntryForTemporaryStorage)
                    AddDefermentDocuments(crmDeclarationDefaultData ?? GetDeclarantDefaults(), declarationItem, crmCdsDocuments);

                // Deferment documents are added before the CRM documents. A C505 or C506 type that
                // the accounts already auto-insert is skipped there and left to this loop.
                foreach (var crmCdsDocument in filteredCrmDocuments)
                {
                    // A document without a procedure code passes for every item; see the matcher
                    // for the exact rules.
                    if (DoesDocumentProcedureCodeMatchItemProcedureCode(crmCdsDocument, declarationItem))
                    {
                        // We need to make note that we need to add an authorisation holder
                        if (!string.IsNullOrEmpty(crmCdsDocument.AuthorisationHolderType) && !newAuthorisationHolders.Contains(crmCdsDocument))
                            newAuthorisationHolders.Add(crmCdsDocument);

                        // Check if document is duplicated, if it is overwrite the values based on new CRM settings
                        if (declarationItem.DocumentCertificateAuthorisationReferences.Any(x => x.Type == crmCdsDocument.Type))
                        {
                            // The first entry of the same Type, compared ordinally, receives every
                            // CRM value but keeps its Order; the CRM Reference becomes the
                            // Identifier.
                            var itemAuthHolder = declarationItem.DocumentCertificateAuthorisationReferences
                                .First(x => x.Type == crmCdsDocument.Type);

                            itemAuthHolder.Status = crmCdsDocument.Status;
                            itemAuthHolder.IssuingAuthority = crmCdsDocument.IssuingAuthority;
                            itemAuthHolder.Quantity = crmCdsDocument.Quantity;
                            itemAuthHolder.Reason = crmCdsDocument.Reason;
                            itemAuthHolder.Identifier = crmCdsDocument.Reference;
                            itemAuthHolder.Unit = crmCdsDocument.Unit;
                            itemAuthHolder.ValidityDate = crmCdsDocument.ValidityDate;
                        }
                        else
                        {
                            // A new reference copies the same fields and takes the next Order in
                            // this item's list.
                            var documentCertificateAuthorisationReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
                            documentCertificateAuthorisationReference.Type = crmCdsDocument.Type;
                            documentCertificateAuthorisationReference.Status = crmCdsDocument.Status;
                            documentCertificateAuthorisationReference.IssuingAuthority = crmCdsDocument.IssuingAuthority;
                            documentCertificateAuthorisationReference.Quantity = crmCdsDocument.Quantity;
                            documentCertificateAuthorisationReference.Reason = crmCdsDocument.Reason;
                            documentCertificateAuthorisationReference.Identifier = crmCdsDocument.Reference;
                            documentCertificateAuthorisationReference.Unit = crmCdsDocument.Unit;
                            documentCertificateAuthorisationReference.ValidityDate = crmCdsDocument.ValidityDate;
                            documentCertificateAuthorisationReference.Order = declarationItem.DocumentCertificateAuthorisationReferences.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

                            declarationItem.DocumentCertificateAuthorisationReferences.Add(documentCertificateAuthorisationReference);
                        }
                    }
                }
            }

            // Add each unique new authorisation holder
            foreach (var crmDocument in newAuthorisationHolders)
            {
                // Holders are added in the order their documents were first matched; EIDR
                // declarations return early inside the call.
                AddAuthorisationHolder(crmDocument, declarationToPopulate);
            }
        }

        /// <summary>
        /// A CRM document without a procedure code matches every item. Otherwise the procedure
        /// codes must be equal, and the item must have as many additional codes as the CRM record's
        /// non-empty codes 1 to 5, each found among them. For example, item 4000 with 1A and 2B
        /// matches CRM 4000 with 2B and 1A, but not CRM 4000 with only 1A.
        /// </summary>
        private bool DoesDocumentProcedureCodeMatchItemProcedureCode(ICrmCdsDocumentCertificateAuthorisationAdditionalReference crmCdsDocument, ICdsDeclarationItem declarationItem)
        {
            // Just double check we have a procedure code set on either, if we are CRM is not set we will assume it is default for the declaration - this prevents any NPE
            if (string.IsNullOrEmpty(crmCdsDocument.ProcedureCode))
            {
                Logger.Debug(x => x.Message("CRM document with code [{0}] has no procedure code, therefore the document can be applied to this item", crmCdsDocument.Type));
                return true;
            }

            // Checking primary code
            if (crmCdsDocument.ProcedureCode != declarationItem.ProcedureCode)
            {
                Logger.Debug(x => x.Message("CRM document with code [{0}] has a procedure code which does not match this item. Document will not be applied", crmCdsDocument.Type));
                return false;
            }

            // Gather the itemDocument additional codes 
            var itemDocument = declarationItem.AdditionalProcedureCodes?.Select(x => x.Code).ToList() ?? new List<string>();
            var crmDocument = new List<string>();

            // Gather CRM additional codes
            if (!string.IsNullOrEmpty(crmCdsDocument.AdditionalProcedureCode1)) crmDocument.Add(crmCdsDocument.AdditionalProcedureCode1);
            if (!string.IsNullOrEmpty(crmCdsDocument.AdditionalProcedureCode2)) crmDocument.Add(crmCdsDocument.AdditionalProcedureCode2);
            if (!string.IsNullOrEmpty(crmCdsDocument.AdditionalProcedureCode3)) crmDocument.Add(crmCdsDocument.AdditionalProcedureCode3);
            if (!string.IsNullOrEmpty(crmCdsDocument.AdditionalProcedureCode4)) crmDocument.Add(crmCdsDocument.AdditionalProcedureCode4);
            if (!string.IsNullOrEmpty(crmCdsDocument.AdditionalProcedureCode5)) crmDocument.Add(crmCdsDocument.AdditionalProcedureCode5);

            // Both lists should equal each other if the declaration applies to the item
            if (itemDocument.Count != crmDocument.Count)
            {
                Logger.Debug(x => x.Message("The number of additional procedure codes on the Declaration item is not equal to the CRM configuration for document code: [{0}]", crmCdsDocument.Type));
                return false;
            }

            // Lastly check that if an additional code is present that a matching sister is present
            foreach (var itemDocumentCode in itemDocument)
            {
                // Order does not matter; each item code only has to appear somewhere among the CRM
                // codes.
                if (crmDocument.All(x => x != itemDocumentCode))
                {
                    Logger.Debug(x => x.Message("Procedure additional code [{0}] for CRM document type: [{1}] was not found. Will not add document to the item", itemDocumentCode, crmCdsDocument.Type));
                    return false;
                }
            }

            Logger.Debug(x => x.Message("CRM document type: [{0}] will be added to the declaration item as it matches the procedure code configuration for this item", crmCdsDocument.Type));
            return true;
        }

        /// <summary>
        /// Same rules as the document matcher, applied to an AI statement. The header pass uses it
        /// to ask whether any item qualifies, and the item pass asks once per item.
        /// </summary>
        private bool DoesAiProcedureCodeMatchItemProcedureCode(ICrmCdsAdditionalInformation crmCdsAiStatement, ICdsDeclarationItem declarationItem)
        {
            // Just double check we have a procedure code set on either, if we are CRM is not set we will assume it is default for the declaration - this prevents any NPE
            if (string.IsNullOrEmpty(crmCdsAiStatement.ProcedureCode))
            {
                Logger.Debug(x => x.Message("CRM additional code with code [{0}] has no procedure code, therefore the document can be applied to this item", crmCdsAiStatement.Code));
                return true;
            }

            // Checking primary code
            if (crmCdsAiStatement.ProcedureCode != declarationItem.ProcedureCode)
            {
                Logger.Debug(x => x.Message("CRM document with code [{0}] has a procedure code which does not match this item. Additional code will not be applied", crmCdsAiStatement.Code));
                return false;
            }

            // Gather the declaration item additional codes 
            var itemDocument = declarationItem.AdditionalProcedureCodes?.Select(x => x.Code).ToList() ?? new List<string>();
            var crmDocument = new List<string>();

            // Gather CRM additional codes
            if (!string.IsNullOrEmpty(crmCdsAiStatement.AdditionalProcedureCode1)) crmDocument.Add(crmCdsAiStatement.AdditionalProcedureCode1);
            if (!string.IsNullOrEmpty(crmCdsAiStatement.AdditionalProcedureCode2)) crmDocument.Add(crmCdsAiStatement.AdditionalProcedureCode2);
            if (!string.IsNullOrEmpty(crmCdsAiStatement.AdditionalProcedureCode3)) crmDocument.Add(crmCdsAiStatement.AdditionalProcedureCode3);
            if (!string.IsNullOrEmpty(crmCdsAiStatement.AdditionalProcedureCode4)) crmDocument.Add(crmCdsAiStatement.AdditionalProcedureCode4);
            if (!string.IsNullOrEmpty(crmCdsAiStatement.AdditionalProcedureCode5)) crmDocument.Add(crmCdsAiStatement.AdditionalProcedureCode5);

            // Both lists should equal each other if the declaration applies to the item
            if (itemDocument.Count != crmDocument.Count)
            {
                Logger.Debug(x => x.Message("The number of additional procedure codes on the Declaration item is not equal to the CRM configuration for additional code: [{0}]", crmCdsAiStatement.Code));
                return false;
            }

            // Lastly check that if an additional code is present that a matching sister is present
            foreach (var itemDocumentCode in itemDocument)
            {
                // Order does not matter; each item code only has to appear among the statement's
                // codes.
                if (crmDocument.All(x => x != itemDocumentCode))
                {
                    Logger.Debug(x => x.Message("Procedure additional code [{0}] for CRM Additional Information code: [{1}] was not found. Will not add additional code to the item", itemDocumentCode, crmCdsAiStatement.Code));
                    return false;
                }
            }

            Logger.Debug(x => x.Message("CRM additional information code: [{0}] will be added to the declaration item as it matches the procedure code configuration for this item", crmCdsAiStatement.Code));
            return true;
        }

        /// <summary>
        /// Called for item number 1 of import declarations outside the temporary-storage type. It
        /// is passed the consignor/consignee defaults or, failing those, the declarant defaults.
        /// The flag from the header step overrides that choice with the declarant defaults.
        /// </summary>
        private void AddDefermentDocuments(ICdsCrmDeclarationDefault crmDeclarationDefaultData, ICdsDeclarationItem declarationItem,
            IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> crmCdsDocuments)
        {
            // This keeps the deferment documents consistent with whichever source
            // SetDefermentDetails actually used.
            var declarationData = m_UseDeclarantCrmDefaultsWhenPopulatingDeferment ? GetDeclarantDefaults() : crmDeclarationDefaultData;

            // Nothing is added unless the chosen defaults exist and enable deferment on import
            // declarations.
            if (declarationData == null || !declarationData.UseDefermentOnImportDeclaration)
                return;

            if (m_IsDeclarationEidr)
                return;

            // Deferment
            var defermentNumber = string.Format("GBDPO{0}", declarationData.DefermentNumber);
            // The deferment number is prefixed with GBDPO, so 1234567 becomes GBDPO1234567, and is
            // written as a C506 with no status.
            AddDocumentCertificateAuthorisationReference(declarationItem, crmCdsDocuments, "C506", null, defermentNumber);

            // Guarantee not required
            if (declarationData.NoUccGuarantee)
                AddDocumentCertificateAuthorisationReference(declarationItem, crmCdsDocuments, "C505", "CC", "GBCGUGUARANTEENOTREQUIRED");

            // A configured guarantee type with either reference yields a C505 identifier of GBCGU
            // plus the guarantee reference, falling back to the other reference. For example, an
            // empty reference with other reference X1 gives GBCGUX1. If the no-guarantee C505 was
            // just written, this call replaces its status and identifier.
            if (!string.IsNullOrEmpty(declarationData.GuaranteeType) &&
                (!string.IsNullOrEmpty(declarationData.GuaranteeReference) || !string.IsNullOrEmpty(declarationData.OtherGuaranteeReference)))
            {
                var guaranteeReference = !string.IsNullOrEmpty(declarationData.GuaranteeReference)
                    ? declarationData.GuaranteeReference
                    : declarationData.OtherGuaranteeReference;

                var guaranteeNumber = string.Format("GBCGU{0}", guaranteeReference);
                AddDocumentCertificateAuthorisationReference(declarationItem, crmCdsDocuments, "C505", null, guaranteeNumber);
            }
        }

        /// <summary>
        /// Upsert keyed on Type, case-insensitive, within one item. It does nothing for EIDR, and
        /// nothing when the gathered CRM documents auto-insert a document of that type. Existing
        /// entries of the type get their status and identifier replaced and keep their other
        /// fields.
        /// </summary>
        private void AddDocumentCertificateAuthorisationReference(ICdsDeclarationItem declarationItem, IEnumerable<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> crmCdsDocuments, string type, string status, string identifier)
        {
            if (m_IsDeclarationEidr)
                return;

            // Checks every gathered CRM document, before the relevance and procedure-code filters
            // are applied.
            if (crmCdsDocuments.Any(x => x.Type.Equals(type, StringComparison.InvariantCultureIgnoreCase) && x.AutoInsertIntoDeclaration))
                return;

            if (declarationItem.DocumentCertificateAuthorisationReferences.Any(x => x.Type.Equals(type, StringComparison.InvariantCultureIgnoreCase)))
            {
                foreach (var documentCertificateAuthorisationReference in declarationItem.DocumentCertificateAuthorisationReferences)
                {
                    if (documentCertificateAuthorisationReference.Type.Equals(type, StringComparison.InvariantCultureIgnoreCase))
                    {
                        documentCertificateAuthorisationReference.Status = status;
                        documentCertificateAuthorisationReference.Identifier = identifier;
                    }
                }
            }
            else
            {
                var documentCertificateAuthorisationReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
                documentCertificateAuthorisationReference.Type = type;
                documentCertificateAuthorisationReference.Status = status;
                documentCertificateAuthorisationReference.Identifier = identifier;
                // A new reference takes the next Order in this item's list, which is 1 when the
                // list is empty.
                documentCertificateAuthorisationReference.Order = declarationItem.DocumentCertificateAuthorisationReferences.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

                declarationItem.DocumentCertificateAuthorisationReferences.Add(documentCertificateAuthorisationReference);
            }
        }

        /// <summary>
        /// A document type missing from the lookup counts as relevant to both directions. Otherwise
        /// import declarations need IsImport and all others need IsExport.
        /// </summary>
        private bool IsDocumentTypeRelevantToDeclarationType(string documentType, bool isImportDeclaration)
        {
            var cdsDocumentLookup = m_LookupService.GetSingleLookup<ICdsDocumentCodeLookup>("([Code] = '{0}')", documentType);

            if (cdsDocumentLookup == null)
                return true;

            if (isImportDeclaration && cdsDocumentLookup.IsImport)
                return true;

            if (!isImportDeclaration && cdsDocumentLookup.IsExport)
                return true;

            return false;
        }

        /// <summary>
        /// Adds one header holder for a matched CRM document, unless the declaration is EIDR or a
        /// holder with that code already exists. Because of that check, holders set earlier, such
        /// as DPO or CGU from SetAuthorisationHolders, are kept unchanged.
        /// </summary>
        private void AddAuthorisationHolder(ICrmCdsDocumentCertificateAuthorisationAdditionalReference crmDocument, ICdsDeclaration declarationToPopulate)
        {
            if (m_IsDeclarationEidr)
                return;

            if (declarationToPopulate.AuthorisationHolders == null)
                declarationToPopulate.AuthorisationHolders = new List<ICdsAuthorisationHolder>();

            // Check for duplicates Aggregations
            if (declarationToPopulate.AuthorisationHolders.Any(x => x.Code == crmDocument.AuthorisationHolderType))
                return;

            var authHolderType = crmDocument.AuthorisationHolderType;

            // First try the entered value into the CRM Document, if missing, default to the Account associated to the CRM Document EORI number
            var authHolderValue = !string.IsNullOrEmpty(crmDocument.AuthorisationHolderNumber)
                ? crmDocument.AuthorisationHolderNumber
                : GetDeclarationAccountEori(crmDocument.Account, declarationToPopulate);

            UpsertAuthorisationHolder(declarationToPopulate, authHolderType, authHolderValue);
        }

        /// <summary>
        /// Checks the declarant, then the importer, then the exporter. The first party whose
        /// account id equals the document's account id supplies its identification number. Returns
        /// null when none of them match.
        /// </summary>
        private string GetDeclarationAccountEori(IEntityIdentifier crmDocumentAccount, ICdsDeclaration declarationToPopulate)
        {
            if (crmDocumentAccount.Id == declarationToPopulate.Declarant?.AssociatedAccountId)
            {
                return declarationToPopulate.Declarant.IdentificationNumber;
            }
            else if (crmDocumentAccount.Id == declarationToPopulate.Importer?.AssociatedAccountId)
            {
                return declarationToPopulate.Importer.IdentificationNumber;
            }
            else if (crmDocumentAccount.Id == declarationToPopulate.Exporter?.AssociatedAccountId)
            {
                return declarationToPopulate.Exporter.IdentificationNumber;
            }

            return null;
        }
    }
}
