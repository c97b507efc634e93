/*
 * Produces a declaration's entry reference as text. OLE declarations show the error text of their
 * latest offline entry response. OLI declarations show EPU, entry number and entry time from the
 * offline import. Any other declaration uses its SAD header's acceptance response, formatted as
 * EPU-number-date. When there is no acceptance response, a resource message is shown if an ERR
 * response exists, and otherwise an empty string.
 */
namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
	using System.Linq;
	using System.Text;

	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;

	/// <summary>
	/// Converts a sad header to the entry reference of its most recent gidsentry response.
	/// </summary>
	public class JobDeclarationSummaryEntryReferenceDataConverter : BaseTitleConverter<Declaration>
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

			if (pValue.DeclarationType == DeclarationType.OLE(pValue.PersistenceManager))
			{
				return GetReferenceFromOfflineEntry(pValue.OfflineEntry);
			}

			// The OLI reference joins EPU number, entry number and entry time, with the time
			// formatted as day/month/four-digit year.
			return pValue.DeclarationType == DeclarationType.OLI(pValue.PersistenceManager) ? string.Format("{0}-{1}-{2}", pValue.OfflineImport.EntryEpuNumber, pValue.OfflineImport.EntryNumber, pValue.OfflineImport.EntryTime.ToString("dd/MM/yyyy")) : GetReferenceFromSadHeader(pValue.SadHeader);
		}

		private static string GetReferenceFromOfflineEntry(OfflineEntry offlineEntry)
		{
			// Sorting by ResponseTime ascending puts the latest response last, and DefaultIfEmpty
			// makes an empty collection give a null default, which the check below catches.
			var latestResponse = offlineEntry.OfflineEntryResponses
				.Select(response => response)
				.OrderBy(response => response.ResponseTime)
				.DefaultIfEmpty()
				.LastOrDefault();

			if (latestResponse.IsBusinessObjectNull() || latestResponse.OfflineEntryErrorResponses.Count == 0)
			{
				return string.Empty;
			}

			// Only the first error entry of the latest response is shown.
			return latestResponse.OfflineEntryErrorResponses[0].ErrorText;
		}

		private static string GetReferenceFromSadHeader(SadHeader sadHeader)
		{
			var latestAcceptanceResponse = RetrieveLatestSadAcceptanceResponse(sadHeader);

		    // Without an accepted entry, the cell can only report whether errors were returned.
		    if (latestAcceptanceResponse.IsBusinessObjectNull())
			{
				return CheckForChiefErrors(sadHeader);
			}
			var builder = new StringBuilder();
			// The EPU is cut to its first three characters, so "12345" becomes "123".
			builder.Append(latestAcceptanceResponse.EntryEpuNumber.Length > 3 ? latestAcceptanceResponse.EntryEpuNumber.Substring(0, 3) : latestAcceptanceResponse.EntryEpuNumber);
			builder.Append("-");
			builder.Append(latestAcceptanceResponse.EntryNumber);
			builder.Append("-");
			// The stored acceptance date text is used when present; otherwise EntryTime is shown
			// as a culture-dependent short date, or nothing, which leaves a trailing hyphen.
			builder.Append(string.IsNullOrEmpty(latestAcceptanceResponse.EntryAcceptanceDate) ? GetFormattedEntryDate(latestAcceptanceResponse) : latestAcceptanceResponse.EntryAcceptanceDate);

			return builder.ToString();
		}

		private static SadAcceptanceResponse RetrieveLatestSadAcceptanceResponse(SadHeader sadHeader)
		{
			// The first ACC response in the collection's own order is taken, since no sort is
			// applied, and then the first acceptance entry in it that has no ReportType.
			var latestResponse = sadHeader.SadResponses.Where(response => response.TypeOfResponse == ResponseType.ACC(sadHeader.PersistenceManager)).FirstOrDefault();
			
			if (latestResponse.IsBusinessObjectNull())
			{
				return null;
			}

			return latestResponse.SadAcceptanceResponses.Where(response => response.ReportType.IsBusinessObjectNull()).FirstOrDefault();
		}

		private static string GetFormattedEntryDate(SadAcceptanceResponse sadAcceptanceResponse)
		{
			return !sadAcceptanceResponse.EntryTime.HasValue ? string.Empty : sadAcceptanceResponse.EntryTime.Value.ToShortDateString();
		}

		private static string CheckForChiefErrors(SadHeader sadHeader)
		{
			var latestErrorResponse = sadHeader.SadResponses
				.Where(response => response.TypeOfResponse == ResponseType.ERR(sadHeader.PersistenceManager))
				.FirstOrDefault();

			// A fixed resource text is returned instead of the error details themselves.
			return latestErrorResponse.IsBusinessObjectNull() ? string.Empty : Properties.Resources.JobDeclarationSummaryChiefErrorsReportedText;
		}
	}
}
