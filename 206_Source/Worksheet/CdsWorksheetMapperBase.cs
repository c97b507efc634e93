/*
 * Converts schema objects from a CDS worksheet into domain entities, and derived mappers call the
 * protected helpers. Every entity is created through the injected IDomainEntitiesProvider, and the
 * helpers then copy the values across. Parties and suppliers are matched against active accounts
 * through the lookup service using quoted filter strings. Each collection helper walks its input
 * list in order, numbers the items from 1, converts each one with the matching MapperExtension
 * method and appends it to the row's collection. A helper adds to whatever the row already holds
 * and does not clear it first.
 */
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Common.Worksheet
{
    using Api = global::CYRETIX.Sequoia.Api; // the schema classes, not this assembly's CYRETIX.Sequoia.Service.Common.Api
    public class CdsWorksheetMapperBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used for account queries by MapParty, LookupAccount and MapSupplier.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Factory for every domain entity built here and in MapperExtension.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public CdsWorksheetMapperBase(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// A null party gives null rather than an empty entity. The address fields are copied as
        /// they are, and the EORI goes into IdentificationNumber.
        /// </summary>
        protected CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclarationParty MapParty(Api.Common.Domain.Cds.Declaration.partyType party)
        {
            if (party == null) {
                return null;
            }
            var result = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            result.IdentificationNumber = party.eori;
            result.Name = party.name;
            result.Street = party.street;
            result.City = party.city;
            result.PostCode = party.postcode;
            result.Country = party.countrycode;

            // The account is matched first by short code and then by external id. If the short
            // code finds no active account, a warning is logged and the external id is tried next.
            // If neither matches, AssociatedAccountId keeps whatever value the new entity started
            // with.
            IAccountLookup ass = null;
            if (!string.IsNullOrEmpty(party.shortcode)) {
                ass = LookupAccount("ShortCode", party.shortcode);
            }
            if (ass == null) {
                ass = LookupAccount("ExternalId", party.externalId);
            }


            if (ass != null) {
                result.AssociatedAccountId = ass.Id;
            }
            return result;
        }



        /// <summary>
        /// A null or empty value returns null straight away, with no query and no warning.
        /// Otherwise one active account is requested, and a null result is logged as a warning that
        /// names the clause and the raw value.
        /// </summary>
        private IAccountLookup LookupAccount(string lookupClause, string partyObjectPropertyToLookup)
        {
            if (string.IsNullOrEmpty(partyObjectPropertyToLookup)) {
                return null;
            }
            // For example, clause "ShortCode" with value "AB'C" becomes the filter "ShortCode =
            // 'AB''C' and IsActive = true".
            var ass = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("{0} = '{1}' and IsActive = true", lookupClause, EscapeFilterValue(partyObjectPropertyToLookup)));
            if (ass == null) {
                Logger.Warn(string.Format("No CRM account exists in Sequoia matching : [{0}] with : {1}", lookupClause, partyObjectPropertyToLookup));
            }
            return ass;
        }

        /// <summary>
        /// Item is treated as a short code and matched against active accounts only.
        /// customerIdentityType must not be null because its Item is read directly. A miss is
        /// logged only at debug level and returns null.
        /// </summary>
        protected IAccountLookup MapSupplier(Api.Common.Domain.accountIdentityType customerIdentityType)
        {
            var supplier = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("ShortCode = '{0}' and IsActive = true", EscapeFilterValue(customerIdentityType.Item)));
            if (supplier != null) {
                return supplier;
            }
            Logger.Debug(x => x.Message(string.Format("No CRM account exists mathing ShortCode: [{0}]", customerIdentityType.Item)));
            return null;
        }

        /// <summary>
        /// Doubles each single quote so the value cannot end the quoted literal in a lookup filter,
        /// so "a'b" becomes "a''b". Null stays null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The counter is incremented before use, so the first code gets order 1. For example,
        /// ["1234","5678"] gives orders 1 and 2. The list must not be null, because foreach over
        /// null throws.
        /// </summary>
        protected void MapProcedureCodes(List<string> additionalProcedureCodes, ICdsWorksheetRow domainItem)
        {
            int procedureCodeOrder = 0;
            foreach (var additionalProcedureCode in additionalProcedureCodes) {
                procedureCodeOrder++;
                var cdsProcedureCodeDomain = additionalProcedureCode.ToCdsProcedureCodeDomain(m_DomainEntitiesProvider, procedureCodeOrder);
                domainItem.AdditionalProcedureCodes.Add(cdsProcedureCodeDomain);
            }
        }

        /// <summary>
        /// Same numbering as MapProcedureCodes, but the results go into CommodityAdditionalCodes.
        /// </summary>
        protected void MapCommodityAdditionalCodes(List<string> additionalCommodityCodes, ICdsWorksheetRow domainItem)
        {
            int additionalCommodityCodeOrder = 0;
            foreach (var additionalCommodityCode in additionalCommodityCodes) {
                additionalCommodityCodeOrder++;
                var cdsProcedureCodeDomain = additionalCommodityCode.ToCommodityAdditionalDomain(m_DomainEntitiesProvider, additionalCommodityCodeOrder);

                domainItem.CommodityAdditionalCodes.Add(cdsProcedureCodeDomain);
            }
        }

        /// <summary>
        /// Item holds one of two kinds of value. A UN location stores only its port code in
        /// DeliveryTermsLocode, and a plain string is stored in DeliveryTermsLocation. If the
        /// wrapper or Item is null, or Item is some other type, neither field is set.
        /// </summary>
        protected void MapDeliveryTermsLocation(Api.cdsWorksheetDeliveryTermsLocation deliveryTermsLocation, ICdsWorksheetHeader cdsWorksheetHeaderDomain)
        {
            if (deliveryTermsLocation?.Item is CYRETIX.Sequoia.Api.Common.Domain.unLocation location) {
                cdsWorksheetHeaderDomain.DeliveryTermsLocode = location.portCode;
            }
            else if (deliveryTermsLocation?.Item is string str) {
                cdsWorksheetHeaderDomain.DeliveryTermsLocation = str;
            }
        }

        protected void MapTaxlines(IList<Api.Common.Domain.Cds.Declaration.taxline> taxlines, ICdsWorksheetRow domainItem)
        {
            int taxlineOrder = 0;
            foreach (var taxline in taxlines) {
                taxlineOrder++;
                var cdsTaxlineDomain = taxline.ToDomain(m_DomainEntitiesProvider, taxlineOrder);
                domainItem.Taxlines.Add(cdsTaxlineDomain);
            }
        }

        protected void MapPackages(IList<Api.Common.Domain.Cds.Declaration.package> packages, ICdsWorksheetRow domainItem)
        {
            int packageOrder = 0;
            foreach (var package in packages) {
                packageOrder++;
                var cdsPackageDomain = package.ToDomain(m_DomainEntitiesProvider, packageOrder);
                domainItem.Packages.Add(cdsPackageDomain);
            }
        }

        /// <summary>
        /// Each previous document is numbered in input order and added to the row.
        /// </summary>
        protected void MapPreviousDocuments(IList<Api.Common.Domain.Cds.Declaration.previousDocument> previousDocuments, ICdsWorksheetRow domainItem)
        {
            int previousDocumentOrder = 0;
            foreach (var previousDocument in previousDocuments) {
                previousDocumentOrder++;
                var cdsPreviousDocumentDomain = previousDocument.ToDomain(m_DomainEntitiesProvider, previousDocumentOrder);
                domainItem.PreviousDocuments.Add(cdsPreviousDocumentDomain);
            }
        }

        protected void MapItemDocumentCertificates(IList<Api.Common.Domain.Cds.Declaration.documentAndCertificate> documentsAndCertificates, ICdsWorksheetRow domainItem)
        {
            int documentAndCertificateAuthorizationOrder = 0;
            foreach (var documentsAndCertificate in documentsAndCertificates) {
                documentAndCertificateAuthorizationOrder++;
                var cdsDocumentCertificateAuthorisationReference = documentsAndCertificate.ToDomain(m_DomainEntitiesProvider, documentAndCertificateAuthorizationOrder);
                domainItem.DocumentCertificateAuthorisationReferences.Add(cdsDocumentCertificateAuthorisationReference);
            }
        }

        protected void MapAdditionsAndDeductions(IList<Api.Common.Domain.Cds.Declaration.additionOrDeduction> additionsAndDeductions, ICdsWorksheetRow domainItem)
        {
            int additionsAndDeductionOrder = 0;
            foreach (var additionsAndDeduction in additionsAndDeductions) {
                additionsAndDeductionOrder++;
                var cdsAdditionsDeductionsDomain = additionsAndDeduction.ToDomain(m_DomainEntitiesProvider, additionsAndDeductionOrder);
                domainItem.AdditionsAndDeductions.Add(cdsAdditionsDeductionsDomain);
            }
        }

        /// <summary>
        /// Each code and description pair is numbered in input order and added to the row.
        /// </summary>
        protected void MapAdditionalInformation(IList<Api.Common.Domain.Cds.Declaration.additionalInformation> additionalInformations, ICdsWorksheetRow domainItem)
        {
            int additionalInformationOrder = 0;
            foreach (var additionalInformation in additionalInformations) {
                additionalInformationOrder++;
                var cdsAdditionalInformationDomain = additionalInformation.ToDomain(m_DomainEntitiesProvider, additionalInformationOrder);
                domainItem.AdditionalInformation.Add(cdsAdditionalInformationDomain);
            }
        }

        /// <summary>
        /// Each identifier and role pair is numbered in input order.
        /// </summary>
        protected void MapFiscalReference(IList<Api.Common.Domain.Cds.Declaration.fiscalReference> fiscalReferences, ICdsWorksheetRow domainItem)
        {
            int fiscalReferenceOrder = 0;
            foreach (var fiscalReference in fiscalReferences) {
                fiscalReferenceOrder++;
                var cdsFiscalReferenceDomain = fiscalReference.ToDomain(m_DomainEntitiesProvider, fiscalReferenceOrder);
                domainItem.FiscalReferences.Add(cdsFiscalReferenceDomain);
            }
        }

        /// <summary>
        /// Each identifier and role pair is numbered in input order, the same way as fiscal
        /// references.
        /// </summary>
        protected void MapSupplyChainActor(IList<Api.Common.Domain.Cds.Declaration.supplyChainActor> supplyChainActors, ICdsWorksheetRow domainItem)
        {
            int supplyChainActorOrder = 0;
            foreach (var supplyChainActor in supplyChainActors) {
                supplyChainActorOrder++;
                var cdsSupplyChainActorDomain = supplyChainActor.ToDomain(m_DomainEntitiesProvider, supplyChainActorOrder);
                domainItem.SupplyChainActors.Add(cdsSupplyChainActorDomain);
            }
        }

        /// <summary>
        /// Unlike the other helpers, this one builds and returns a new list instead of appending to
        /// a row, so the caller decides where the containers go. The order starts at 1.
        /// </summary>
        protected IList<ICdsContainer> MapContainers(List<string> containerNumbers)
        {
            IList<ICdsContainer> containers = new List<ICdsContainer>();
            var containerOrder = 0;
            foreach (string containerNumber in containerNumbers) {
                containerOrder++;
                var container = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsContainer>();
                container.Number = containerNumber;
                container.Order = containerOrder;
                containers.Add(container);
            }
            return containers;
        }

        /// <summary>
        /// Customer defined values carry no order, and the import and export variants both produce
        /// ICdsCustomerDefinedInformation.
        /// </summary>
        protected void MapImportCustomerDefinedInformation(IList<Api.cdsWorksheetImportRowCustomerDefinedData> customerDefinedData, ICdsWorksheetRow domainItem)
        {
            foreach (var definedData in customerDefinedData) {
                var entity = definedData.ToDomain(m_DomainEntitiesProvider);
                domainItem.CustomerDefinedInformation.Add(entity);
            }
        }

        protected void MapExportCustomerDefinedInformation(IList<Api.cdsWorksheetExportRowCustomerDefinedData> customerDefinedData, ICdsWorksheetRow domainItem)
        {
            foreach (var definedData in customerDefinedData) {
                var entity = definedData.ToDomain(m_DomainEntitiesProvider);
                domainItem.CustomerDefinedInformation.Add(entity);
            }
        }
    }
}
