namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
	using System.Linq;

	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;

	/// <summary>
	/// Converts a sad header to the mrn of its most recent gidsentry response.
	/// </summary>
	public class JobDeclarationSummaryMrnConverter : BaseTitleConverter<Declaration>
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

			return GetReferenceFromSadHeader(pValue.SadHeader);
		}

		private static string GetReferenceFromSadHeader(SadHeader sadHeader)
		{
			var latestAcceptanceResponse = RetrieveLatestSadAcceptanceResponse(sadHeader);

			return latestAcceptanceResponse.IsBusinessObjectNull() ? string.Empty : latestAcceptanceResponse.Mrn ?? string.Empty;
		}

		private static SadAcceptanceResponse RetrieveLatestSadAcceptanceResponse(SadHeader sadHeader)
		{
			var latestResponse = sadHeader.SadResponses.Where(response => response.TypeOfResponse == ResponseType.ACC(sadHeader.PersistenceManager)).FirstOrDefault();
			
			if (latestResponse.IsBusinessObjectNull())
			{
				return null;
			}

			return latestResponse.SadAcceptanceResponses.Where(response => response.ReportType.IsBusinessObjectNull()).FirstOrDefault();
		}
	}
}
