/*
 * Carries one report's data source, name and print-suppression flag.
 */
namespace CYRETIX.Sequoia.TransportationService
{
	public class ReportInfo
	{
		public object DataSource { get; set; }

		public string ReportName { get; set; }

		public bool SuppressPrint { get; set; }
	}
}
