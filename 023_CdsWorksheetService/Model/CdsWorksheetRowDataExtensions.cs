/*
 * Converts a CDS worksheet row between its data-contract form (ICdsWorksheetRowData and its child
 * *Data types) and its domain form (ICdsWorksheetRow and its child entities). In the domain
 * direction, each object is created through IDomainEntitiesProvider, and the data's properties are
 * copied onto it with ValueInjecter's InjectFrom, which matches properties by name and type.
 * Nested parties and collections are then replaced with converted children. The data direction
 * does the same with concrete *Data classes. The public row-level methods call internal per-child
 * converters; of these, only the taxline pair maps a property by hand.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsWorksheetService.Model
{
    /// <summary>
    /// Stateless extension methods. Each call builds new objects and keeps nothing between calls,
    /// so the result depends only on the input and on what the provider returns.
    /// </summary>
    public static class CdsWorksheetRowDataExtensions
    {
        /// <summary>
        /// Builds the domain row in two stages. First a flat property copy, then explicit
        /// conversion of the header, the five parties and the twelve child collections. Because the
        /// nested assignments run after InjectFrom, they overwrite whatever the flat copy put in
        /// those properties.
        /// </summary>
        public static ICdsWorksheetRow ToDomain(this ICdsWorksheetRowData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider receives WorksheetRowId as the entity's identity. ToData writes
            // domain.Id back into WorksheetRowId, so the identifier survives a round trip even
            // though the two property names differ.
            ICdsWorksheetRow entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetRow>(data.WorksheetRowId);
            entity.InjectFrom(data);

            // The header is not converted as a full object. It is rebuilt as a bare
            // IEntityIdentifier that carries only WorksheetHeaderId, which is the only header
            // value ToData reads back.
            entity.WorksheetHeader =
                domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier>
                    (data.WorksheetHeaderId);
            // A missing party is replaced by a blank party from the provider, so after this method
            // none of Exporter, Seller, Buyer, Consignee or Consignor is null. For example, data
            // with Exporter = null yields a blank domain Exporter; ToData then turns that blank
            // party into a non-null data party, so a null Exporter does not stay null across a
            // round trip.
            entity.Exporter = data.Exporter != null ? data.Exporter.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            entity.Seller = data.Seller != null ? data.Seller.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            entity.Buyer = data.Buyer != null ? data.Buyer.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            entity.Consignee = data.Consignee != null ? data.Consignee.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            entity.Consignor = data.Consignor != null ? data.Consignor.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();    
            entity.CommodityAdditionalCodes = data.CommodityAdditionalCodes != null ? data.CommodityAdditionalCodes.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsCommodityAdditionalCode>();
            entity.AdditionalProcedureCodes = data.AdditionalProcedureCodes != null ? data.AdditionalProcedureCodes.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsProcedureCode>();
            entity.PreviousDocuments = data.PreviousDocuments != null ? data.PreviousDocuments.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsPreviousDocument>();
            entity.Packages = data.Packages != null ? data.Packages.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsPackage>();
            entity.AdditionsAndDeductions = data.AdditionsAndDeductions != null ? data.AdditionsAndDeductions.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsAdditionsDeductions>();
            entity.AdditionalInformation = data.AdditionalInformation != null ? data.AdditionalInformation.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsAdditionalInformation>();
            entity.DocumentCertificateAuthorisationReferences = data.DocumentCertificateAuthorisationReferences != null ? data.DocumentCertificateAuthorisationReferences.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsDocumentCertificateAuthorisationReference>();
            // Taxlines go through the converter that carries SpecificTaxMeasure over into
            // MeasurementUnit, which InjectFrom alone would not do.
            entity.Taxlines = data.Taxlines != null ? data.Taxlines.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsTaxline>();
            entity.CustomerDefinedInformation = data.CustomerDefinedInformation != null ? data.CustomerDefinedInformation.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsCustomerDefinedInformation>();
            entity.FiscalReferences = data.FiscalReferences != null ? data.FiscalReferences.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsFiscalReference>();
            entity.SupplyChainActors = data.SupplyChainActors != null ? data.SupplyChainActors.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() : new System.Collections.Generic.List<ICdsSupplyChainActor>();
            // Containers follow the same rule: converted elements when present, an empty list when
            // the source is null.
            entity.Containers = data.Containers != null ? data.Containers.Select(x=>x.ToDomain(domainEntitiesProvider)).ToList(): new System.Collections.Generic.List<ICdsContainer>();

            return entity;
        }

        public static ICdsWorksheetRowData ToData(this ICdsWorksheetRow domain)
        {
            ICdsWorksheetRowData data = new CdsWorksheetRowData();
            // The flat copy runs first; the explicit assignments below then fix the properties
            // whose names or shapes differ between the two models.
            data.InjectFrom(domain);
            // Assigned by hand because the domain identity is Id while the data field is
            // WorksheetRowId, so name-based injection would not pair them.
            data.WorksheetRowId = domain.Id;
            // With no header, WorksheetHeaderId keeps whatever value the object had after
            // InjectFrom; no exception is thrown.
            if (domain.WorksheetHeader != null)
            {
                data.WorksheetHeaderId = domain.WorksheetHeader.Id;
            }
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
            data.CommodityAdditionalCodes = domain.CommodityAdditionalCodes != null ? domain.CommodityAdditionalCodes.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsCommodityAdditionalCodeData>();
            data.AdditionalProcedureCodes = domain.AdditionalProcedureCodes != null ? domain.AdditionalProcedureCodes.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsProcedureCodeData>();
            data.PreviousDocuments = domain.PreviousDocuments != null ? domain.PreviousDocuments.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsPreviousDocumentData>();
            data.Packages = domain.Packages != null ? domain.Packages.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsPackageData>();
            data.AdditionsAndDeductions = domain.AdditionsAndDeductions != null ? domain.AdditionsAndDeductions.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsAdditionsDeductionsData>();
            data.AdditionalInformation = domain.AdditionalInformation != null ? domain.AdditionalInformation.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsAdditionalInformationData>();
            data.DocumentCertificateAuthorisationReferences = domain.DocumentCertificateAuthorisationReferences != null ? domain.DocumentCertificateAuthorisationReferences.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsDocumentCertificateAuthorisationReferenceData>();
            // Taxlines use the converter that writes MeasurementUnit into SpecificTaxMeasure.
            data.Taxlines = domain.Taxlines != null ? domain.Taxlines.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsTaxlineData>();
            data.CustomerDefinedInformation = domain.CustomerDefinedInformation != null ? domain.CustomerDefinedInformation.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsCustomerDefinedInformationData>();
            data.FiscalReferences = domain.FiscalReferences != null ? domain.FiscalReferences.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsFiscalReferenceData>();
            data.SupplyChainActors = domain.SupplyChainActors != null ? domain.SupplyChainActors.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsSupplyChainActorData>();
            data.Containers = domain.Containers != null ? domain.Containers.Select(x => x.ToData()).ToList() : new System.Collections.Generic.List<ICdsContainerData>();

            return data;
        }

        /// <summary>
        /// Child converters, unlike the row, call the provider without an identifier, so the
        /// provider decides the identity of each child entity.
        /// </summary>
        internal static ICdsDeclarationParty ToDomain(this ICdsDeclarationPartyData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsDeclarationParty entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            entity.InjectFrom(data);
            return entity;
        }

        /// <summary>
        /// Data-side counterpart. It creates a concrete CdsDeclarationPartyData and copies
        /// same-named properties; nothing nested is converted.
        /// </summary>
        internal static ICdsDeclarationPartyData ToData(this ICdsDeclarationParty domain)
        {
            ICdsDeclarationPartyData data = new CdsDeclarationPartyData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Flat copy into a provider-created entity; commodity additional codes have no properties
        /// that need mapping by hand.
        /// </summary>
        internal static ICdsCommodityAdditionalCode ToDomain(this ICdsCommodityAdditionalCodeData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsCommodityAdditionalCode entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
            entity.InjectFrom(data);
            return entity;
        }

        internal static ICdsCommodityAdditionalCodeData ToData(this ICdsCommodityAdditionalCode domain)
        {
            ICdsCommodityAdditionalCodeData data = new CdsCommodityAdditionalCodeData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Used for AdditionalProcedureCodes. It is a plain flat copy, the same as the other simple
        /// converters.
        /// </summary>
        internal static ICdsProcedureCode ToDomain(this ICdsProcedureCodeData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsProcedureCode entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();
            entity.InjectFrom(data);
            return entity;
        }

        internal static ICdsProcedureCodeData ToData(this ICdsProcedureCode domain)
        {
            ICdsProcedureCodeData data = new CdsProcedureCodeData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Flat copy; any property present only on the data type is dropped, because InjectFrom
        /// copies only matching names.
        /// </summary>
        internal static ICdsAdditionalInformation ToDomain(this ICdsAdditionalInformationData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsAdditionalInformation entity =
                domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
            entity.InjectFrom(data);
            return entity;
        }

        internal static ICdsAdditionalInformationData ToData(this ICdsAdditionalInformation domain)
        {
            ICdsAdditionalInformationData data = new CdsAdditionalInformationData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Flat copy for document, certificate and authorisation references in the domain
        /// direction.
        /// </summary>
        internal static ICdsDocumentCertificateAuthorisationReference ToDomain(
            this ICdsDocumentCertificateAuthorisationReferenceData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsDocumentCertificateAuthorisationReference entity =
                domainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
            entity.InjectFrom(data);
            return entity;
        }

        internal static ICdsDocumentCertificateAuthorisationReferenceData ToData(
            this ICdsDocumentCertificateAuthorisationReference domain)
        {
            ICdsDocumentCertificateAuthorisationReferenceData data =
                new CdsDocumentCertificateAuthorisationReferenceData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// After the flat copy, the domain MeasurementUnit is written into SpecificTaxMeasure. The
        /// names differ, so InjectFrom cannot pair them. For example, a taxline with
        /// MeasurementUnit "X" produces data whose SpecificTaxMeasure is "X".
        /// </summary>
        internal static ICdsTaxlineData ToData(this ICdsTaxline domain)
        {
            ICdsTaxlineData data = new CdsTaxlineData();
            data.InjectFrom(domain);
            data.SpecificTaxMeasure = domain.MeasurementUnit;
            return data;
        }

        /// <summary>
        /// Mirror of the taxline ToData. The explicit assignment after InjectFrom makes
        /// MeasurementUnit equal SpecificTaxMeasure, so the value survives a round trip in both
        /// directions.
        /// </summary>
        internal static ICdsTaxline ToDomain(this ICdsTaxlineData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsTaxline entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();
            entity.InjectFrom(data);
            entity.MeasurementUnit = data.SpecificTaxMeasure;
            return entity;
        }

        /// <summary>
        /// Packages convert by flat copy in both directions; no package property is mapped by hand.
        /// </summary>
        internal static ICdsPackageData ToData(this ICdsPackage domain)
        {
            ICdsPackageData data = new CdsPackageData();
            data.InjectFrom(domain);
            return data;
        }

        internal static ICdsPackage ToDomain(this ICdsPackageData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsPackage entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsPackage>();
            entity.InjectFrom(data);
            return entity;
        }

        /// <summary>
        /// Flat copy for additions and deductions; the matching ToData below creates a concrete
        /// CdsAdditionsDeductionsData.
        /// </summary>
        internal static ICdsAdditionsDeductions ToDomain(this ICdsAdditionsDeductionsData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsAdditionsDeductions entity =
                domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionsDeductions>();
            entity.InjectFrom(data);
            return entity;
        }

        internal static ICdsAdditionsDeductionsData ToData(this ICdsAdditionsDeductions domain)
        {
            ICdsAdditionsDeductionsData data = new CdsAdditionsDeductionsData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Customer-defined information converts by flat copy only.
        /// </summary>
        internal static ICdsCustomerDefinedInformationData ToData(this ICdsCustomerDefinedInformation domain)
        {
            ICdsCustomerDefinedInformationData data = new CdsCustomerDefinedInformationData();
            data.InjectFrom(domain);
            return data;
        }

        internal static ICdsCustomerDefinedInformation ToDomain(this ICdsCustomerDefinedInformationData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsCustomerDefinedInformation entity =
                domainEntitiesProvider.CreateSequoiaEntity<ICdsCustomerDefinedInformation>();
            entity.InjectFrom(data);
            return entity;
        }

        /// <summary>
        /// Data direction for previous documents; the domain direction is the last method in the
        /// class.
        /// </summary>
        internal static ICdsPreviousDocumentData ToData(this ICdsPreviousDocument domain)
        {
            ICdsPreviousDocumentData data = new CdsPreviousDocumentData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Fiscal references use a plain flat copy in both directions.
        /// </summary>
        internal static ICdsFiscalReference ToDomain(this ICdsFiscalReferenceData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsFiscalReference entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>();
            entity.InjectFrom(data);
            return entity;
        }

        internal static ICdsFiscalReferenceData ToData(this ICdsFiscalReference domain)
        {
            ICdsFiscalReferenceData data = new CdsFiscalReferenceData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Supply-chain actors are converted one by one when the row's SupplyChainActors list is
        /// mapped.
        /// </summary>
        internal static ICdsSupplyChainActor ToDomain(this ICdsSupplyChainActorData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsSupplyChainActor entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsSupplyChainActor>();
            entity.InjectFrom(data);
            return entity;
        }

        internal static ICdsSupplyChainActorData ToData(this ICdsSupplyChainActor domain)
        {
            ICdsSupplyChainActorData data = new CdsSupplyChainActorData();
            data.InjectFrom(domain);
            return data;
        }

        /// <summary>
        /// Flat copy for containers, called per element from the row-level Containers mapping.
        /// </summary>
        internal static ICdsContainer ToDomain(this ICdsContainerData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsContainer entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsContainer>();
            entity.InjectFrom(data);
            return entity;
        }

        internal static ICdsContainerData ToData(this ICdsContainer domain)
        {
            ICdsContainerData data = new CdsContainerData();
            data.InjectFrom(domain);
            return data;
        }
        
          /// <summary>
          /// Domain direction for previous documents. Like the other child converters, it lets the
          /// provider assign the identity and copies same-named properties.
          /// </summary>
          internal static ICdsPreviousDocument ToDomain(this ICdsPreviousDocumentData data,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsPreviousDocument entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            entity.InjectFrom(data);
            return entity;
        }
    }
}
