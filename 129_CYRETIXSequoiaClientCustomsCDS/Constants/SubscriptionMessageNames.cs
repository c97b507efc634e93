/*
 * Holds the subscription message name for the final supplementary declaration report event.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	internal class SubscriptionMessageNames
	{
		/// <summary>
		/// Composite format string whose {0} slot precedes the event URI.
		/// </summary>
		internal static string FinalSupplementaryDeclarationReportReadyMessageName = "{0}-event://finalSupplementaryDeclarationReportReadyEvent";
	}
}
