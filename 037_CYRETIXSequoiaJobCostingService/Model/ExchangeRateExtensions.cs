/*
 * Converts exchange rates, together with their child buying and selling rates, between domain,
 * data and DTO forms. ToDto copies matching properties, resolves the currency id through the
 * lookup service and maps each child rate with a plain property copy. ToData flattens the domain
 * rate into JobCostingExchangeRateData, turning the currency and each child's parent into ids.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
	internal static class ExchangeRateExtensions
	{
		/// <summary>
		/// Takes a data object and converts it to to the relevant dto object (with buy/sell rates)
		/// </summary>
		internal static ExchangeRateDto ToDto( this IJobCostingExchangeRateData data, ISequoiaEntityLookupService lookupService )
		{
			var dto = new ExchangeRateDto();

			dto.InjectFrom( data );
			var currency = lookupService.GetSingleLookup<ICurrencyLookup>( string.Format( "Id = '{0}'", data.CurrencyId ) );
			// A currency id that the lookup cannot resolve leaves Currency null instead of
			// failing.
			dto.Currency = currency == null ? null : CurrencyLookupDtoMapper.ToDto( currency );

			foreach( var x in data.ExchangeRateBuyingSellingRates )
			{
				dto.ExchangeRateBuyingSellingRates.Add( MapBuyingSellingRateData( x ) );
			}

			return dto;
		}

		private static ExchangeRateBuyingSellingRateDto MapBuyingSellingRateData( IExchangeRateBuyingSellingRateData buyingSellingRateData )
		{
			var dto = new ExchangeRateBuyingSellingRateDto();

			dto.InjectFrom( buyingSellingRateData );

			return dto;
		}

		/// <summary>
		/// Takes the domain model and converts it to the relevant data object
		/// </summary>
		internal static IJobCostingExchangeRateData ToData( this IExchangeRate domain )
		{
			var data = new JobCostingExchangeRateData();

			data.InjectFrom( domain );
			data.ExchangeRateId = domain.Id;

			if( domain.Currency != null )
			{
				data.CurrencyId = domain.Currency.Id;
			}

			// The child list is always created, so a domain rate with no child rates still yields
			// an empty list rather than null.
			data.ExchangeRateBuyingSellingRates = new List<IExchangeRateBuyingSellingRateData>();

			if( domain.ExchangeRateBuyingSellingRates != null )
			{
				foreach( var x in domain.ExchangeRateBuyingSellingRates )
				{
					var child = new ExchangeRateBuyingSellingRateData();
					child.InjectFrom( x );
					// The child's own Id and its parent's Id are set by hand, because InjectFrom
					// only copies properties whose names match.
					child.ExchangeRateBuyingSellingRateId = x.Id;

					if( x.Parent != null )
					{
						child.ExchangeRateId = x.Parent.Id;
					}

					data.ExchangeRateBuyingSellingRates.Add( child );
				}
			}
			return data;
		}
	}
}
