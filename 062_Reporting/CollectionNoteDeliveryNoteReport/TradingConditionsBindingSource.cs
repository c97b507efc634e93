/*
 * Carries the trading conditions text as the single row bound to the rich-text field.
 */
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.Reporting.Reports.CollectionNoteDeliveryNoteReport
{
    public class TradingConditionsBindingSource
    {
        public string TradingConditions { get; set; }
    }
}
