using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
	internal static class JobCostingHeaderExtensions
	{
		/// <summary>
		/// Takes the data object and converts it to the relevant job costing header domain object (Adds child objects too)
		/// </summary>
		internal static IJobCostingHeader ToDomain( this IJobCostingHeaderData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService )
		{
			var domainEntity = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingHeader>( data.JobCostingHeaderId );

			domainEntity.InjectFrom( data );

			domainEntity.JobCostingStatus = GetLookup<IJobCostingStatusLookup>( data.JobCostingStatusId, lookupService );
			domainEntity.ChargeLines = data.ChargeLines.Select( x => x.ToDomain( domainEntitiesProvider, lookupService ) ).ToList();

			return domainEntity;
		}
		private static T GetLookup<T>( Guid id, ISequoiaEntityLookupService lookupService ) where T : class, ISequoiaEntity
		{
			return lookupService.GetSingleLookup<T>( string.Format( "Id = '{0}'", id ) );
		}

		/// <summary>
		/// Takes a domain model and converts it to a job costing header data object (Adds child objects too)
		/// </summary>
		internal static IJobCostingHeaderData ToData( this IJobCostingHeader domain )
		{
			var data = new JobCostingHeaderData();

			data.InjectFrom( domain );
			data.JobCostingHeaderId = domain.Id;

			// The status id is copied only for a status with a non-empty id; otherwise
			// JobCostingStatusId is left as it is.
			if( domain.JobCostingStatus != null && domain.JobCostingStatus.Id != Guid.Empty )
			{
				data.JobCostingStatusId = domain.JobCostingStatus.Id;
			}
			data.ChargeLines = new List<IChargeLineData>();

			// ChargeLines is set to an empty list before this check, so a header without charge
			// lines still yields a non-null list.
			if( domain.ChargeLines == null )
			{
				return data;
			}
			foreach( var x in domain.ChargeLines )
			{
				var chargeLineData = x.ToData();
				{
					// Each charge line is stamped with the header's Id so it points back to its
					// parent.
					chargeLineData.JobCostingHeaderId = domain.Id;
				}
				data.ChargeLines.Add( chargeLineData );
			}
			return data;
		}
	}
}
