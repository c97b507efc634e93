/*
 * Extension methods that turn one schema item, or one code string, into one domain entity built by
 * the supplied IDomainEntitiesProvider. The caller passes in the item's position as order, so
 * numbering happens in the mapper loops and not here. Optional values follow the XmlSerializer
 * pattern of a paired Specified flag. A value is copied only when its flag is true, so an unset
 * schema value does not overwrite the entity's starting value with a default such as 0.
 */
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Common.Worksheet
{
    using Api = global::CYRETIX.Sequoia.Api; // the schema classes, not this assembly's CYRETIX.Sequoia.Service.Common.Api
    public static class MapperExtension
    {
        /// <summary>
        /// Wraps a bare commodity additional code string together with its position.
        /// </summary>
        public static ICdsCommodityAdditionalCode ToCommodityAdditionalDomain(this string additionalCommodityCode, IDomainEntitiesProvider domainEntitiesProvider, int order)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
            result.Order = order;
            result.Code = additionalCommodityCode;
            return result;
        }

        /// <summary>
        /// Wraps a bare procedure code string together with its position.
        /// </summary>
        public static ICdsProcedureCode ToCdsProcedureCodeDomain(this string additionalProcedureCode, IDomainEntitiesProvider domainEntitiesProvider, int order)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();
            result.Order = order;
            result.Code = additionalProcedureCode;
            return result;
        }

        /// <summary>
        /// The unit, method of payment, type and currency are always copied. The four amounts are
        /// converted to decimal only when their Specified flags are set, so if taxPayableSpecified
        /// is false, TaxPayable is not assigned even though taxPayable holds a default.
        /// </summary>
        public static ICdsTaxline ToDomain(this Api.Common.Domain.Cds.Declaration.taxline taxline, IDomainEntitiesProvider domainEntitiesProvider, int order)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();
            result.Order = order;
            result.MeasurementUnit = taxline.measurementUnit;
            result.MethodOfPayment = taxline.methodOfPayment;
            if (taxline.taxBaseAmountSpecified)
                result.TaxBaseAmount = System.Convert.ToDecimal(taxline.taxBaseAmount);
            if (taxline.taxBaseQuantitySpecified)
                result.TaxBaseQuantity = System.Convert.ToDecimal(taxline.taxBaseQuantity);
            if (taxline.taxPayableSpecified)
                result.TaxPayable = System.Convert.ToDecimal(taxline.taxPayable);
            if (taxline.totalSpecified)
                result.Total = System.Convert.ToDecimal(taxline.total);
            result.Type = taxline.taxType;
            result.TaxBaseCurrency = taxline.currency;
            return result;
        }


        /// <summary>
        /// The schema's kind is stored as Type.
        /// </summary>
        public static ICdsPackage ToDomain(this Api.Common.Domain.Cds.Declaration.package package, IDomainEntitiesProvider domainEntitiesProvider, int ortder)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsPackage>();
            result.Order = ortder;
            result.Marks = package.marks;
            result.Type = package.kind;

            // Null or empty numbers return early and leave Number unset.
            if (string.IsNullOrEmpty(package.number))
                return result;

            // int.TryParse accepts " 12 " or "-3", while "12a" or a value beyond the range of int
            // fails without an exception and leaves Number unset.
            int numberParsed;
            if (int.TryParse(package.number, out numberParsed))
                result.Number = numberParsed;
            return result;
        }

        /// <summary>
        /// Copies the four fields directly, with no conversion or optional flags.
        /// </summary>
        public static ICdsPreviousDocument ToDomain(this Api.Common.Domain.Cds.Declaration.previousDocument previousDocument, IDomainEntitiesProvider domainEntitiesProvider, int ortder)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            result.Order = ortder;
            result.Category = previousDocument.category;
            result.Type = previousDocument.type;
            result.Identifier = previousDocument.identifier;
            result.Reference = previousDocument.reference;
            return result;
        }

        /// <summary>
        /// The schema's reference becomes Identifier and units becomes Unit. The validity date and
        /// the quantity are set only when their Specified flags are true.
        /// </summary>
        public static ICdsDocumentCertificateAuthorisationReference ToDomain(this Api.Common.Domain.Cds.Declaration.documentAndCertificate documentAndCertificate, IDomainEntitiesProvider domainEntitiesProvider, int order)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
            result.Order = order;
            result.Type = documentAndCertificate.type;
            result.Status = documentAndCertificate.status;
            result.Reason = documentAndCertificate.reason;
            result.Unit = documentAndCertificate.units;
            result.Identifier = documentAndCertificate.reference;
            result.IssuingAuthority = documentAndCertificate.issuingAuthority;
            if (documentAndCertificate.validityDateSpecified)
                result.ValidityDate = documentAndCertificate.validityDate;
            if (documentAndCertificate.quantitySpecified)
                result.Quantity = System.Convert.ToDecimal(documentAndCertificate.quantity);
            return result;
        }

        /// <summary>
        /// Amount has no Specified flag, so it is always converted and assigned.
        /// </summary>
        public static ICdsAdditionsDeductions ToDomain(this additionOrDeduction data, IDomainEntitiesProvider domainEntitiesProvider, int order)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionsDeductions>();
            result.Code = data.code;
            result.Currency = data.currency;
            result.Amount = System.Convert.ToDecimal(data.amount);
            result.Order = order;
            return result;
        }

        /// <summary>
        /// Copies the code and description with the caller's order.
        /// </summary>
        public static ICdsAdditionalInformation ToDomain(this additionalInformation data, IDomainEntitiesProvider domainEntitiesProvider, int order)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
            result.Code = data.code;
            result.Description = data.description;
            result.Order = order;
            return result;
        }

        /// <summary>
        /// No order parameter, so the entity's Order is never set here.
        /// </summary>
        public static ICdsCustomerDefinedInformation ToDomain(this Api.cdsWorksheetImportRowCustomerDefinedData customerDefinedData, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsCustomerDefinedInformation>();
            result.Code = customerDefinedData.code;
            result.Value = customerDefinedData.value;
            return result;
        }

        /// <summary>
        /// Identifier and role are copied as they are, with the caller's order.
        /// </summary>
        public static ICdsFiscalReference ToDomain(this fiscalReference data, IDomainEntitiesProvider domainEntitiesProvider, int order)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>();
            result.Identifier = data.identifier;
            result.Role = data.role;
            result.Order = order;
            return result;
        }

        /// <summary>
        /// Same shape as the fiscal reference mapping, applied to a supply chain actor.
        /// </summary>
        public static ICdsSupplyChainActor ToDomain(this supplyChainActor data, IDomainEntitiesProvider domainEntitiesProvider, int order)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsSupplyChainActor>();
            result.Identifier = data.identifier;
            result.Role = data.role;
            result.Order = order;
            return result;
        }

        /// <summary>
        /// Export rows map to the same entity type as import rows, with the same fields.
        /// </summary>
        public static ICdsCustomerDefinedInformation ToDomain(this Api.cdsWorksheetExportRowCustomerDefinedData customerDefinedData, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsCustomerDefinedInformation>();
            result.Code = customerDefinedData.code;
            result.Value = customerDefinedData.value;
            return result;
        }
    }
}
