/*
 * Converts accruals between three shapes. ToData flattens a domain accrual into AccrualData,
 * replacing nested lookup objects with their ids, and ToDto rebuilds a DTO from that data by
 * fetching each referenced lookup through the lookup service. Both start with a ValueInjecter copy
 * of same-named properties and then set by hand the fields that differ in name or type. Guid.Empty
 * is the shared marker for no reference: ToData leaves an id empty when the object is missing, and
 * ToDto skips the lookup for an empty id.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    internal static class AccrualExtensions
    {
        /// <summary>
        /// Throws InvalidOperationException if AccrualInGbp, Amount or ExchangeRate is null,
        /// checked in that order, so the message names the first missing one and no partly built
        /// object is returned.
        /// </summary>
        internal static IAccrualData ToData(this IAccrual domain)
        {
            IAccrualData accrualData = new AccrualData();

            // The injection copies only properties whose name and type both match, so the id, the
            // enum mode and the nullable amounts are set explicitly below.
            accrualData.InjectFrom(domain);

            accrualData.AccrualId = domain.Id;
            accrualData.ApportionmentMode = (int) domain.ApportionmentMode;

            if (!domain.AccrualInGbp.HasValue)
            {
                throw new InvalidOperationException(string.Format(
                    "Accrual domain object Accrual In Gbp property should not be NULL for Accural ID: [{0}]",
                    domain.Id));
            }
            accrualData.AccrualInGbp = domain.AccrualInGbp.Value;

            if (!domain.Amount.HasValue)
            {
                throw new InvalidOperationException(string.Format(
                    "Accrual domain object Amount property should not be NULL for Accural ID: [{0}]",
                    domain.Id));
            }
            accrualData.Amount = domain.Amount.Value;

            if (!domain.ExchangeRate.HasValue)
            {
                throw new InvalidOperationException(string.Format(
                    "Accrual domain object Exchange Rate property should not be NULL for Accural ID: [{0}]",
                    domain.Id));
            }
            accrualData.ExchangeRate = domain.ExchangeRate.Value;


            // A missing reference, or one with an empty id, leaves the field at its default
            // Guid.Empty, which ToDto reads as no reference; the same holds for the three checks
            // that follow.
            if (domain.AccrualStatus != null &&
                domain.AccrualStatus.Id != Guid.Empty)
            {
                accrualData.AccrualStatusId = domain.AccrualStatus.Id;
            }

            if (domain.Supplier != null &&
                domain.Supplier.Id != Guid.Empty)
            {
                accrualData.SupplierId = domain.Supplier.Id;
            }

            if (domain.Currency != null &&
                domain.Currency.Id != Guid.Empty)
            {
                accrualData.CurrencyId = domain.Currency.Id;
            }

            if (domain.VatCode != null &&
                domain.VatCode.Id != Guid.Empty)
            {
                accrualData.VatCodeId = domain.VatCode.Id;
            }

            if (domain.ActualCost != null)
            {
                accrualData.ActualCostData = domain.ActualCost.ToData();
                // Sets the converted actual cost's AccrualId to this accrual's id so the two stay
                // linked in the data.
                accrualData.ActualCostData.AccrualId = domain.Id;
            }

            return accrualData;
        }

        /// <summary>
        /// Each non-empty id costs one lookup call; an id the lookup service does not find leaves
        /// the matching DTO property unset instead of failing.
        /// </summary>
        internal static AccrualDto ToDto(this IAccrualData data, ISequoiaEntityLookupService lookupService)
        {
            var accrualDto = new AccrualDto();

            accrualDto.InjectFrom(data);

            accrualDto.AccrualInGbp = data.AccrualInGbp;
            accrualDto.Amount = data.Amount;
            accrualDto.ExchangeRate = data.ExchangeRate;
            // The stored int is cast back without a range check, so any integer yields an enum
            // value, named or not.
            accrualDto.ApportionmentMode = (Sequoia.Common.Domain.Enum.ApportionmentMode)data.ApportionmentMode;

            if (data.AccrualStatusId != Guid.Empty)
            {
                IAccrualStatusLookup accrualStatusLookup =
                    GetLookup<IAccrualStatusLookup>(data.AccrualStatusId, lookupService);

                if (accrualStatusLookup != null)
                {
                    accrualDto.AccrualStatus = accrualStatusLookup.ToDto();
                }
            }

            if (data.SupplierId != Guid.Empty)
            {
                IAccountLookup supplier = GetLookup<IAccountLookup>(data.SupplierId, lookupService);

                if (supplier != null)
                {
                    accrualDto.Supplier = supplier.ToDto();
                }
            }

            if (data.CurrencyId != Guid.Empty)
            {
                ICurrencyLookup currency = GetLookup<ICurrencyLookup>(data.CurrencyId, lookupService);

                if (currency != null)
                {
                    accrualDto.Currency = currency.ToDto();
                }
            }


            if (data.VatCodeId != Guid.Empty)
            {
                Common.Domain.Entities.Lookup.IJobCostingVatCodeLookup vatCode =
                    GetLookup<Common.Domain.Entities.Lookup.IJobCostingVatCodeLookup>(data.VatCodeId, lookupService);

                if (vatCode != null)
                {
                    accrualDto.VatCode = vatCode.ToDto();
                }
            }

            // The nested actual cost is converted with the same lookup service, so its references
            // are resolved the same way.
            if (data.ActualCostData != null)
            {
                accrualDto.ActualCost = data.ActualCostData.ToDto(lookupService);
            }

            return accrualDto;
        }

        /// <summary>
        /// Builds a filter string of the form Id = '&lt;guid&gt;' from the Guid's default format
        /// and asks the service for a single matching lookup of type T.
        /// </summary>
        private static T GetLookup<T>(Guid id,
                                      ISequoiaEntityLookupService lookupService)
            where T : class, ISequoiaEntity
        {
            return lookupService.GetSingleLookup<T>(string.Format("Id = '{0}'", id));
        }
    }
}
