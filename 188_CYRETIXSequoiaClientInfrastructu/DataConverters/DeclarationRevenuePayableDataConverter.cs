/*
 * Display-only converter that shows the revenue paid, recorded on a SadHeader's acceptance
 * summary, as a two-decimal amount. Strings pass through. A null header, a missing acceptance
 * summary or a missing amount each give an empty string.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public class DeclarationRevenuePayableDataConverter : DataConverter {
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
                return GetFormattedRevenuePayableAmount(sadHeader);
            }

            return string.Empty;
        }

        private static string GetFormattedRevenuePayableAmount(SadHeader sadHeader) {
            // The header and the summary are cast to their DataRow types to reach
            // AcceptanceSummary and RevenuePaid; objects of other types would throw
            // InvalidCastException.
            AcceptanceSummary acceptanceSummary = ((SadHeaderDataRow) sadHeader).AcceptanceSummary;

            if (BusinessObjectFunctions.IsBusinessObjectNull(acceptanceSummary)) {
                return string.Empty;
            }

            // A missing amount shows as an empty string here, whereas the other-revenue converter
            // shows "0.00" in the same case.
            if (!((AcceptanceSummaryDataRow) acceptanceSummary).RevenuePaid.HasValue) {
                return string.Empty;
            }

            // For 1234.5 the current culture's N2 pattern gives "1,234.50" under an English
            // culture.
            return string.Format("{0:N2}", ((AcceptanceSummaryDataRow) acceptanceSummary).RevenuePaid.Value);
        }
    }
}
