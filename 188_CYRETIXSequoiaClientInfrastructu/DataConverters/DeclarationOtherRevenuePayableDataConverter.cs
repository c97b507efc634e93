/*
 * Display-only converter that shows the other revenue paid, recorded on a SadHeader's acceptance
 * summary, as a two-decimal amount. Strings pass through. A null header or a missing acceptance
 * summary gives an empty string, while a summary with no amount shows "0.00".
 */
using CYRETIX.Sequoia.BusinessObjectModel;

using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public class DeclarationOtherRevenuePayableDataConverter : DataConverter {
        public override bool CanParse {
            get {
                return false;
            }
        }

        public override System.Type DataType {
            get {
                return typeof (SadHeader);
            }
        }

        protected override object FormatCore(System.Type pDesiredType, object pValue) {
            if (pValue is string) {
                return pValue;
            }

            var sadHeader = pValue as SadHeader;
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader)) {
                return GetFormattedOtherRevenueAmount(sadHeader);
            }

            return string.Empty;
        }

        private static string GetFormattedOtherRevenueAmount(SadHeader sadHeader) {
            // The header and the summary are cast to their DataRow types to reach
            // AcceptanceSummary and OtherRevenuePaid; objects of other types would throw
            // InvalidCastException.
            AcceptanceSummary acceptanceSummary = ((SadHeaderDataRow) sadHeader).AcceptanceSummary;

            if (BusinessObjectFunctions.IsBusinessObjectNull(acceptanceSummary)) {
                return string.Empty;
            }

            if (!((AcceptanceSummaryDataRow) acceptanceSummary).OtherRevenuePaid.HasValue) {
                return "0.00";
            }
            // N2 uses the current culture's group and decimal separators, so 1234.5 shows as
            // "1,234.50" under an English culture.
            return string.Format("{0:N2}", ((AcceptanceSummaryDataRow) acceptanceSummary).OtherRevenuePaid.Value);
        }
    }
}
