/*
 * Converts purchase invoice accruals from the domain entity to the data record (ToData) and from
 * the data record to a DTO (either ToDto overload). Each method first uses ValueInjecter's
 * InjectFrom to copy matching properties, then sets by hand the fields whose types differ. The
 * apportionment mode is an enum in the domain and DTO but an int in the record. Cost status,
 * currency and VAT code are bare Guids in the record but lookup objects elsewhere. The two ToDto
 * overloads differ only in how each Guid is resolved: a direct filtered query, or a
 * caller-supplied cache dictionary.
 */
namespace CYRETIX.Sequoia.JobCostingService.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

    using Omu.ValueInjecter;

    using DomainEnums = CYRETIX.Sequoia.Common.Domain.Enum;

    /// <summary>
    /// Extension methods for Purchase Invoice Accruals.
    /// </summary>
    internal static class PurchaseInvoiceAccrualExtensions
    {
        /// <summary>
        /// Convert the Domain model to the Data equivalent.
        /// </summary>
        /// <param name="domain">The Domain model.</param>
        /// <returns>A new Data model.</returns>
        internal static DataProvider.Contracts.Model.IPurchaseInvoiceAccrualData ToData(this Common.Domain.Entities.JobCosting.IPurchaseInvoiceAccrual domain)
        {
            DataProvider.Contracts.Model.IPurchaseInvoiceAccrualData data = new PurchaseInvoiceAccrualData();
            // InjectFrom runs before the explicit assignments below, so those assignments take
            // precedence over anything it copied.
            data.InjectFrom(domain);

            // Fix the apportionment mode conversion
            data.ApportionmentMode = (int)domain.ApportionmentMode;

            // Fix cost status
            if (domain.ActualCostStatus != null && domain.ActualCostStatus.Id != Guid.Empty)
            {
                // If the status is null or has an empty Id, ActualCostStatusId keeps whatever
                // value the injection left, so an empty Guid is not written here as a reference.
                data.ActualCostStatusId = domain.ActualCostStatus.Id;
            }

            // Fix actual currency
            if (domain.ActualCurrency != null && domain.ActualCurrency.Id != Guid.Empty)
            {
                // This uses the same guard as the status, but the record's field is named
                // ActualCurrency without an Id suffix, even though it holds the currency's Guid.
                data.ActualCurrency = domain.ActualCurrency.Id;
            }

            // Fix vat code
            if (domain.ActualVat != null && domain.ActualVat.Id != Guid.Empty)
            {
                data.ActualVatCodeId = domain.ActualVat.Id;
            }

            return data;
        }

        /// <summary>
        /// Convert a Data model to a DTO.
        /// </summary>
        /// <param name="data">The Data model.</param>
        /// <param name="lookupService">The lookup service.</param>
        /// <returns>A new DTO.</returns>
        internal static PurchaseInvoiceAccrualDto ToDto(this DataProvider.Contracts.Model.IPurchaseInvoiceAccrualData data, ISequoiaEntityLookupService lookupService)
        {
            PurchaseInvoiceAccrualDto dto = new PurchaseInvoiceAccrualDto();
            // The record holds an int and Guids where the DTO holds an enum and lookup objects,
            // and those are filled in below.
            dto.InjectFrom(data);

            // Apportionment mode
            dto.ApportionmentMode = (DomainEnums.ApportionmentMode)data.ApportionmentMode;

            // Actual cost status
            if (data.ActualCostStatusId.HasValue)
            {
                // Each reference is a separate query filtered by a string such as Id = '<guid>',
                // with the Guid in its default hyphenated form. A null result sets the DTO field
                // to null rather than keeping the injected value.
                var lookup = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IActualCostStatusLookup>(string.Format("Id = '{0}'", data.ActualCostStatusId.Value));
                dto.ActualCostStatus = lookup == null ? null : lookup.ToDto();
            }

            // Actual currency
            if (data.ActualCurrency.HasValue)
            {
                var lookup = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ICurrencyLookup>(string.Format("Id = '{0}'", data.ActualCurrency.Value));
                dto.ActualCurrency = lookup == null ? null : lookup.ToDto();
            }

            // Actual VAT
            if (data.ActualVatCodeId.HasValue)
            {
                var lookup = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IJobCostingVatCodeLookup>(string.Format("Id = '{0}'", data.ActualVatCodeId.Value));
                dto.ActualVat = lookup == null ? null : lookup.ToDto();
            }

            // Supplier
            if (data.SupplierId != Guid.Empty)
            {
                // SupplierId is a non-nullable Guid, so Guid.Empty stands for no supplier here in
                // place of a HasValue check.
                var lookup = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IAccountLookup>(string.Format("Id = '{0}'", data.SupplierId));
                dto.Supplier = lookup == null ? null : lookup.ToDto();
            }

            return dto;
        }

        /// <summary>
        /// This does the same mapping as the overload above, but each reference goes through
        /// GetAndCacheLookup with lookupCaches, a dictionary keyed first by lookup type and then by
        /// Guid, instead of building its own filter query.
        /// </summary>
        internal static PurchaseInvoiceAccrualDto ToDto(this DataProvider.Contracts.Model.IPurchaseInvoiceAccrualData data, ISequoiaEntityLookupService lookupService, IDictionary<Type, Dictionary<Guid, Common.Domain.Entities.ISequoiaEntity>> lookupCaches)
        {
            PurchaseInvoiceAccrualDto dto = new PurchaseInvoiceAccrualDto();
            dto.InjectFrom(data);

            // Apportionment mode
            dto.ApportionmentMode = (DomainEnums.ApportionmentMode)data.ApportionmentMode;

            // Actual cost status
            if (data.ActualCostStatusId.HasValue)
            {
                // The same lookupCaches instance is passed to every call, so a caller converting
                // many accruals can use one dictionary for all of them.
                var lookup = lookupCaches.GetAndCacheLookup<Common.Domain.Entities.Lookup.IActualCostStatusLookup>(data.ActualCostStatusId.Value, lookupService);
                dto.ActualCostStatus = lookup == null ? null : lookup.ToDto();
            }

            // Actual currency
            if (data.ActualCurrency.HasValue)
            {
                var lookup = lookupCaches.GetAndCacheLookup<Common.Domain.Entities.Lookup.ICurrencyLookup>(data.ActualCurrency.Value, lookupService);
                dto.ActualCurrency = lookup == null ? null : lookup.ToDto();
            }

            // Actual VAT
            if (data.ActualVatCodeId.HasValue)
            {
                var lookup = lookupCaches.GetAndCacheLookup<Common.Domain.Entities.Lookup.IJobCostingVatCodeLookup>(data.ActualVatCodeId.Value, lookupService);
                dto.ActualVat = lookup == null ? null : lookup.ToDto();
            }

            // Supplier
            if (data.SupplierId != Guid.Empty)
            {
                var lookup = lookupCaches.GetAndCacheLookup<Common.Domain.Entities.Lookup.IAccountLookup>(data.SupplierId, lookupService);
                dto.Supplier = lookup == null ? null : lookup.ToDto();
            }

            return dto;
        }
    }
}
