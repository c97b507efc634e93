using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    /// <summary>
    /// Extension methods used to map entities to data and the inverse
    /// </summary>
    internal static class ChargeLineExtensions
    {
        /// <summary>
        /// Extension method used to map a chargeLine to its data representation
        /// </summary>
        /// <param name="domain">the ChargeLine to map upon</param>
        /// <returns>Returns a <see cref="IChargeLineData"/> wich represents the mapped ChargeLine</returns>
        internal static IChargeLineData ToData(this IChargeLine domain)
        {
            IChargeLineData data = new ChargeLineData();

            data.InjectFrom(domain);
            data.ChargeLineId = domain.Id;
            if (domain.ParentChargeLineIdentifier != null && domain.ParentChargeLineIdentifier.Id != Guid.Empty)
                data.ParentChargeLineId = domain.ParentChargeLineIdentifier.Id;
            if (domain.ChargeCode != null && domain.ChargeCode.Id != Guid.Empty)
                data.ChargeCodeId = domain.ChargeCode.Id;
            if (domain.Accrual != null)
            {
                data.AccrualData = domain.Accrual.ToData();
                data.AccrualData.ChargeLineId = domain.Id;
            }
            if (domain.Sale != null)
            {
                data.SaleData = domain.Sale.ToData();
                data.SaleData.ChargeLineId = domain.Id;
            }
            var jobCostingHeaderEntityIdentifier = domain.Parent as IEntityIdentifier;
            if (jobCostingHeaderEntityIdentifier != null) 
                data.JobCostingHeaderId = jobCostingHeaderEntityIdentifier.Id;
            return data;
        }

        /// <summary>
        /// Extension method used to map a chargeLineData representation to its actual domain representation
        /// </summary>
        /// <param name="chargeLineData">the chargeLine data to map</param>
        /// <param name="domainEntitiesProvider">the provider for domain entities</param>
        /// <param name="lookupService">the lookup service that will be used in order to get entire lookup objects</param>
        /// <returns>Returns <see cref="IChargeLine"/> mapped domain represenataion</returns>
        internal static IChargeLine ToDomain(this IChargeLineData chargeLineData,IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            IChargeLine domain = domainEntitiesProvider.CreateSequoiaEntity<IChargeLine>(chargeLineData.ChargeLineId);
            domain.InjectFrom(chargeLineData);

            domain.JobReference= chargeLineData.JobReference;
            domain.OtherReference = chargeLineData.OtherReference;

            if (chargeLineData.ParentChargeLineId.HasValue)
                domain.ParentChargeLineIdentifier =
                    domainEntitiesProvider.MakeEntityIdentifier<IChargeLine>(
                        chargeLineData.ParentChargeLineId.Value);
            domain.ChargeCode = GetLookup<IJobCostingChargeCodeLookup>(chargeLineData.ChargeCodeId, lookupService);
            domain.Accrual = CreateAccrual(chargeLineData.AccrualData, domainEntitiesProvider, lookupService);
            domain.Sale = CreateSale(chargeLineData.SaleData, domainEntitiesProvider, lookupService);
            domain.Parent = domainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(
                chargeLineData.JobCostingHeaderId);
            return domain;
        }

        /// <summary>
        /// Generic method to retreive a desired lookup object
        /// </summary>
        /// <typeparam name="T">Type of lookup object to retreive</typeparam>
        /// <param name="id">the lookup object Id</param>
        /// <param name="lookupService">the lookup service to query</param>
        /// <returns>Returns the entire lookup object</returns>
        private static T GetLookup<T>(Guid id, ISequoiaEntityLookupService lookupService) where T : class, ISequoiaEntity
        {
            return lookupService.GetSingleLookup<T>(string.Format("Id = '{0}'", id));
        }

        /// <summary>
        /// Method used to handle Accrual creation from its data, given sequoiaentityLookupService,domainEntitiesProvider
        /// </summary>
        /// <param name="accrualData">the accrual data</param>
        /// <param name="domainEntitiesProvider">the domain provider for entities <see cref="IDomainEntitiesProvider"/></param>
        /// <param name="lookupService">the lookup service <see cref="ISequoiaEntityLookupService"/></param>
        /// <returns>Returns <see cref="IAccrual"/>-> the accrual domain instance</returns>
        private static IAccrual CreateAccrual(IAccrualData accrualData,
                                              IDomainEntitiesProvider domainEntitiesProvider,
                                              ISequoiaEntityLookupService lookupService)
        {
            if (accrualData == null)
                return null;
            var accrualDomain = domainEntitiesProvider.CreateSequoiaEntity<IAccrual>(accrualData.AccrualId)
                .InjectFrom(accrualData) as IAccrual;

            accrualDomain.ApportionmentMode = (Common.Domain.Enum.ApportionmentMode) accrualData.ApportionmentMode;
            accrualDomain.AccrualInGbp = accrualData.AccrualInGbp; //set the value of accrual in gbp
            accrualDomain.ExchangeRate = accrualData.ExchangeRate; //set the exchange rate
            accrualDomain.Amount = accrualData.Amount; //set the amount
            accrualDomain.AccrualStatus =
                GetLookup<IAccrualStatusLookup>(accrualData.AccrualStatusId, lookupService);
            accrualDomain.Currency =
                GetLookup<ICurrencyLookup>(accrualData.CurrencyId, lookupService);
            accrualDomain.Supplier =
                GetLookup<IAccountLookup>(accrualData.SupplierId, lookupService);
            accrualDomain.VatCode =
                GetLookup<IJobCostingVatCodeLookup>(accrualData.VatCodeId, lookupService);
            accrualDomain.ActualCost = CreateActualCost(accrualData.ActualCostData, domainEntitiesProvider,
                                                        lookupService);

            return accrualDomain;
        }

        /// <summary>
        /// Method used to handle Actual cost creation from its data, given sequoiaentityLookupService,domainEntitiesProvider
        /// </summary>
        /// <param name="actualData">the actual data</param>
        /// <param name="domainEntitiesProvider">the domain provider for entities <see cref="IDomainEntitiesProvider"/></param>
        /// <param name="lookupService">the lookup service <see cref="ISequoiaEntityLookupService"/></param>
        /// <returns>Returns <see cref="IActualCost"/>-> the actual cost domain instance</returns>
        private static IActualCost CreateActualCost(IActualCostData actualData,
                                                    IDomainEntitiesProvider domainEntitiesProvider,
                                                    ISequoiaEntityLookupService lookupService)
        {
            if (actualData == null) return null;
            var actualDomain = domainEntitiesProvider.CreateSequoiaEntity<IActualCost>(actualData.ActualCostId)
                .InjectFrom(actualData) as IActualCost;
            actualDomain.ActualCostStatus =
                GetLookup<IActualCostStatusLookup>(actualData.ActualCostStatusId, lookupService);
            actualDomain.ActualCurrency =
                GetLookup<ICurrencyLookup>(actualData.CurrencyId, lookupService);
            actualDomain.ActualVat =
                GetLookup<IJobCostingVatCodeLookup>(actualData.VatCodeId, lookupService);
            if (actualData.PurchaseInvoiceId != null && actualData.PurchaseInvoiceId != Guid.Empty)
                actualDomain.PurchaseInvoiceId =
                    domainEntitiesProvider.MakeEntityIdentifier<IPurchaseInvoice>(actualData.PurchaseInvoiceId.Value);
            return actualDomain;
        }

        /// <summary>
        /// Method used to handle Sale creation from its data, given sequoiaentityLookupService,domainEntitiesProvider
        /// </summary>
        /// <param name="saleData">the sale data</param>
        /// <param name="domainEntitiesProvider">the domain provider for entities <see cref="IDomainEntitiesProvider"/></param>
        /// <param name="lookupService">the lookup service <see cref="ISequoiaEntityLookupService"/></param>
        /// <returns>Returns <see cref="ISale"/>-> the sale domain instance</returns>
        private static ISale CreateSale(ISaleData saleData,
                                        IDomainEntitiesProvider domainEntitiesProvider,
                                        ISequoiaEntityLookupService lookupService)
        {
            if (saleData == null)
                return null;
            var saleDomain = domainEntitiesProvider.CreateSequoiaEntity<ISale>(saleData.SaleId).InjectFrom(saleData) as
                             ISale;
            saleDomain.SaleInGbp = saleData.SaleInGbp;
            saleDomain.ExchangeRate = saleData.ExchangeRate;
            saleDomain.Amount = saleData.Amount;
            saleDomain.Currency =
                GetLookup<ICurrencyLookup>(saleData.CurrencyId, lookupService);
            saleDomain.SaleStatus =
                GetLookup<ISaleStatusLookup>(saleData.SaleStatusId, lookupService);
            saleDomain.VatCode =
                GetLookup<IJobCostingVatCodeLookup>(saleData.VatCodeId, lookupService);
            if (saleData.SalesInvoiceId.HasValue)
                saleDomain.SalesInvoiceIdentifier =
                    domainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(saleData.SalesInvoiceId.Value);
            if (saleData.TransferBatchId.HasValue)
                saleDomain.TransferBatchIdentifier =
                    domainEntitiesProvider.MakeEntityIdentifier<ITransferBatch>(saleData.TransferBatchId.Value);
            return saleDomain;
        }

        /// <summary>
        /// Extension methods used to map a chargeLineData to its dto representation
        /// </summary>
        /// <param name="data">the chargeLine data to map upon</param>
        /// <param name="lookupService">the lookup service that will be used in order to get entire lookup objects</param>
        /// <param name="domainEntitiesProvider">the domain provider for entities</param>
        internal static ChargeLineDto ToDto(this IChargeLineData data, ISequoiaEntityLookupService lookupService,
                                            IDomainEntitiesProvider domainEntitiesProvider)
        {
            var dto = new ChargeLineDto();
            dto.InjectFrom(data);
            if (data.ParentChargeLineId.HasValue)
                dto.ParentChargeLineIdentifier =
                    EntityIdentifierDtoMapper.ToDto(
                        domainEntitiesProvider.MakeEntityIdentifier<IChargeLine>(data.ParentChargeLineId.Value));
            if (data.ChargeCodeId != Guid.Empty)
            {
                var chargeCode = GetLookup<IJobCostingChargeCodeLookup>(data.ChargeCodeId, lookupService);
                if (chargeCode != null)
                    dto.ChargeCode = JobCostingChargeCodeLookupMapper.ToDto(chargeCode);
            }
            if (data.AccrualData != null)
                dto.Accrual = data.AccrualData.ToDto(lookupService);
            if (data.SaleData != null)
                dto.Sale = data.SaleData.ToDto(lookupService, domainEntitiesProvider);
            dto.JobCostingHeaderIdentifier =
                EntityIdentifierDtoMapper.ToDto(
                    domainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(data.JobCostingHeaderId));
            return dto;
        }
/// <summary>
        /// Extension methods used to map a chargeLineData to its dto representation
        /// </summary>
        /// <param name="data">the chargeLine data to map upon</param>
        /// <param name="lookupService">the lookup service that will be used in order to get entire lookup objects</param>
        /// <param name="domainEntitiesProvider">the domain provider for entities</param>
        internal static ChargeLineDto ToDto(this IChargeLineData data, ISequoiaEntityLookupService lookupService,
                                            IDomainEntitiesProvider domainEntitiesProvider,
                                            System.Collections.Generic.IDictionary<System.Type,System.Collections.Generic.Dictionary<System.Guid,ISequoiaEntity>> lookupCaches)
        {
            var dto = new ChargeLineDto();
            dto.InjectFrom(data);
            if (data.ParentChargeLineId.HasValue)
                dto.ParentChargeLineIdentifier =
                    EntityIdentifierDtoMapper.ToDto(
                        domainEntitiesProvider.MakeEntityIdentifier<IChargeLine>(data.ParentChargeLineId.Value));
            if (data.ChargeCodeId != Guid.Empty)
            {
                var chargeCode = lookupCaches.GetAndCacheLookup<IJobCostingChargeCodeLookup>(data.ChargeCodeId, lookupService);
                if (chargeCode != null)
                    dto.ChargeCode = JobCostingChargeCodeLookupMapper.ToDto(chargeCode);
            }
            if (data.AccrualData != null)
                dto.Accrual = ToDto(data.AccrualData, lookupService, lookupCaches);
            if (data.SaleData != null)
                dto.Sale = data.SaleData.ToDto(lookupService, domainEntitiesProvider,lookupCaches);
            dto.JobCostingHeaderIdentifier =
                EntityIdentifierDtoMapper.ToDto(
                    domainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(data.JobCostingHeaderId));
            return dto;
        }

        internal static AccrualDto ToDto(this IAccrualData data, ISequoiaEntityLookupService lookupService,System.Collections.Generic.IDictionary<System.Type,System.Collections.Generic.Dictionary<System.Guid,ISequoiaEntity>> lookupCaches)
        {
            AccrualDto dto = new AccrualDto();
            dto.InjectFrom(data);
            dto.AccrualInGbp = data.AccrualInGbp;
            dto.Amount = data.Amount;
            dto.ExchangeRate = data.ExchangeRate;
            dto.ApportionmentMode = (Common.Domain.Enum.ApportionmentMode) data.ApportionmentMode;
            if ((data.AccrualStatusId != Guid.Empty)) 
            {
                var accrualStatusLookup = lookupCaches.GetAndCacheLookup<IAccrualStatusLookup>(data.AccrualStatusId,
                                                                                                lookupService);
                if (accrualStatusLookup != null)
                    dto.AccrualStatus = AccrualStatusLookupDtoMapper.ToDto(accrualStatusLookup);
            }

            if (data.SupplierId != Guid.Empty)
            {
                var accountLookup = lookupCaches.GetAndCacheLookup<IAccountLookup>(data.SupplierId, lookupService);
                if (accountLookup != null)
                    dto.Supplier = AccountLookupDtoMapper.ToDto(accountLookup);
            }
            if (data.CurrencyId != Guid.Empty)
            {
                var currencyLookup = lookupCaches.GetAndCacheLookup<ICurrencyLookup>(data.CurrencyId, lookupService);
                if (currencyLookup != null)
                    dto.Currency = CurrencyLookupDtoMapper.ToDto(currencyLookup);
            }
            if(data.VatCodeId!=Guid.Empty)
            { var jobVatCodeLookup = lookupCaches.GetAndCacheLookup<IJobCostingVatCodeLookup>(data.VatCodeId, lookupService);
                if(jobVatCodeLookup!=null)
                    dto.VatCode = JobCostingVatCodeLookupDtoMapper.ToDto(jobVatCodeLookup);
            }
            if (data.ActualCostData != null)
                dto.ActualCost = data.ActualCostData.ToDto(lookupService,lookupCaches);
            return dto;
        }


    }
}
