/*
 * Converts job costing charge codes between their domain, data and DTO forms. ToDto copies
 * matching properties from the data object, then resolves the VAT code id through the lookup
 * service into a lookup DTO. ToData flattens the domain object back, turning the charge code and
 * its VAT code into ids.
 */
using System;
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
	public static class ChargeCodeExtensions
	{
		/// <summary>
		/// Takes the data object and converts it to the relevant dto object
		/// </summary>
		public static ChargeCodeDto ToDto(this IJobCostingChargeCodeData data, ISequoiaEntityLookupService lookupService)
		{
			var dto = new ChargeCodeDto();

			dto.InjectFrom( data );

			// The VAT code is resolved only for a non-empty id. It stays unset on the DTO when the
			// lookup returns null.
			if( data.VatCodeId != null && data.VatCodeId != Guid.Empty )
			{
				if( data.VatCodeId != null )
				{
					var vatCode = GetLookup<IJobCostingVatCodeLookup>( data.VatCodeId.Value, lookupService );

					if( vatCode != null )
					{
						dto.VatCode = JobCostingVatCodeLookupDtoMapper.ToDto( vatCode );
					}
				}
			}

			return dto;
		}

		private static T GetLookup<T>( Guid id, ISequoiaEntityLookupService lookupService ) where T : class, ISequoiaEntity
		{
			// Builds a filter of the form Id = '<guid>' for the lookup service.
			return lookupService.GetSingleLookup<T>( string.Format( "Id = '{0}'", id ) );
		}

		/// <summary>
		/// Takes the domain object and converts it to the relevant data object
		/// </summary>
		public static IJobCostingChargeCodeData ToData( this IChargeCode domain )
		{
			var data = new JobCostingChargeCodeData();

			data.InjectFrom( domain );
			// InjectFrom copies only properties whose names match, so the domain Id has to be
			// moved into ChargeCodeId by hand.
			data.ChargeCodeId = domain.Id;

			if( domain.VatCode != null )
			{
				data.VatCodeId = domain.VatCode.Id;
			}

			return data;
		}
	}
}
