/*
 * Converts actual-cost records between three shapes: a domain actual cost (IActualCost), the flat
 * IActualCostData row held here, and the ActualCostDto sent to clients. ToData flattens the domain
 * object's status, currency, VAT code, parent accrual and purchase invoice into plain ids. The
 * ToDto overloads go the other way: they copy the matching fields, then turn each non-empty id
 * back into a lookup DTO. One overload queries the lookup service directly through GetLookup, and
 * the other goes through a lookup cache supplied by the caller. Both also wrap the purchase
 * invoice id in an entity identifier.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    /// <summary>
    /// Flat record of one actual cost, with each reference held as a bare Guid so it can be stored
    /// or mapped without loading the related entities.
    /// </summary>
    public class ActualCostData:IActualCostData
    {
        public Guid ActualCostId
        {
            get;
            set;
        }

        public Guid  ActualCostStatusId{ get; set; }
        public Guid? PurchaseInvoiceId { get; set; }
        public Guid AccrualId { get; set; }
        public Guid CurrencyId { get; set; }
        public Guid VatCodeId { get; set; }
        public Guid? TransferBatchId { get; set; }
        public decimal Amount { get; set; }
        public decimal VatAmount { get; set; }
        public decimal GbpAmount{ get; set; }
    }

    static class ActualCostExtensions
    {
        /// <summary>
        /// InjectFrom copies only properties whose name and type match, so every reference that the
        /// domain holds as an object is copied by hand afterwards.
        /// </summary>
        internal static IActualCostData ToData(this IActualCost domain)
        {
            IActualCostData service = new ActualCostData();
            service.InjectFrom(domain);
            // A missing status, or one with Guid.Empty as its id, leaves ActualCostStatusId as
            // InjectFrom set it; the same rule applies to currency and VAT below.
            if (domain.ActualCostStatus != null && domain.ActualCostStatus.Id != System.Guid.Empty)
            {
                service.ActualCostStatusId = domain.ActualCostStatus.Id;
            }
            if (domain.ActualCurrency != null && domain.ActualCurrency.Id != System.Guid.Empty)
            {
                service.CurrencyId = domain.ActualCurrency.Id;
            }
            if (domain.ActualVat != null && domain.ActualVat.Id != System.Guid.Empty)
            {
                service.VatCodeId = domain.ActualVat.Id;
            }
            service.ActualCostId = domain.Id;
            // AccrualId is not nullable, so an actual cost with no parent keeps Guid.Empty here.
            if (domain.Parent != null)
            {
                service.AccrualId = domain.Parent.Id;
            }
            // On the domain side PurchaseInvoiceId is an object exposing Id, not a Guid, so it has
            // to be unwrapped here.
            if (domain.PurchaseInvoiceId != null)
            {
                service.PurchaseInvoiceId = domain.PurchaseInvoiceId.Id;
            }
            return service;
        }

        /// <summary>
        /// Each lookup is fetched only for a non-empty id. A lookup that comes back null leaves the
        /// matching DTO property unset rather than failing.
        /// </summary>
        internal static ActualCostDto ToDto(this IActualCostData data, CYRETIX.Sequoia.Client.Service.Contracts.Lookup.ISequoiaEntityLookupService lookupService)
        {
            ActualCostDto dto = new ActualCostDto();
            dto.InjectFrom(data);

            if (data.ActualCostStatusId != Guid.Empty)
            {
                var statusLookup = GetLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IActualCostStatusLookup>(data.ActualCostStatusId, lookupService);
                if (statusLookup != null)
                {
                    dto.ActualCostStatus = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.ActualCostStatusLookupMapper.ToDto(statusLookup);
                }
            }

            if (data.CurrencyId != Guid.Empty)
            {
                var currencyLookup = GetLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICurrencyLookup>(data.CurrencyId, lookupService);
                if (currencyLookup != null)
                {
                    dto.ActualCurrency = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.CurrencyLookupDtoMapper.ToDto(currencyLookup);
                }
            }

            if (data.VatCodeId != Guid.Empty)
            {
                var vatLookup = GetLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IJobCostingVatCodeLookup>(data.VatCodeId, lookupService);
                if (vatLookup != null)
                {
                    dto.ActualVat = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.JobCostingVatCodeLookupDtoMapper.ToDto(vatLookup);
                }
            }

            // Both a null id and Guid.Empty count as having no invoice, and the DTO is returned
            // without a PurchaseInvoiceId.
            if (data.PurchaseInvoiceId == null || data.PurchaseInvoiceId == System.Guid.Empty)
            {
                return dto;
            }

            // The identifier's EntityType is the DTO type name, here the string
            // "PurchaseInvoiceDto", so a client can tell which kind of entity the id refers to.
            var entityId = new Service.Contracts.Events.Dto.EntityIdentifierDto()
                                    {
                                        EntityId = data.PurchaseInvoiceId.Value, 
                                        EntityType = typeof(PurchaseInvoiceDto).Name
                                    };
            dto.PurchaseInvoiceId = entityId;

            return dto;
        }
        /// <summary>
        /// Same mapping as the overload above, but each lookup goes through GetAndCacheLookup on
        /// the caller's dictionary, which is keyed by lookup type and then by id. The caller owns
        /// that dictionary and can pass the same one for many rows.
        /// </summary>
        internal static ActualCostDto ToDto(this IActualCostData data, CYRETIX.Sequoia.Client.Service.Contracts.Lookup.ISequoiaEntityLookupService lookupService, System.Collections.Generic.IDictionary<System.Type, System.Collections.Generic.Dictionary<Guid, CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity>> lookupCaches)
        {
            ActualCostDto dto = new ActualCostDto();
            dto.InjectFrom(data);

            if (data.ActualCostStatusId != Guid.Empty)
            {
                var statusLookup = lookupCaches.GetAndCacheLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IActualCostStatusLookup>(data.ActualCostStatusId, lookupService);
                if (statusLookup != null)
                {
                    dto.ActualCostStatus = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.ActualCostStatusLookupMapper.ToDto(statusLookup);
                }
            }

            if (data.CurrencyId != Guid.Empty)
            {
                var currencyLookup = lookupCaches.GetAndCacheLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICurrencyLookup>(data.CurrencyId, lookupService);
                if (currencyLookup != null)
                {
                    dto.ActualCurrency = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.CurrencyLookupDtoMapper.ToDto(currencyLookup);
                }
            }

            if (data.VatCodeId != Guid.Empty)
            {
                var vatLookup = lookupCaches.GetAndCacheLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IJobCostingVatCodeLookup>(data.VatCodeId, lookupService);
                if (vatLookup != null)
                {
                    dto.ActualVat = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.JobCostingVatCodeLookupDtoMapper.ToDto(vatLookup);
                }
            }

            if (data.PurchaseInvoiceId == null || data.PurchaseInvoiceId == System.Guid.Empty)
            {
                return dto;
            }

            var entityId = new Service.Contracts.Events.Dto.EntityIdentifierDto()
            {
                EntityId = data.PurchaseInvoiceId.Value,
                EntityType = typeof(PurchaseInvoiceDto).Name
            };
            dto.PurchaseInvoiceId = entityId;

            return dto;
        }

        /// <summary>
        /// Builds a filter string from the id in the Guid's default hyphenated form, giving for
        /// example Id = '0f8fad5b-d9cb-469f-a165-70867728950e', and returns a single lookup of type
        /// T.
        /// </summary>
        static T GetLookup<T>(Guid id, CYRETIX.Sequoia.Client.Service.Contracts.Lookup.ISequoiaEntityLookupService lookupService) where T : class, ISequoiaEntity
        {
            return lookupService.GetSingleLookup<T>(string.Format("Id = '{0}'", id));
        }
    }   
}
