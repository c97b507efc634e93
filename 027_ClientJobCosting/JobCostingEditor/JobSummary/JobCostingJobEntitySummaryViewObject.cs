/*
 * Turns a job header into display strings for a summary view, resolving account and location ids
 * through the lookup service. The constructor copies the reference and goods text, formats the
 * package count and weight, then looks up the names of the customer, consignor, consignee, origin
 * and destination. An optional id that is null leaves its property null, an empty Guid gives an
 * empty string, and a lookup that finds no account gives null.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.JobSummary
{
	public class JobCostingJobEntitySummaryViewObject
	{
		private enum JobMode
		{
			Air,
			Ocean
		}

		public string Reference { get; private set; }
		public string Customer { get; private set; }
		public string Consignor { get; private set; }
		public string Consignee { get; private set; }
		public string Origin { get; private set; }
		public string Destination { get; private set; }
		public string GoodsDescription { get; private set; }
		public string Packages { get; private set; }
		public string GrossWeight { get; private set; }

		public JobCostingJobEntitySummaryViewObject(IJobHeader jobHeader, ISequoiaEntityLookupService lookupService)
		{
			Reference = jobHeader.JobReference;

			Customer = GetAccountName(jobHeader.CustomerAccountId, lookupService);

			GoodsDescription = jobHeader.GoodsDescription;
			// A null package count shows as an empty string rather than "0".
			Packages = jobHeader.Packages.HasValue ? jobHeader.Packages.Value.ToString() : String.Empty;
			// "F3" always gives three decimals, so 12.5 becomes "12.500" under the current
			// culture; a null weight gives an empty string.
			GrossWeight = jobHeader.GrossWeight.HasValue ? jobHeader.GrossWeight.Value.ToString("F3") : String.Empty;

			if (jobHeader.ConsignorAccountId.HasValue)
			{
				Consignor = GetAccountName(jobHeader.ConsignorAccountId.Value, lookupService);
			}

			if (jobHeader.ConsigneeAccountId.HasValue)
			{
				Consignee = GetAccountName(jobHeader.ConsigneeAccountId.Value, lookupService);
			}

			// Any mode other than exactly "Air", including null or different casing, counts as
			// Ocean and so selects the ocean port code.
			var jobMode = jobHeader.Mode == "Air" ? JobMode.Air : JobMode.Ocean;

			if (jobHeader.OriginLocationId.HasValue)
			{
				Origin = GetFormattedLocation(jobHeader.OriginLocationId.Value, lookupService, jobMode);
			}

			if (jobHeader.DestinationLocationId.HasValue)
			{
				Destination = GetFormattedLocation(jobHeader.DestinationLocationId.Value, lookupService, jobMode);
			}
		}

		/// <summary>
		/// Returns an empty string for an empty Guid without querying, but null when the lookup
		/// finds no matching account.
		/// </summary>
		private string GetAccountName(Guid accountId, ISequoiaEntityLookupService lookupService)
		{
			if (accountId == Guid.Empty)
			{
				return String.Empty;
			}

			// The id is quoted inside a filter expression that the lookup service evaluates.
			var accountLookup = lookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", accountId));
			return accountLookup == null ? null : accountLookup.Name;
		}

		private string GetFormattedLocation(Guid unLocationId, ISequoiaEntityLookupService lookupService, JobMode jobMode)
		{
			if (unLocationId == Guid.Empty)
			{
				return String.Empty;
			}

			// Unlike accounts, a location that is not found gives an empty string, not null.
			var unLocation = lookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", unLocationId));
			if (unLocation == null)
			{
				return String.Empty;
			}

			// A location with IATA code "LHR" and name "London" on an air job gives "LHR
			// [London]".
			return string.Format("{0} [{1}]", jobMode == JobMode.Air ? unLocation.IataPortCode : unLocation.OceanPortCode, unLocation.Name);
		}
	}
}
