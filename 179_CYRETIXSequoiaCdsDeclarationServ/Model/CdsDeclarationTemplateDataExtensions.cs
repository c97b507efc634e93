using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public static class CdsDeclarationTemplateDataExtensions
    {
        /// <summary>
        /// InternalDeclarationTypeId is used without a check, while the account and regime ids are
        /// nullable and resolved only when present. Lookups pass a filter string built from the id,
        /// for example "Id = '&lt;guid&gt;'".
        /// </summary>
        public static ICdsDeclarationTemplate ToDomain(this ICdsDeclarationTemplateData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, ICdsDeclarationDataProvider dataProvider)
        {
            // The entity is created with the template id first, and InjectFrom then copies the
            // properties whose names and types match from the data object.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationTemplate>(data.CdsDeclarationTemplateId);
            domain.InjectFrom(data);
            // Lookups
            domain.InternalDeclarationType = lookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                string.Format(
                "Id = '{0}'", data.InternalDeclarationTypeId));
            // When no account id is stored, TemplateAccount is not assigned here and keeps
            // whatever the entity had after creation and injection.
            if (data.TemplateAccountId.HasValue)
            {
                domain.TemplateAccount = lookupService.GetSingleLookup<IAccountLookup>(
                    string.Format(
                    "Id = '{0}'", data.TemplateAccountId.Value));
            }
            // The regime is not fetched as a lookup. It is loaded as a full entity through
            // GetDeclarationRegime and the data provider.
            if (data.DeclarationRegimeId.HasValue)
            {
                domain.DeclarationRegime = GetDeclarationRegime(
                    data.DeclarationRegimeId.Value, dataProvider, domainEntitiesProvider);
            }
            // Parties
            domain.Exporter = data.Exporter != null ? data.Exporter.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            // Like Exporter on the line above, each party in this block that is missing from the
            // data is replaced by a new empty party created without an id, so the domain template
            // never exposes a null party.
            domain.Importer = data.Importer != null ? data.Importer.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Seller = data.Seller != null ? data.Seller.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Buyer = data.Buyer != null ? data.Buyer.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Declarant = data.Declarant != null ? data.Declarant.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Representative = data.Representative != null ? data.Representative.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Consignee = data.Consignee != null ? data.Consignee.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Consignor = data.Consignor != null ? data.Consignor.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Carrier = data.Carrier != null ? data.Carrier.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            // Misc
            domain.ValueBuildUp = data.ValueBuildUp != null ? data.ValueBuildUp.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>();
            // Each collection follows the same pattern: a null source yields an empty list,
            // otherwise every element is converted and ToList materialises the results at once, so
            // the domain holds its own list and not a deferred query.
            domain.AuthorisationHolders = data.AuthorisationHolders?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsAuthorisationHolder>();
            domain.Containers = data.Containers?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsContainer>();
            domain.DeclarationItems = data.DeclarationItemTemplates?.Select(
                x => x.ToTemplateDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsDeclarationItem>();
            domain.Guarantees = data.Guarantees?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsGuarantee>();
            domain.AdditionalFiscalReferences = data.AdditionalFiscalReferences?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsFiscalReference>();
            domain.AdditionalSupplyChainActors = data.AdditionalSupplyChainActors?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsSupplyChainActor>();
            domain.PreviousDocuments = data.PreviousDocuments?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsPreviousDocument>();
            domain.RoutingCountries = data.RoutingCountries?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsDeclarationRoutingCountry>();
            domain.Seals = data.Seals?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsDeclarationSeal>();
            domain.AdditionalInformation = data.AdditionalInformation?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsAdditionalInformation>();
            // At this point every party and collection property assigned above is non-null,
            // whatever the data held.
            return domain;
        }

        /// <summary>
        /// Reads the regime data by id and wraps it in a domain entity that carries the same
        /// DeclarationRegimeId, with the remaining matching properties copied by injection.
        /// </summary>
        private static ICdsDeclarationRegime GetDeclarationRegime(Guid declarationRegimeId, ICdsDeclarationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var data = dataProvider.GetDeclarationRegime(declarationRegimeId);
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationRegime>(data.DeclarationRegimeId);
            result.InjectFrom(data);
            return result;
        }

        public static ICdsDeclarationItem ToTemplateDomain(this ICdsDeclarationItemTemplateData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>(data.DeclarationItemId);
            domain.InjectFrom(data);
            // This runs after InjectFrom so the injection cannot overwrite it. The final Id is the
            // template id, not DeclarationItemId: an item created with DeclarationItemId A from
            // template B ends with Id B. ToTemplateData relies on this when it copies Id back into
            // CdsDeclarationItemTemplateId.
            domain.Id = data.CdsDeclarationItemTemplateId;
            // A missing party becomes a new empty party here too, matching the template-level
            // mapping.
            domain.Exporter = data.Exporter != null ? data.Exporter.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Seller = data.Seller != null ? data.Seller.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Buyer = data.Buyer != null ? data.Buyer.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Consignee = data.Consignee != null ? data.Consignee.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            domain.Consignor = data.Consignor != null ? data.Consignor.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(); 
            // The item's collections use the same pattern as the template's: a null source becomes
            // an empty list, otherwise each element is converted and materialised.
            domain.CommodityAdditionalCodes = data.CommodityAdditionalCodes?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsCommodityAdditionalCode>();
            domain.AdditionalProcedureCodes = data.AdditionalProcedureCodes?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsProcedureCode>();
            domain.PreviousDocuments = data.PreviousDocuments?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsPreviousDocument>();
            domain.Containers = data.Containers?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsContainer>();
            domain.Packages = data.Packages?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsPackage>();
            domain.FiscalReferences = data.FiscalReferences?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsFiscalReference>();
            domain.SupplyChainActors = data.SupplyChainActors?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsSupplyChainActor>();
            domain.AdditionsAndDeductions = data.AdditionsAndDeductions?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsAdditionsDeductions>();
            domain.AdditionalInformation = data.AdditionalInformation?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsAdditionalInformation>();
            domain.DocumentCertificateAuthorisationReferences = data.DocumentCertificateAuthorisationReferences?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsDocumentCertificateAuthorisationReference>();
            domain.Taxlines = data.Taxlines?.Select(
                x => x.ToDomain(domainEntitiesProvider))
                .ToList() ?? new List<ICdsTaxline>();
            // The template id of the parent is not read here. ToTemplateData gets it back through
            // its parentId argument.
            return domain;
        }

        /// <summary>
        /// InternalDeclarationType is read without a null check, so it must be set before calling.
        /// The regime and account are optional and map to null ids.
        /// </summary>
        internal static ICdsDeclarationTemplateData ToData(this ICdsDeclarationTemplate domain)
        {
            var data = new CdsDeclarationTemplateData();
            data.InjectFrom(domain);
            // The id is assigned after InjectFrom so that the domain Id, and not any injected
            // value, becomes CdsDeclarationTemplateId.
            data.CdsDeclarationTemplateId = domain.Id;
            // Lookups
            data.InternalDeclarationTypeId = domain.InternalDeclarationType.Id;
            data.DeclarationRegimeId = domain.DeclarationRegime?.Id;
            data.TemplateAccountId = domain.TemplateAccount?.Id;
            // Parties
            if (domain.Exporter != null)
            {
                data.Exporter = domain.Exporter.ToData();
            }
            if (domain.Importer != null)
            {
                data.Importer = domain.Importer.ToData();
            }
            if (domain.Seller != null)
            {
                data.Seller = domain.Seller.ToData();
            }
            if (domain.Buyer != null)
            {
                data.Buyer = domain.Buyer.ToData();
            }
            if (domain.Declarant != null)
            {
                data.Declarant = domain.Declarant.ToData();
            }
            if (domain.Representative != null)
            {
                data.Representative = domain.Representative.ToData();
            }
            if (domain.Consignee != null)
            {
                data.Consignee = domain.Consignee.ToData();
            }
            if (domain.Consignor != null)
            {
                data.Consignor = domain.Consignor.ToData();
            }
            if (domain.Carrier != null)
            {
                data.Carrier = domain.Carrier.ToData();
            }
            // Misc
            if (domain.ValueBuildUp != null)
            {
                // ValueBuildUp follows the same rule as the parties: it is converted only when it
                // is not null.
                data.ValueBuildUp = domain.ValueBuildUp.ToData();
            }
            // Collections become empty lists when null, otherwise every element is converted
            // through its own ToData and materialised.
            data.AuthorisationHolders = domain.AuthorisationHolders?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsAuthorisationHolderData>();
            data.Containers = domain.Containers?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsContainerData>();
            data.Guarantees = domain.Guarantees?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsGuaranteeData>();
            data.AdditionalFiscalReferences = domain.AdditionalFiscalReferences?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsFiscalReferenceData>();
            data.AdditionalSupplyChainActors = domain.AdditionalSupplyChainActors?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsSupplyChainActorData>();
            data.RoutingCountries = domain.RoutingCountries?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsDeclarationRoutingCountryData>();
            data.Seals = domain.Seals?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsDeclarationSealData>();
            data.AdditionalInformation = domain.AdditionalInformation?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsAdditionalInformationData>();
            data.PreviousDocuments = domain.PreviousDocuments?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsPreviousDocumentData>();
            // Each item is converted with this template's Id as its parent, so every item template
            // stored with the data points back to this template.
            data.DeclarationItemTemplates = domain.DeclarationItems?.Select(
                x => x.ToTemplateData(domain.Id))
                .ToList() ?? new List<ICdsDeclarationItemTemplateData>();
            // The returned object holds ids for lookups instead of lookup objects, and an empty
            // list for every null collection.
            return data;
        }

        /// <summary>
        /// Reverses ToTemplateDomain. The domain Id becomes the item template id, and parentId
        /// links the item to its template. For example, an item with Id B under template T yields
        /// CdsDeclarationItemTemplateId B and CdsDeclarationTemplateId T.
        /// </summary>
        public static ICdsDeclarationItemTemplateData ToTemplateData(this ICdsDeclarationItem domain, Guid parentId)
        {
            var data = new CdsDeclarationItemTemplateData();
            data.InjectFrom(domain);
            data.CdsDeclarationItemTemplateId = domain.Id;
            // The parent id is supplied by the caller because the domain item itself does not
            // carry it.
            data.CdsDeclarationTemplateId = parentId;
            // As in ToData, a null party is not assigned here, while ToTemplateDomain would
            // replace it with an empty one.
            if (domain.Exporter != null)
            {
                data.Exporter = domain.Exporter.ToData();
            }
            if (domain.Seller != null)
            {
                data.Seller = domain.Seller.ToData();
            }
            if (domain.Buyer != null)
            {
                data.Buyer = domain.Buyer.ToData();
            }
            if (domain.Consignee != null)
            {
                data.Consignee = domain.Consignee.ToData();
            }
            if (domain.Consignor != null)
            {
                data.Consignor = domain.Consignor.ToData();
            }
            // The collections use the same null-to-empty-list rule, and each element is converted
            // with its own ToData.
            data.CommodityAdditionalCodes = domain.CommodityAdditionalCodes?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsCommodityAdditionalCodeData>();
            data.AdditionalProcedureCodes = domain.AdditionalProcedureCodes?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsProcedureCodeData>();
            data.PreviousDocuments = domain.PreviousDocuments?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsPreviousDocumentData>();
            data.Containers = domain.Containers?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsContainerData>();
            data.Packages = domain.Packages?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsPackageData>();
            data.FiscalReferences = domain.FiscalReferences?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsFiscalReferenceData>();
            data.SupplyChainActors = domain.SupplyChainActors?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsSupplyChainActorData>();
            data.AdditionsAndDeductions = domain.AdditionsAndDeductions?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsAdditionsDeductionsData>();
            data.AdditionalInformation = domain.AdditionalInformation?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsAdditionalInformationData>();
            data.DocumentCertificateAuthorisationReferences = domain.DocumentCertificateAuthorisationReferences?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsDocumentCertificateAuthorisationReferenceData>();
            data.Taxlines = domain.Taxlines?.Select(
                x => x.ToData())
                .ToList() ?? new List<ICdsTaxlineData>();
            // The result has both template ids set and a non-null list for every collection mapped
            // above.
            return data;
        }
    }
}
