/*
 * Converts purchase invoices between the domain entity, the data record and the DTO, handing each
 * accrual to PurchaseInvoiceAccrualExtensions. ToData copies matching properties, writes the
 * invoice Id under its data-side name and flattens status, currency and supplier to Guids. It then
 * converts the accruals and stamps each with the parent Id. The ToDto overloads reverse this,
 * resolving each non-empty Guid to a lookup DTO and converting accruals with the matching accrual
 * overload. The cached overload passes one cache dictionary down to every accrual.
 */
namespace CYRETIX.Sequoia.JobCostingService.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

    using Omu.ValueInjecter;

    using DataProvider = CYRETIX.Sequoia.DataProvider.Contracts.Model;

    /// <summary>
    /// Extension methods for Purchase Invoices.
    /// </summary>
    public static class PurchaseInvoiceExtensions
    {
        /// <summary>
        /// Convert a Domain model to a Data model.
        /// </summary>
        /// <param name="domain">The Domain model.</param>
        /// <returns>A new Data model.</returns>
        internal static DataProvider.IPurchaseInvoiceData ToData(this Common.Domain.Entities.JobCosting.IPurchaseInvoice domain)
        {
            DataProvider.IPurchaseInvoiceData data = new PurchaseInvoiceData();
            data.InjectFrom(domain);
            // InjectFrom cannot pair Id with PurchaseInvoiceId because the names differ, so the
            // key is copied by hand.
            data.PurchaseInvoiceId = domain.Id;

            // Purchase Invoice Status
            if (domain.PurchaseInvoiceStatus != null && domain.PurchaseInvoiceStatus.Id != Guid.Empty)
            {
                // When the status is null or has an empty Id, the field keeps its injected value,
                // and ToDto reads Guid.Empty as no status.
                data.PurchaseInvoiceStatusId = domain.PurchaseInvoiceStatus.Id;
            }

            // Currency
            if (domain.Currency != null && domain.Currency.Id != Guid.Empty)
            {
                data.CurrencyId = domain.Currency.Id;
            }

            // Supplier
            if (domain.Supplier != null && domain.Supplier.Id != Guid.Empty)
            {
                data.SupplierId = domain.Supplier.Id;
            }

            // A new list is always assigned, so a null or empty accrual collection on the domain
            // gives an empty list rather than null.
            data.PurchaseInvoiceAccruals = new List<DataProvider.IPurchaseInvoiceAccrualData>();
            var purchaseInvoiceAccruals = domain.PurchaseInvoiceAccruals;
            foreach (var accrual in purchaseInvoiceAccruals ?? Enumerable.Empty<Common.Domain.Entities.JobCosting.IPurchaseInvoiceAccrual>())
            {
                var accrualData = accrual.ToData();
                // This is set after accrual.ToData so that the parent's Id overrides any value the
                // accrual carried, which links every child record to this invoice.
                accrualData.PurchaseInvoiceId = domain.Id;
                data.PurchaseInvoiceAccruals.Add(accrualData);
            }

            return data;
        }

        /// <summary>
        /// Convert a Data model to a DTO.
        /// </summary>
        /// <param name="data">The Data model.</param>
        /// <param name="lookupService">The lookup service.</param>
        /// <returns>A new DTO.</returns>
        internal static PurchaseInvoiceDto ToDto(this DataProvider.IPurchaseInvoiceData data, ISequoiaEntityLookupService lookupService)
        {
            var dto = new PurchaseInvoiceDto();
            // Injection fills the scalar fields, and the Guid references below are turned into
            // lookup DTOs.
            dto.InjectFrom(data);

            // Purchase Invoice Status
            if (data.PurchaseInvoiceStatusId != Guid.Empty)
            {
                var lookup = GetLookup<Common.Domain.Entities.Lookup.IPurchaseInvoiceStatusLookup>(data.PurchaseInvoiceStatusId, lookupService);
                // Unlike the accrual mapping, a missing lookup here leaves the DTO field as it was
                // rather than setting it to null.
                if (lookup != null)
                {
                    dto.PurchaseInvoiceStatus = lookup.ToDto();
                }
            }

            // Supplier
            if (data.SupplierId != Guid.Empty)
            {
                var lookup = GetLookup<Common.Domain.Entities.Lookup.IAccountLookup>(data.SupplierId, lookupService);
                if (lookup != null)
                {
                    dto.Supplier = lookup.ToDto();
                }
            }

            // Currency
            if (data.CurrencyId != Guid.Empty)
            {
                var lookup = GetLookup<Common.Domain.Entities.Lookup.ICurrencyLookup>(data.CurrencyId, lookupService);
                if (lookup != null)
                {
                    dto.Currency = lookup.ToDto();
                }
            }

            // Purchase Invoice Accruals
            if (data.PurchaseInvoiceAccruals != null)
            {
                foreach (var accrual in data.PurchaseInvoiceAccruals)
                {
                    // This calls the uncached accrual overload, so each accrual runs up to four
                    // queries of its own. It also relies on the new DTO already holding a list to
                    // add to.
                    dto.PurchaseInvoiceAccruals.Add(accrual.ToDto(lookupService));
                }
            }

            return dto;
        }

        /// <summary>
        /// Convert a Data model to a DTO.
        /// </summary>
        /// <param name="data">The Data model.</param>
        /// <param name="lookupService">The lookup service.</param>
        /// <param name="lookupCaches">The lookup caches to use when converting to DTO.</param>
        /// <returns>A new DTO.</returns>
        internal static PurchaseInvoiceDto ToDto(this DataProvider.IPurchaseInvoiceData data, ISequoiaEntityLookupService lookupService, IDictionary<Type, Dictionary<Guid, Common.Domain.Entities.ISequoiaEntity>> lookupCaches)
        {
            var dto = new PurchaseInvoiceDto();
            dto.InjectFrom(data);

            // This resolves through GetAndCacheLookup with the caller's dictionary instead of
            // GetLookup, and otherwise follows the same steps as the overload above.
            if (data.PurchaseInvoiceStatusId != Guid.Empty)
            {
                var lookup = lookupCaches.GetAndCacheLookup<Common.Domain.Entities.Lookup.IPurchaseInvoiceStatusLookup>(data.PurchaseInvoiceStatusId, lookupService);
                if (lookup != null)
                {
                    dto.PurchaseInvoiceStatus = lookup.ToDto();
                }
            }

            // Supplier
            if (data.SupplierId != Guid.Empty)
            {
                var lookup = lookupCaches.GetAndCacheLookup<Common.Domain.Entities.Lookup.IAccountLookup>(data.SupplierId, lookupService);
                if (lookup != null)
                {
                    dto.Supplier = lookup.ToDto();
                }
            }

            // Currency
            if (data.CurrencyId != Guid.Empty)
            {
                var lookup = lookupCaches.GetAndCacheLookup<Common.Domain.Entities.Lookup.ICurrencyLookup>(data.CurrencyId, lookupService);
                if (lookup != null)
                {
                    dto.Currency = lookup.ToDto();
                }
            }

            // Purchase Invoice Accruals
            if (data.PurchaseInvoiceAccruals != null)
            {
                foreach (var accrual in data.PurchaseInvoiceAccruals)
                {
                    // The invoice's own lookups and every accrual's lookups use this one
                    // lookupCaches dictionary, including the types both use, such as currency and
                    // supplier accounts.
                    dto.PurchaseInvoiceAccruals.Add(accrual.ToDto(lookupService, lookupCaches));
                }
            }

            return dto;
        }

        /// <summary>
        /// Get a lookup by Id.
        /// </summary>
        /// <typeparam name="T">The type to retrieve.</typeparam>
        /// <param name="id">The lookup Id.</param>
        /// <param name="lookupService">The lookup service.</param>
        /// <returns>The lookup matching the given Id.</returns>
        private static T GetLookup<T>(Guid id, ISequoiaEntityLookupService lookupService)
            where T : class, Common.Domain.Entities.ISequoiaEntity
        {
            // Builds a filter such as Id = '<guid>' from the Guid's default hyphenated text and
            // returns the single result from the service. Callers treat null as not found.
            return lookupService.GetSingleLookup<T>(string.Format("Id = '{0}'", id));
        }
    }
}
