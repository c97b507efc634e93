/*
 * Carries the trading conditions text that a report binds to.
 */
namespace CYRETIX.Sequoia.Client.Transportation.Reports.TradingConditions
{
	public class TradingConditionsBindingSource
	{
		public string TradingConditions { get; set; }
	}
}
