namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    using Omu.ValueInjecter;

    /// <summary>
    /// The cds declaration to domain constructs 
    /// </summary>
    public static class CdsDeclarationDataExtensions
    {
        #region Declarations

        public static ICdsDeclaration ToDomain(
           this ICdsDeclarationData data,
           IDomainEntitiesProvider domainEntitiesProvider,
           ISequoiaEntityLookupService lookupService, ICdsDeclarationDataProvider dataProvider)
        {
            // The entity is created with the stored CdsDeclarationId, so the domain object keeps
            // the same identity as the data record.
            var cdsDeclaration = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>(data.CdsDeclarationId);

            // Copies every property whose name and type match; everything assigned after this line
            // is something the injection does not map, or is set again so the stored value wins.
            cdsDeclaration.InjectFrom(data);

            // Assigned directly from data after the injection, so this flag always carries the
            // stored value whatever InjectFrom copied.
            cdsDeclaration.IsTraderDressRehearsal = data.IsTraderDressRehearsal;
            // Lookups are fetched by a filter string that wraps the stored id in quotes, so an id
            // of 5 gives the filter "Id = '5'".
            cdsDeclaration.InternalDeclarationType =
                lookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                    string.Format("Id = '{0}'", data.InternalDeclarationTypeId));
            // The status is resolved with the same quoted-id filter as the internal declaration
            // type above.
            cdsDeclaration.DeclarationStatus =
                lookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(
                    string.Format("Id = '{0}'", data.DeclarationStatusId));

            // The regime is optional; when the id is null no provider call is made and
            // DeclarationRegime is left as the created entity and InjectFrom set it.
            if (data.DeclarationRegimeId.HasValue)
            {
                // Needs the data provider because the regime is a separate stored record, loaded
                // by id rather than carried inside the declaration data.
                cdsDeclaration.DeclarationRegime = GetDeclarationRegime(data.DeclarationRegimeId.Value, dataProvider, domainEntitiesProvider);
            }

            // Trader Details
            cdsDeclaration.Exporter = data.Exporter != null ? data.Exporter.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            // Like the exporter above, each party is converted when present, and a missing one is
            // replaced by a new empty party entity, so these ten properties are never null after
            // this method.
            cdsDeclaration.Importer = data.Importer != null ? data.Importer.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            cdsDeclaration.Seller = data.Seller != null ? data.Seller.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            cdsDeclaration.Buyer = data.Buyer != null ? data.Buyer.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            cdsDeclaration.Declarant = data.Declarant != null ? data.Declarant.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            cdsDeclaration.Representative = data.Representative != null ? data.Representative.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            cdsDeclaration.Consignee = data.Consignee != null ? data.Consignee.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            cdsDeclaration.Consignor = data.Consignor != null ? data.Consignor.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            cdsDeclaration.Carrier = data.Carrier != null ? data.Carrier.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            // The value build-up uses its own mapper, which also converts its nested additions and
            // deductions list.
            cdsDeclaration.ValueBuildUp = data.ValueBuildUp != null ? data.ValueBuildUp.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>();

            // Declaration Details
            cdsDeclaration.AuthorisationHolders = data.AuthorisationHolders?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsAuthorisationHolder>();
            // Each child list is rebuilt element by element; a null source list becomes an empty
            // list rather than null.
            cdsDeclaration.Containers = data.Containers?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsContainer>();
            cdsDeclaration.DeclarationItems = data.DeclarationItems?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsDeclarationItem>();
            cdsDeclaration.Guarantees = data.Guarantees?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsGuarantee>();
            cdsDeclaration.AdditionalFiscalReferences = data.AdditionalFiscalReferences?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsFiscalReference>();
            cdsDeclaration.AdditionalSupplyChainActors = data.AdditionalSupplyChainActors?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsSupplyChainActor>();
            cdsDeclaration.PreviousDocuments = data.PreviousDocuments?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsPreviousDocument>();
            cdsDeclaration.RoutingCountries = data.RoutingCountries?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsDeclarationRoutingCountry>();
            cdsDeclaration.Seals = data.Seals?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsDeclarationSeal>();
            cdsDeclaration.AdditionalInformation = data.AdditionalInformation?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsAdditionalInformation>();
            // The identity Select plus ToList makes a new list of the same strings, so the domain
            // object does not share the list instance with the data object.
            cdsDeclaration.AssociatedMovementReferenceNumbers = data.AssociatedMovementReferenceNumbers?.Select(assMrn => assMrn).ToList() ?? new List<string>();

            // The stored integer is cast to the enum without a range check, so a value with no
            // named member still passes through as that number.
            cdsDeclaration.TaxTypeStatusCode = (CdsTaxTypeStatusEnum)data.TaxTypeStatusCode;

            // Set directly after the injection, so the stored value is used whatever InjectFrom
            // copied.
            cdsDeclaration.DeclarationCreatedUsingApi = data.DeclarationCreatedUsingApi;

            // Set directly after the injection, in the same way as the flag above.
            cdsDeclaration.AssociatedOfflineExportDeclarationId = data.AssociatedOfflineExportDeclarationId;

            return cdsDeclaration;
        }

        /// <summary>
        /// Loads the regime record by id and wraps it in a domain entity created with the record's
        /// own DeclarationRegimeId. If the provider returns null, reading that id throws a
        /// NullReferenceException.
        /// </summary>
        private static ICdsDeclarationRegime GetDeclarationRegime(Guid declarationRegimeId, ICdsDeclarationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var dataDeclarationRegime = dataProvider.GetDeclarationRegime(declarationRegimeId);
            var declarationRegime = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationRegime>(dataDeclarationRegime.DeclarationRegimeId);
            // The injection fills the remaining regime fields from the loaded record.
            declarationRegime.InjectFrom(dataDeclarationRegime);
            return declarationRegime;
        }

        #endregion

        #region Parties

        /// <summary>
        /// Party entities are created without an id and take all their values from InjectFrom. The
        /// other simple child mappers below follow the same create-then-inject pattern.
        /// </summary>
        internal static ICdsDeclarationParty ToDomain(this ICdsDeclarationPartyData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var declarationParty = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            declarationParty.InjectFrom(data);
            return declarationParty;
        }

        /// <summary>
        /// Authorisation holders map by plain property injection, with no lookups or nested
        /// objects.
        /// </summary>
        internal static ICdsAuthorisationHolder ToDomain(this ICdsAuthorisationHolderData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var authorisationHolder = domainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolder>();
            authorisationHolder.InjectFrom(data);
            return authorisationHolder;
        }

        /// <summary>
        /// Containers are copied by property injection only.
        /// </summary>
        internal static ICdsContainer ToDomain(this ICdsContainerData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var container = domainEntitiesProvider.CreateSequoiaEntity<ICdsContainer>();
            container.InjectFrom(data);
            return container;
        }

        /// <summary>
        /// Guarantees are copied by property injection only.
        /// </summary>
        internal static ICdsGuarantee ToDomain(this ICdsGuaranteeData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var guarantee = domainEntitiesProvider.CreateSequoiaEntity<ICdsGuarantee>();
            guarantee.InjectFrom(data);
            return guarantee;
        }

        /// <summary>
        /// Fiscal references are copied by property injection only.
        /// </summary>
        internal static ICdsFiscalReference ToDomain(this ICdsFiscalReferenceData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var fiscalReference = domainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>();
            fiscalReference.InjectFrom(data);
            return fiscalReference;
        }

        /// <summary>
        /// Supply chain actors are copied by property injection only.
        /// </summary>
        internal static ICdsSupplyChainActor ToDomain(this ICdsSupplyChainActorData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var supplyChainActor = domainEntitiesProvider.CreateSequoiaEntity<ICdsSupplyChainActor>();
            supplyChainActor.InjectFrom(data);
            return supplyChainActor;
        }

        /// <summary>
        /// Previous documents are copied unchanged, including the Type and Reference values that
        /// ToData later searches.
        /// </summary>
        internal static ICdsPreviousDocument ToDomain(this ICdsPreviousDocumentData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var previousDocument = domainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            previousDocument.InjectFrom(data);
            return previousDocument;
        }

        /// <summary>
        /// Routing countries are copied by property injection only.
        /// </summary>
        internal static ICdsDeclarationRoutingCountry ToDomain(this ICdsDeclarationRoutingCountryData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var routingCountry = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationRoutingCountry>();
            routingCountry.InjectFrom(data);
            return routingCountry;
        }

        /// <summary>
        /// Seals are copied by property injection only.
        /// </summary>
        internal static ICdsDeclarationSeal ToDomain(this ICdsDeclarationSealData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var declarationSeal = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationSeal>();
            declarationSeal.InjectFrom(data);
            return declarationSeal;
        }

        /// <summary>
        /// Builds the storable data object from a domain declaration. The domain's lookup and
        /// regime objects are reduced to ids, and the master UCR, declaration UCR and part number
        /// are derived from the previous documents.
        /// </summary>
        internal static ICdsDeclarationData ToData(this ICdsDeclaration domain)
        {
            ICdsDeclarationData data = new CdsDeclarationData();

            // The injection runs first, so the explicit assignments after it override anything it
            // copied into the same properties.
            data.InjectFrom(domain);
            data.CdsDeclarationId = domain.Id;
            // The internal declaration type and the status are read without null checks, so both
            // must be set on the domain object before this method is called.
            data.InternalDeclarationTypeId = domain.InternalDeclarationType.Id;
            data.DeclarationStatusId = domain.DeclarationStatus.Id;
            // The regime is optional; a missing regime stores a null DeclarationRegimeId.
            data.DeclarationRegimeId = domain.DeclarationRegime?.Id;
            data.IsTraderDressRehearsal = domain.IsTraderDressRehearsal;

            // MasterUcr is only assigned when there is at least one previous document; for a null
            // or empty list it keeps whatever InjectFrom left in it.
            if (domain.PreviousDocuments != null && domain.PreviousDocuments.Any())
            {
                // Takes the Reference of the first document whose Type is exactly "MCR"
                // (case-sensitive), or null when no document has that type.
                data.MasterUcr =
                    domain.PreviousDocuments.Where(x => x.Type == "MCR")
                        .Select(y => y.Reference)
                        .FirstOrDefault();
            }

            // declarationParties

            if (domain.Exporter != null)
            {
                // Each party is written only when present; a null domain party leaves the data
                // property as the new data object and the injection left it.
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

            if (domain.ValueBuildUp != null)
            {
                // The value build-up's ToData also converts its nested additions and deductions.
                data.ValueBuildUp = domain.ValueBuildUp.ToData();
            }

            // The declaration UCR and its part number are taken from previous documents with types
            // "DCR" and "DCS"; both become null when no document qualifies.
            data.DeclarationUcr = GetDeclarationUcrFromPreviousDocuments(domain.PreviousDocuments);
            data.DeclarationUcrPartNumber = GetDeclarationUcrPartNumberFromPreviousDocuments(domain.PreviousDocuments);

            data.AuthorisationHolders = domain.AuthorisationHolders?.Select(x => x.ToData()).ToList() ?? new List<ICdsAuthorisationHolderData>();
            data.Containers = domain.Containers?.Select(x => x.ToData()).ToList() ?? new List<ICdsContainerData>();
            data.Guarantees = domain.Guarantees?.Select(x => x.ToData()).ToList() ?? new List<ICdsGuaranteeData>();
            data.AdditionalFiscalReferences = domain.AdditionalFiscalReferences?.Select(x => x.ToData()).ToList() ?? new List<ICdsFiscalReferenceData>();
            data.AdditionalSupplyChainActors = domain.AdditionalSupplyChainActors?.Select(x => x.ToData()).ToList() ?? new List<ICdsSupplyChainActorData>();
            data.RoutingCountries = domain.RoutingCountries?.Select(x => x.ToData()).ToList() ?? new List<ICdsDeclarationRoutingCountryData>();
            data.Seals = domain.Seals?.Select(x => x.ToData()).ToList() ?? new List<ICdsDeclarationSealData>();
            data.AdditionalInformation = domain.AdditionalInformation?.Select(x => x.ToData()).ToList() ?? new List<ICdsAdditionalInformationData>();
            // All previous documents, including the ones read above for the UCR values, are still
            // stored as a full list.
            data.PreviousDocuments = domain.PreviousDocuments?.Select(x => x.ToData()).ToList() ?? new List<ICdsPreviousDocumentData>();
            data.DeclarationItems = domain.DeclarationItems?.Select(x => x.ToData()).ToList() ?? new List<ICdsDeclarationItemData>();
            data.AssociatedMovementReferenceNumbers = domain.AssociatedMovementReferenceNumbers?.Select(assMrn => assMrn).ToList() ?? new List<string>();

            data.TaxTypeStatusCode = (int)domain.TaxTypeStatusCode;

            data.DeclarationCreatedUsingApi = domain.DeclarationCreatedUsingApi;

            data.AssociatedOfflineExportDeclarationId = domain.AssociatedOfflineExportDeclarationId;

            return data;
        }

        /// <summary>
        /// Returns the Reference of the first "DCS" document whose Reference is non-empty and at
        /// most 3 characters long. For references "1234" then "12", the first is skipped and "12"
        /// is returned; a null list or no match gives null.
        /// </summary>
        private static string GetDeclarationUcrPartNumberFromPreviousDocuments(IList<ICdsPreviousDocument> previousDocuments)
        {
            return previousDocuments?.FirstOrDefault(x => x.Type == "DCS" && !string.IsNullOrEmpty(x.Reference) && x.Reference.Length <= 3)?.Reference;
        }

        /// <summary>
        /// Works like the part-number search but for type "DCR" with a 35-character limit, so a
        /// 36-character reference is passed over in favour of a later valid one.
        /// </summary>
        private static string GetDeclarationUcrFromPreviousDocuments(IList<ICdsPreviousDocument> previousDocuments)
        {
            return previousDocuments?.FirstOrDefault(x => x.Type == "DCR" && !string.IsNullOrEmpty(x.Reference) && x.Reference.Length <= 35)?.Reference;
        }

        internal static ICdsDeclarationPartyData ToData(this ICdsDeclarationParty domain)
        {
            ICdsDeclarationPartyData data = new CdsDeclarationPartyData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Authorisation holder data is produced by injection into a new data object.
        /// </summary>
        internal static ICdsAuthorisationHolderData ToData(this ICdsAuthorisationHolder domain)
        {
            ICdsAuthorisationHolderData data = new CdsAuthorisationHolderData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Container data is produced by injection into a new data object.
        /// </summary>
        internal static ICdsContainerData ToData(this ICdsContainer domain)
        {
            ICdsContainerData data = new CdsContainerData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Guarantee data is produced by injection into a new data object.
        /// </summary>
        internal static ICdsGuaranteeData ToData(this ICdsGuarantee domain)
        {
            ICdsGuaranteeData data = new CdsGuaranteeData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Fiscal reference data is produced by injection into a new data object.
        /// </summary>
        internal static ICdsFiscalReferenceData ToData(this ICdsFiscalReference domain)
        {
            ICdsFiscalReferenceData data = new CdsFiscalReferenceData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Supply chain actor data is produced by injection into a new data object.
        /// </summary>
        internal static ICdsSupplyChainActorData ToData(this ICdsSupplyChainActor domain)
        {
            ICdsSupplyChainActorData data = new CdsSupplyChainActorData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Previous document data is produced by injection into a new data object.
        /// </summary>
        internal static ICdsPreviousDocumentData ToData(this ICdsPreviousDocument domain)
        {
            ICdsPreviousDocumentData data = new CdsPreviousDocumentData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Routing country data is produced by injection into a new data object.
        /// </summary>
        internal static ICdsDeclarationRoutingCountryData ToData(this ICdsDeclarationRoutingCountry domain)
        {
            ICdsDeclarationRoutingCountryData data = new CdsDeclarationRoutingCountryData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Seal data is produced by injection into a new data object.
        /// </summary>
        internal static ICdsDeclarationSealData ToData(this ICdsDeclarationSeal domain)
        {
            ICdsDeclarationSealData data = new CdsDeclarationSealData();
            data.InjectFrom(domain);
            return data;
        }

        #endregion Parties

        #region Value build up

        /// <summary>
        /// The nested list is built explicitly first, because its element types differ between the
        /// two models and must each be converted by the additions-and-deductions mapper.
        /// </summary>
        internal static ICdsValueBuildUp ToDomain(this ICdsValueBuildUpData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var valueBuildUp = domainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>();
            valueBuildUp.OtherAdditionsAndDeductions = data.OtherAdditionsAndDeductions?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsAdditionsDeductions>();
            // The injection runs after the list assignment and fills the remaining scalar fields
            // of the value build-up.
            valueBuildUp.InjectFrom(data);
            return valueBuildUp;
        }

        internal static ICdsValueBuildUpData ToData(this ICdsValueBuildUp domain)
        {
            ICdsValueBuildUpData data = new CdsValueBuildUpData();
            data.OtherAdditionsAndDeductions = domain.OtherAdditionsAndDeductions?.Select(x => x.ToData()).ToList() ?? new List<ICdsAdditionsDeductionsData>();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Each addition or deduction entry is a flat object, so creating the entity and injecting
        /// its fields is enough.
        /// </summary>
        internal static ICdsAdditionsDeductions ToDomain(this ICdsAdditionsDeductionsData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var additionsDeductions = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionsDeductions>();
            additionsDeductions.InjectFrom(data);
            return additionsDeductions;
        }

        /// <summary>
        /// The reverse of the mapper above: a new data object filled by injection.
        /// </summary>
        internal static ICdsAdditionsDeductionsData ToData(this ICdsAdditionsDeductions domain)
        {
            ICdsAdditionsDeductionsData data = new CdsAdditionsDeductionsData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Package data is produced by injecting the domain package into a new CdsPackageData.
        /// </summary>
        internal static ICdsPackageData ToData(this ICdsPackage domain)
        {
            ICdsPackageData data = new CdsPackageData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Creates a package entity without an id and fills it by injection, in the same way as the
        /// other simple child mappers.
        /// </summary>
        internal static ICdsPackage ToDomain(this ICdsPackageData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var package = domainEntitiesProvider.CreateSequoiaEntity<ICdsPackage>();
            package.InjectFrom(data);
            return package;
        }
        #endregion
    }
}
