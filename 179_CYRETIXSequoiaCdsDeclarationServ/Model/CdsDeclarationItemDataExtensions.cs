using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using ICdsAdditionalInformationData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ICdsAdditionalInformationData;
using ICdsDocumentCertificateAuthorisationReferenceData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ICdsDocumentCertificateAuthorisationReferenceData;
using ICdsProcedureCodeData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ICdsProcedureCodeData;
using ICdsTaxlineData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ICdsTaxlineData;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    /// <summary>
    /// Each converter follows the same order: create the target, inject the matching properties,
    /// then overwrite the members that need their own conversion. Explicit assignments must come
    /// after InjectFrom so that they are the values that remain.
    /// </summary>
    public static class CdsDeclarationItemDataExtensions
    {
        /// <summary>
        /// Missing data is normalised rather than passed on. A null party becomes a fresh empty
        /// party entity, and a null collection becomes an empty list, so callers of the domain item
        /// can read these members without null checks.
        /// </summary>
        public static ICdsDeclarationItem ToDomain(this ICdsDeclarationItemData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created with the data's DeclarationItemId as its identity. Because the
            // names differ, InjectFrom would not map this value to Id.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>(data.DeclarationItemId);
            result.InjectFrom(data);
            // The same pattern is repeated for Seller, Buyer, Consignee and Consignor below. Each
            // converts the party if it is present and otherwise uses a new blank party, so none of
            // the five parties is null on the result.
            result.Exporter = data.Exporter != null ? data.Exporter.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            // For example, if Containers is null and Packages holds two elements, Containers
            // becomes an empty list and Packages becomes a new list of two converted packages. The
            // `?.` and `??` pair handles the null case, and ToList materialises the lazy Select
            // immediately.
            result.CommodityAdditionalCodes = data.CommodityAdditionalCodes?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsCommodityAdditionalCode>();
            result.AdditionalProcedureCodes = data.AdditionalProcedureCodes?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsProcedureCode>();
            result.PreviousDocuments = data.PreviousDocuments?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsPreviousDocument>();
            result.Containers = data.Containers?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsContainer>();
            result.Packages = data.Packages?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsPackage>();
            result.FiscalReferences = data.FiscalReferences?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsFiscalReference>();
            result.SupplyChainActors = data.SupplyChainActors?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsSupplyChainActor>();
            result.AdditionsAndDeductions = data.AdditionsAndDeductions?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsAdditionsDeductions>();
            result.AdditionalInformation = data.AdditionalInformation?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsAdditionalInformation>();
            result.DocumentCertificateAuthorisationReferences = data.DocumentCertificateAuthorisationReferences?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsDocumentCertificateAuthorisationReference>();
            result.Taxlines = data.Taxlines?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsTaxline>();
            result.Seller = data.Seller != null ? data.Seller.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            result.Buyer = data.Buyer != null ? data.Buyer.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            result.Consignee = data.Consignee != null ? data.Consignee.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();            
            result.Consignor = data.Consignor != null ? data.Consignor.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();

            return result;
        }

        public static ICdsDeclarationItemData ToData(this ICdsDeclarationItem domain)
        {
            var result = new CdsDeclarationItemData();
            result.InjectFrom(domain);
            result.DeclarationItemId = domain.Id;

            // Each party is converted only when it is present. Calling ToData on a null party
            // would go through an extension method with a null receiver.
            if (domain.Exporter != null)
                result.Exporter = domain.Exporter.ToData();
            
            if (domain.Seller != null)
                result.Seller = domain.Seller.ToData();
            
            if (domain.Buyer != null)
                result.Buyer = domain.Buyer.ToData();
            
            if (domain.Consignee != null)
                result.Consignee = domain.Consignee.ToData();
            
            if (domain.Consignor != null)
                result.Consignor = domain.Consignor.ToData();
            
            // Every child collection is projected element by element into new data objects, so the
            // result shares no list instance with the domain item.
            result.CommodityAdditionalCodes = domain.CommodityAdditionalCodes?.Select(x => x.ToData()).ToList() ?? new List<ICdsCommodityAdditionalCodeData>();
            result.AdditionalProcedureCodes = domain.AdditionalProcedureCodes?.Select(x => x.ToData()).ToList() ?? new List<ICdsProcedureCodeData>();
            result.PreviousDocuments = domain.PreviousDocuments?.Select(x => x.ToData()).ToList() ?? new List<ICdsPreviousDocumentData>();
            result.Containers = domain.Containers?.Select(x => x.ToData()).ToList() ?? new List<ICdsContainerData>();
            result.Packages = domain.Packages?.Select(x => x.ToData()).ToList() ?? new List<ICdsPackageData>();
            result.FiscalReferences = domain.FiscalReferences?.Select(x => x.ToData()).ToList() ?? new List<ICdsFiscalReferenceData>();
            result.SupplyChainActors = domain.SupplyChainActors?.Select(x => x.ToData()).ToList() ?? new List<ICdsSupplyChainActorData>();
            result.AdditionsAndDeductions = domain.AdditionsAndDeductions?.Select(x => x.ToData()).ToList() ?? new List<ICdsAdditionsDeductionsData>();
            result.AdditionalInformation = domain.AdditionalInformation?.Select(x => x.ToData()).ToList() ?? new List<ICdsAdditionalInformationData>();
            result.DocumentCertificateAuthorisationReferences = domain.DocumentCertificateAuthorisationReferences?.Select(x => x.ToData()).ToList() ?? new List<ICdsDocumentCertificateAuthorisationReferenceData>();
            result.Taxlines = domain.Taxlines?.Select(x => x.ToData()).ToList() ?? new List<ICdsTaxlineData>();
            return result;
        }

        /// <summary>
        /// The simple child converters below rely only on InjectFrom. A property is carried across
        /// only if it has the same name and a compatible type on both sides; anything else is left
        /// at the new object's default.
        /// </summary>
        internal static ICdsCommodityAdditionalCode ToDomain(this ICdsCommodityAdditionalCodeData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No identity is passed here, unlike the item itself, so the provider decides what the
            // child entity's identity is.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
            result.InjectFrom(data);
            return result;
        }

        internal static ICdsCommodityAdditionalCodeData ToData(this ICdsCommodityAdditionalCode domain)
        {
            var result = new CdsCommodityAdditionalCodeData();
            result.InjectFrom(domain);
            return result;
        }

        internal static ICdsProcedureCode ToDomain(this ICdsProcedureCodeData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();
            result.InjectFrom(data);
            return result;
        }

        internal static ICdsProcedureCodeData ToData(this ICdsProcedureCode domain)
        {
            var result = new CdsProcedureCodeData();
            result.InjectFrom(domain);
            return result;
        }

        internal static ICdsAdditionalInformation ToDomain(this ICdsAdditionalInformationData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
            result.InjectFrom(data);
            return result;
        }

        internal static ICdsAdditionalInformationData ToData(this ICdsAdditionalInformation domain)
        {
            var result = new CdsAdditionalInformationData();
            result.InjectFrom(domain);
            return result;
        }

        internal static ICdsDocumentCertificateAuthorisationReference ToDomain(this ICdsDocumentCertificateAuthorisationReferenceData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
            result.InjectFrom(data);
            return result;
        }

        internal static ICdsDocumentCertificateAuthorisationReferenceData ToData(this ICdsDocumentCertificateAuthorisationReference domain)
        {
            var result = new CdsDocumentCertificateAuthorisationReferenceData();
            result.InjectFrom(domain);
            return result;
        }

        /// <summary>
        /// The tax-line converters are the only child converters with a renamed member.
        /// SpecificTaxMeasure on the data side corresponds to MeasurementUnit on the domain side.
        /// </summary>
        internal static ICdsTaxlineData ToData(this ICdsTaxline domain)
        {
            var result = new CdsTaxlineData();
            result.InjectFrom(domain);
            // InjectFrom cannot pair these two properties because their names differ, so the value
            // is copied explicitly.
            result.SpecificTaxMeasure = domain.MeasurementUnit;
            return result;
        }

        internal static ICdsTaxline ToDomain(this ICdsTaxlineData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();
            result.InjectFrom(data);
            // This mirrors the assignment in ToData. A round trip from data to domain and back
            // therefore keeps the measure, because the value travels through MeasurementUnit and
            // returns to SpecificTaxMeasure.
            result.MeasurementUnit = data.SpecificTaxMeasure;
            return result;
        }
    }
}
