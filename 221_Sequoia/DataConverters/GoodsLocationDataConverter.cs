namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
	using System.Linq;

	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;

	/// <summary>
	/// Provides data conversion to Goods Location.
	/// </summary>
	public class GoodsLocationDataConverter : BaseTitleConverter<Declaration>
	{
		/// <summary>
		/// Gets a value indicating whether this instance can parse.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance can parse; otherwise, <c>false</c>.
		/// </value>
		public override bool CanParse
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Formats the value.
		/// </summary>
		/// <param name="pValue">The p value.</param>
		/// <returns></returns>
		protected override string Format(Declaration pValue)
		{
			if (pValue.IsBusinessObjectNull())
			{
				return string.Empty;
			}

			if (pValue.DeclarationType != DeclarationType.OLE(pValue.PersistenceManager))
			{
				return GoodsLocationFromSadHeader(pValue.SadHeader);
			}

			return GoodsLocationFromOfflineEntry(pValue.OfflineEntry);
		}

		private static string GoodsLocationFromOfflineEntry(OfflineEntry offlineEntry)
		{
			var latestResponse = offlineEntry.OfflineEntryResponses
				.Select(response => response)
				.OrderBy(response => response.ResponseTime)
				.DefaultIfEmpty()
				.LastOrDefault();

			if (latestResponse.IsBusinessObjectNull() || latestResponse.OfflineEntryAcceptanceResponses.Count == 0)
			{
				return string.Empty;
			}

			return latestResponse.OfflineEntryAcceptanceResponses[0].GoodsLocation
				+ latestResponse.OfflineEntryAcceptanceResponses[0].ShedIdentity;
		}

		private static string GoodsLocationFromSadHeader(SadHeader pValue)
		{
			return pValue.GoodsLocation.IsBusinessObjectNull()
					? string.Empty
					: string.Format(
						"{0} {1} {2}",
						pValue.GoodsLocation.UnLocation.Country.IsoCode,
						pValue.GoodsLocation.UnLocation.IataPortCode,
						pValue.GoodsLocationShed.IsBusinessObjectNull() ? string.Empty : pValue.GoodsLocationShed.Code);
		}

	}
}
