using System;
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

using Omu.ValueInjecter;



namespace CYRETIX.Sequoia.JobCostingService.Model
{

    internal static class SaleExtensions
    {
        
        /// <summary>
        /// Shallow-copies every matching property first, then overwrites or fills the fields whose
        /// types differ between the domain and data shapes.
        /// </summary>
        internal static ISaleData ToData(this ISale domain)
        {
            ISaleData result = new SaleData();
            result.InjectFrom(domain);
            // The domain key is named Id but the data key is SaleId, so the property copy cannot
            // fill it.
            result.SaleId = domain.Id;

            // Now do the simple modifications or object to Data translations.

            if (domain.SalesInvoiceIdentifier != null)
            {
                // When the domain sale has no invoice, the data's SalesInvoiceId keeps whatever
                // the property copy or its default left in it.
                result.SalesInvoiceId = domain.SalesInvoiceIdentifier.Id;
            }

            if (domain.TransferBatchIdentifier != null)
            {
                result.TransferBatchId = domain.TransferBatchIdentifier.Id;
            }

            // The three money fields are nullable on the domain side but read through .Value here,
            // so a sale missing any of them fails the whole conversion instead of being stored
            // with a default.
            if (domain.SaleInGbp == null)
            {
                throw new InvalidOperationException(string.Format("Sale domain object Sale In Gbp property should not be NULL for Sale ID: [{0}]",
                                                                  domain.Id));
            }
            else
            {
                result.SaleInGbp = domain.SaleInGbp.Value;
            }


            if (domain.Amount == null)
            {
                throw new InvalidOperationException(string.Format("Sale domain object Amount property should not be NULL for Sale ID: [{0}]",
                                                                  domain.Id));
            }
            else
            {
                result.Amount = domain.Amount.Value;
            }


            if (domain.ExchangeRate == null)
            {
                throw new InvalidOperationException(string.Format("Sale domain object Exchange Rate property should not be NULL for Sale ID: [{0}]",
                                                                  domain.Id));
            }
            else
            {
                result.ExchangeRate = domain.ExchangeRate.Value;
            }


            // A lookup counts as set only if it exists and has a non-empty id. Otherwise the
            // data's id field is left as the property copy left it.
            if ((domain.SaleStatus != null) && (domain.SaleStatus.Id != Guid.Empty))
            {
                result.SaleStatusId = domain.SaleStatus.Id;
            }


            if ((domain.Currency != null) && (domain.Currency.Id != Guid.Empty))
            {
                result.CurrencyId = domain.Currency.Id;
            }


            if ((domain.VatCode != null) && (domain.VatCode.Id != Guid.Empty))
            {
                result.VatCodeId = domain.VatCode.Id;
            }

            return result;
        }


        /// <summary>
        /// Unlike ToData, this direction never throws on missing values. Each id equal to
        /// Guid.Empty, and each lookup the service cannot find, just leaves the matching DTO
        /// property unset.
        /// </summary>
        internal static SaleDto ToDto(this ISaleData data,
                                      ISequoiaEntityLookupService lookupService,
                                      IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = new SaleDto();
            result.InjectFrom(data);
            
            // The money fields are copied explicitly, in case the property copy skips them because
            // the DTO's types differ from the data's.
            result.SaleInGbp = data.SaleInGbp;
            result.Amount = data.Amount;
            result.ExchangeRate = data.ExchangeRate;

            if (data.SalesInvoiceId != null)
            {
                // The identifier is built from the stored id alone, without loading the invoice,
                // and then converted to its DTO form.
                result.SalesInvoiceIdentifier = domainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(data.SalesInvoiceId.Value)
                                                                      .ToDto();
            }

            if (data.TransferBatchId != null)
            {
                result.TransferBatchIdentifier = domainEntitiesProvider.MakeEntityIdentifier<ITransferBatch>(data.TransferBatchId.Value)
                                                                       .ToDto();
            }


            if (data.SaleStatusId != Guid.Empty)
            {
                // Each call here sends one query to the lookup service, so converting many sales
                // costs up to three lookups per sale.
                var lookup = GetLookup<ISaleStatusLookup>(data.SaleStatusId, lookupService);
                if (lookup != null)
                {
                    result.SaleStatus = lookup.ToDto();    
                }
            }


            if (data.CurrencyId != Guid.Empty)
            {
                var lookup = GetLookup<ICurrencyLookup>(data.CurrencyId, lookupService);
                if (lookup != null)
                {
                    result.Currency = lookup.ToDto();    
                }
            }

            if (data.VatCodeId != Guid.Empty)
            {
                var lookup = GetLookup<IJobCostingVatCodeLookup>(data.VatCodeId, lookupService);
                if (lookup != null)
                {
                    result.VatCode = lookup.ToDto();    
                }
            }

            return result;
        }


        /// <summary>
        /// This overload will attempt to retreive previously cached Lookup types rather than always 
        /// hiting the DB.
        /// </summary>
        internal static SaleDto ToDto(this ISaleData data,
                                      ISequoiaEntityLookupService lookupService,
                                      IDomainEntitiesProvider domainEntitiesProvider,
                                      IDictionary<Type, Dictionary<Guid, ISequoiaEntity>> lookupCaches)
        {
            // The caller owns lookupCaches, which maps each lookup type to a dictionary keyed by
            // Guid. Passing the same dictionary across a batch of sales lets later conversions
            // reuse lookups already fetched.
            var result = new SaleDto();
            result.InjectFrom(data);

            result.SaleInGbp = data.SaleInGbp;
            result.Amount = data.Amount;
            result.ExchangeRate = data.ExchangeRate;

            if (data.SalesInvoiceId != null)
            {
                result.SalesInvoiceIdentifier = domainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(data.SalesInvoiceId.Value)
                                                                      .ToDto();
            }

            if (data.TransferBatchId != null)
            {
                result.TransferBatchIdentifier = domainEntitiesProvider.MakeEntityIdentifier<ITransferBatch>(data.TransferBatchId.Value)
                                                                       .ToDto();
            }


            if (data.SaleStatusId != Guid.Empty)
            {
                // Apart from taking lookups from the shared cache, this branch matches the
                // uncached overload above.
                var lookup = SalesInvoiceExtensions.GetAndCacheLookup<ISaleStatusLookup>(lookupCaches, data.SaleStatusId, lookupService);
                if (lookup != null)
                {
                    result.SaleStatus = lookup.ToDto();    
                }
            }


            if (data.CurrencyId != Guid.Empty)
            {
                var lookup = SalesInvoiceExtensions.GetAndCacheLookup<ICurrencyLookup>(lookupCaches, data.CurrencyId , lookupService);
                if (lookup != null)
                {
                    result.Currency = lookup.ToDto();    
                }
            }

            if (data.VatCodeId != Guid.Empty)
            {
                var lookup = SalesInvoiceExtensions.GetAndCacheLookup<IJobCostingVatCodeLookup>(lookupCaches, data.VatCodeId, lookupService);
                if (lookup != null)
                {
                    result.VatCode = lookup.ToDto();    
                }
            }

            return result;
        }

        /// <summary>
        /// The entity is created with its key before the property copy, so the copy fills in the
        /// remaining fields and does not have to set the id.
        /// </summary>
        internal static ISale ToDomain(this ISaleData dataObject,
                                       IDomainEntitiesProvider domainEntitiesProvider,
                                       ISequoiaEntityLookupService lookupService)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ISale>(dataObject.SaleId);
            result.InjectFrom(dataObject);

            result.Amount = dataObject.Amount;
            result.SaleInGbp = dataObject.SaleInGbp;
            result.ExchangeRate = dataObject.ExchangeRate;


            if (dataObject.CurrencyId != Guid.Empty)
            {
                var currency = GetLookup<ICurrencyLookup>(dataObject.CurrencyId, lookupService);
                if (currency != null)
                {
                    // Unlike ToDto, the domain entity keeps the lookup object itself rather than a
                    // DTO of it. An unknown id leaves Currency unset.
                    result.Currency = currency;
                }
            }


            if (dataObject.SalesInvoiceId != null)
            {
                // This stays a domain entity identifier here; the ToDto methods convert the same
                // identifier to a DTO.
                result.SalesInvoiceIdentifier = domainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(dataObject.SalesInvoiceId.Value);
            }


            if (dataObject.SaleStatusId != Guid.Empty)
            {
                var status = GetLookup<ISaleStatusLookup>(dataObject.SaleStatusId, lookupService);
                if (status != null)
                {
                    result.SaleStatus = status;
                }
            }

            
            if (dataObject.TransferBatchId != null)
            {
                result.TransferBatchIdentifier = domainEntitiesProvider.MakeEntityIdentifier<ITransferBatch>(dataObject.TransferBatchId.Value);
            }


            if (dataObject.VatCodeId != Guid.Empty)
            {
                var vatCode = GetLookup<IJobCostingVatCodeLookup>(dataObject.VatCodeId, lookupService);
                if (vatCode != null)
                {
                    result.VatCode = vatCode;
                }
            }

            return result;
        } 


        /// <summary>
        /// This looks up a single entity by id, with no caching.
        /// </summary>
        private static T GetLookup<T>(Guid id, ISequoiaEntityLookupService lookupService)
            where T : class, ISequoiaEntity
        {
            // For example, a Guid formats here as Id = '3f2504e0-4f89-11d3-9a0c-0305e82c3301',
            // using the Guid's default hyphenated format inside single quotes.
            var criteria = string.Format("Id = '{0}'", id);
            return lookupService.GetSingleLookup<T>(criteria);
            
        }

    }
}
