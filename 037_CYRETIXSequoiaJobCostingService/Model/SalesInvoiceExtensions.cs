namespace CYRETIX.Sequoia.JobCostingService.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

    using Omu.ValueInjecter;

    internal static class SalesInvoiceExtensions
    {
        internal static ISalesInvoiceData ToData(this ISalesInvoice domain)
        {
            var invoice = new SalesInvoiceData();

            // InjectFrom copies only the properties whose names and types match. The assignments
            // that follow fill the fields whose names differ between the shapes, such as domain.Id
            // into SalesInvoiceId.
            invoice.InjectFrom(domain);
            invoice.SalesInvoiceId = domain.Id; 

            // Each reference id is set only when the reference exists and has a non-empty id.
            // Otherwise the field keeps its default, so a missing reference and an empty one are
            // stored the same way.
            if (domain.Parent != null && domain.Parent.Id != Guid.Empty)
            {
                invoice.JobCostingHeaderId = domain.Parent.Id;
            }

            if (domain.SalesInvoiceStatus != null && domain.SalesInvoiceStatus.Id != Guid.Empty)
            {
                invoice.SalesInvoiceStatusId = domain.SalesInvoiceStatus.Id;
            }

            if (domain.Invoicee != null && domain.Invoicee.Id != Guid.Empty)
            {
                invoice.InvoiceeId = domain.Invoicee.Id;
            }

            if (domain.TermsOfPayment != null && domain.TermsOfPayment.Id != Guid.Empty)
            {
                invoice.TermsOfPaymentId = domain.TermsOfPayment.Id;
            }

            if (domain.InvoiceeCountry != null && domain.InvoiceeCountry.Id != Guid.Empty)
            {
                invoice.InvoiceeCountryId = domain.InvoiceeCountry.Id;
            }

            if (domain.Currency != null)
            {
                invoice.CurrencyId = domain.Currency.Id;
            }

            // A null charge line list becomes an empty list, so readers of the record never
            // receive null here.
            invoice.ChargeLines = domain.ChargeLines != null
                ? domain.ChargeLines.Select(x => x.ToData()).ToList()
                : new List<IChargeLineData>();

            return invoice;
        }

        internal static ISalesInvoice ToDomain(this ISalesInvoiceData dataObject, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // The entity is created with the stored SalesInvoiceId, so the domain identity matches
            // the record before InjectFrom copies the scalar fields.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ISalesInvoice>(dataObject.SalesInvoiceId);
            entity.InjectFrom(dataObject);

            // JobCostingHeaderId is nullable, so the parent is set only when it has a value and
            // that value is not Guid.Empty.
            if (dataObject.JobCostingHeaderId.HasValue)
            {
                if (!dataObject.JobCostingHeaderId.Equals(Guid.Empty))
                {
                    entity.Parent = domainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(dataObject.JobCostingHeaderId.Value);
                }
            }

            // Every non-empty id costs one lookup call, and this method does no caching. An
            // invoice with status, terms, invoicee, country and currency all set makes five calls.
            if (!dataObject.SalesInvoiceStatusId.Equals(Guid.Empty))
            {
                entity.SalesInvoiceStatus = lookupService.GetSingleLookup<IJobCostingSalesInvoiceStatusLookup>(String.Format("Id = '{0}'", dataObject.SalesInvoiceStatusId));
            }

            if (!dataObject.TermsOfPaymentId.Equals(Guid.Empty))
            {
                entity.TermsOfPayment = lookupService.GetSingleLookup<IJobCostingTermsOfPaymentLookup>( String.Format("Id = '{0}'", dataObject.TermsOfPaymentId));
            }

            if (!dataObject.InvoiceeId.Equals(Guid.Empty))
            {
                entity.Invoicee = lookupService.GetSingleLookup<IAccountLookup>(String.Format("Id = '{0}'", dataObject.InvoiceeId));
            }

            // InvoiceeCountryId is nullable, unlike the status, terms, invoicee and currency ids.
            // A null value or Guid.Empty leaves InvoiceeCountry unset.
            if (dataObject.InvoiceeCountryId.HasValue && !dataObject.InvoiceeCountryId.Equals(Guid.Empty))
            {
                entity.InvoiceeCountry = lookupService.GetSingleLookup<ICountryLookup>(String.Format("Id = '{0}'", dataObject.InvoiceeCountryId));
            }

            if (!dataObject.CurrencyId.Equals(Guid.Empty))
            {
                entity.Currency = lookupService.GetSingleLookup<ICurrencyLookup>(String.Format("Id = '{0}'", dataObject.CurrencyId));
            }

            // Each charge line is rebuilt with the same provider and lookup service, and a null
            // list becomes an empty one.
            entity.ChargeLines = dataObject.ChargeLines != null
                ? dataObject.ChargeLines.Select(x => x.ToDomain(domainEntitiesProvider, lookupService)).ToList()
                : new List<IChargeLine>();

            return entity;
        }

        /// <summary>
        /// Builds the DTO with one uncached lookup call per non-empty id. When a lookup returns
        /// null, the matching DTO field is left as the constructor made it.
        /// </summary>
        internal static SalesInvoiceDto ToDto(this ISalesInvoiceData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var entityDTO = new SalesInvoiceDto();
            entityDTO.InjectFrom(data);

            if (data.JobCostingHeaderId.HasValue && !data.JobCostingHeaderId.Equals(Guid.Empty))
            {                              
                // The parent DTO comes from an identifier made by the provider, not from a lookup,
                // so it costs no service call.
                entityDTO.Parent = domainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(data.JobCostingHeaderId.Value).ToDto();
            }

            if (data.SalesInvoiceStatusId != Guid.Empty)
            {
                var entityStatus = GetLookup<IJobCostingSalesInvoiceStatusLookup>(data.SalesInvoiceStatusId, lookupService);
                if (entityStatus != null)
                {
                    entityDTO.SalesInvoiceStatus = entityStatus.ToDto();
                }
            }

            if (data.InvoiceeId != Guid.Empty)
            {
                var entityStatus = GetLookup<IAccountLookup>(data.InvoiceeId, lookupService);
                if (entityStatus != null)
                {
                    entityDTO.Invoicee = entityStatus.ToDto();
                }
            }

            if (data.TermsOfPaymentId != Guid.Empty)
            {
                var entityStatus = GetLookup<IJobCostingTermsOfPaymentLookup>(data.TermsOfPaymentId, lookupService);
                if (entityStatus != null)
                {
                    entityDTO.TermsOfPayment = entityStatus.ToDto();
                }
            }

            // Country is the only lookup id that is nullable, so it needs the HasValue check
            // before .Value is read.
            if (data.InvoiceeCountryId.HasValue && !(data.InvoiceeCountryId == Guid.Empty))
            {
                var entityStatus = GetLookup<ICountryLookup>(data.InvoiceeCountryId.Value, lookupService);
                if (entityStatus != null)
                {
                    entityDTO.InvoiceeCountry = entityStatus.ToDto();
                }
            }



            if (data.CurrencyId != Guid.Empty)
            {
                var entityStatus = GetLookup<ICurrencyLookup>(data.CurrencyId, lookupService);
                if (entityStatus != null)
                {
                    entityDTO.Currency = entityStatus.ToDto();
                }
            }

            // Lines are appended to the ChargeLines collection the new DTO already holds, rather
            // than replacing it. Null data lines leave that collection as constructed.
            if (data.ChargeLines != null)
            {
                foreach (var line in data.ChargeLines)
                {
                    entityDTO.ChargeLines.Add(line.ToDto(lookupService, domainEntitiesProvider));
                }
            }

            return entityDTO;
        }

        /// <summary>
        /// Produces the same mapping as the uncached overload, but lookupCaches is read and filled
        /// as it goes, and it is passed to every charge line. For example, two invoices with
        /// currency X convert with one cache: the first call misses and fetches X, and the second
        /// reads it back without a service call.
        /// </summary>
        internal static SalesInvoiceDto ToDto(this ISalesInvoiceData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IDictionary<Type, Dictionary<Guid, ISequoiaEntity>> lookupCaches)
        {
            var entityDTO = new SalesInvoiceDto();
            entityDTO.InjectFrom(data);

            if (data.JobCostingHeaderId.HasValue && !data.JobCostingHeaderId.Equals(Guid.Empty))
            {
                entityDTO.Parent = domainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(data.JobCostingHeaderId.Value).ToDto();
            }

            if (data.SalesInvoiceStatusId != Guid.Empty)
            {
                var entityStatus = GetAndCacheLookup<IJobCostingSalesInvoiceStatusLookup>(lookupCaches, data.SalesInvoiceStatusId, lookupService);
                if (entityStatus != null)
                {
                    entityDTO.SalesInvoiceStatus = entityStatus.ToDto();
                }
            }

            if (data.InvoiceeId != Guid.Empty)
            {
                var entityStatus = GetAndCacheLookup<IAccountLookup>(lookupCaches, data.InvoiceeId, lookupService);
                if (entityStatus != null)
                {
                    entityDTO.Invoicee = entityStatus.ToDto();
                }
            }

            if (data.TermsOfPaymentId != Guid.Empty)
            {
                var entityStatus = GetAndCacheLookup<IJobCostingTermsOfPaymentLookup>(lookupCaches, data.TermsOfPaymentId, lookupService);
                if (entityStatus != null)
                {
                    entityDTO.TermsOfPayment = entityStatus.ToDto();
                }
            }

            if (data.InvoiceeCountryId.HasValue && !(data.InvoiceeCountryId == Guid.Empty))
            {
                var entityStatus = GetAndCacheLookup<ICountryLookup>(lookupCaches, data.InvoiceeCountryId.Value, lookupService);
                if (entityStatus != null)
                {
                    entityDTO.InvoiceeCountry = entityStatus.ToDto();
                }
            }

            if (data.CurrencyId != Guid.Empty)
            {
                var entityStatus = GetAndCacheLookup<ICurrencyLookup>(lookupCaches, data.CurrencyId, lookupService);
                if (entityStatus != null)
                {
                    entityDTO.Currency = entityStatus.ToDto();
                }
            }

            if (data.ChargeLines != null)
            {
                foreach (var line in data.ChargeLines)
                {
                    entityDTO.ChargeLines.Add(line.ToDto(lookupService, domainEntitiesProvider, lookupCaches));
                }
            }

            return entityDTO;
        }

        /// <summary>
        /// Keeps a two-level cache: an outer entry per lookup type, and inside it one entry per id.
        /// The outer dictionary gets a new entry the first time a type is requested.
        /// </summary>
        internal static T GetAndCacheLookup<T>(this IDictionary<Type, Dictionary<Guid, ISequoiaEntity>> masterCache, Guid id, ISequoiaEntityLookupService lookupService)
            where T : class, ISequoiaEntity
        {
            Dictionary<Guid, ISequoiaEntity> entityTypeCache;

            // On the first request for a type, its inner dictionary is created and registered,
            // then the lookup is fetched and stored before it is returned.
            if (!masterCache.TryGetValue(typeof(T), out entityTypeCache))
            {
                entityTypeCache = new Dictionary<Guid, ISequoiaEntity>();
                masterCache.Add(typeof(T), entityTypeCache);
                var newLookUp = GetLookup<T>(id, lookupService);
                // Null results are stored too, so an id the service could not resolve is not
                // fetched again with the same cache.
                entityTypeCache.Add(id, newLookUp);
                return newLookUp;
            }

            ISequoiaEntity entity;
            if (entityTypeCache.TryGetValue(id, out entity))
            {
                // The cast relies on every entry under typeof(T) being a T. This method only
                // stores results of GetLookup<T> there.
                return (T)entity;
            }
                
            var lookup = GetLookup<T>(id, lookupService);
            entityTypeCache.Add(id, lookup);
            return lookup;
        }

        /// <summary>
        /// Fetches a single lookup of type T by matching its Id against the Guid written into the
        /// filter text.
        /// </summary>
        private static T GetLookup<T>(Guid id, ISequoiaEntityLookupService lookupService)
            where T : class, ISequoiaEntity
        {
            return lookupService.GetSingleLookup<T>(String.Format("Id = '{0}'", id));
        }
    }
}
