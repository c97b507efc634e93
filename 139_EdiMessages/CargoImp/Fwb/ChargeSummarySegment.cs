// Written for the build: the FWB PPD/COL (prepaid/collect charge summary) line that 186's FwbPpdAndColPopulator fills and no file of the first commit holds.
using System;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    /// <summary>
    /// Writes one PPD or COL charge summary spread over two text lines. The first holds the weight,
    /// valuation and tax charges; the second holds the agent and carrier other-charge totals and
    /// the summary total. Amounts are preformatted strings and are appended verbatim.
    /// </summary>
    [Serializable]
    public class ChargeSummarySegment
    {
        private readonly string m_LineIdentifier;

        public string TotalWeightCharge { get; set; }
        public string ValuationCharge { get; set; }
        public string Tax { get; set; }
        public string TotalOtherChargesDueAgent { get; set; }
        public string TotalOtherChargesDueCarrier { get; set; }
        public string ChargeSummaryTotal { get; set; }

        public ChargeSummarySegment(string lineIdentifier)
        {
            m_LineIdentifier = lineIdentifier;
        }

        internal void BuildSegment(StringBuilder message)
        {
            // The summary total gates the whole segment: when it is empty nothing is written, even
            // if other amounts are set.
            if (string.IsNullOrEmpty(ChargeSummaryTotal))
            {
                return;
            }

            message.Append(m_LineIdentifier);
            AppendIfPopulated(message, "WT", TotalWeightCharge);
            AppendIfPopulated(message, "VC", ValuationCharge);
            AppendIfPopulated(message, "TX", Tax);
            // This line break is unconditional, so if all three first-line amounts are empty, the
            // first line holds only the identifier.
            message.Append(Environment.NewLine);
            AppendIfPopulated(message, "OA", TotalOtherChargesDueAgent);
            AppendIfPopulated(message, "OC", TotalOtherChargesDueCarrier);
            AppendIfPopulated(message, "CT", ChargeSummaryTotal);
            message.Append(Environment.NewLine);
        }

        /// <summary>
        /// Writes a slash, the code and the amount, with no separator between code and amount, so
        /// WT with 120.00 gives /WT120.00. Null or empty amounts are skipped entirely.
        /// </summary>
        private static void AppendIfPopulated(StringBuilder message, string chargeIdentifier, string amount)
        {
            if (!string.IsNullOrEmpty(amount))
            {
                message.Append("/");
                message.Append(chargeIdentifier);
                message.Append(amount);
            }
        }
    }
}
