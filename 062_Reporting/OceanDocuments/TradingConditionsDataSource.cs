/*
 * Carries the trading conditions text for the trading conditions child report, logging a warning
 * when the text does not look like RTF.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Reporting.Reports.OceanDocuments
{
    [Serializable]
    public class TradingConditionsDataSource
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private string m_TradingConditions;

        public string TradingConditions
        {
            get { return m_TradingConditions; }
            set
            {
                m_TradingConditions = value;

                // Any value is stored. Null and empty pass silently, and other text that does not
                // begin with the RTF header "{\rtf1" only triggers the warning.
                if (!string.IsNullOrEmpty(m_TradingConditions) && !m_TradingConditions.StartsWith("{\\rtf1"))
                {
                    Logger.Warn(x => x.Message("Trading Conditions do not appear to be a valid RTF object"));
                }
            }
        }
    }
}
