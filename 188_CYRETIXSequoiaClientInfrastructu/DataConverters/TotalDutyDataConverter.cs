/*
 * Shows the duty paid on a SadHeader's acceptance summary as a number with two decimals, and shows
 * an empty string when there is no header, no summary or no duty amount.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class TotalDutyDataConverter : DataConverter
    {
        #region Overridden properties

        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        public override Type DataType
        {
            get
            {
                return typeof(SadHeader);
            }
        }

        #endregion

        #region overridden methods

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            var valueAsString = pValue as string;

            // A value that is already a string is returned as it is.
            if (valueAsString != null)
                return pValue;

            var sadHeader = pValue as SadHeader;

            // A missing header, or one that counts as business-object null, gives an empty string.
            if (!sadHeader.IsBusinessObjectNull())
            {
                return GetFormattedTotalDutyAmount(sadHeader);
            }

            return string.Empty;
        }

        #endregion

        #region Private methods

        private static string GetFormattedTotalDutyAmount(SadHeader sadHeader)
        {
            var acceptanceSummary = sadHeader.AcceptanceSummary;

            if (acceptanceSummary.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            // A duty amount that was never set shows as blank rather than as zero.
            if (!acceptanceSummary.DutyPaid.HasValue)
            {
                return string.Empty;
            }

            // N2 follows the current culture. For example, 1234.5 becomes "1,234.50" where commas
            // group thousands.
            return string.Format("{0:N2}", acceptanceSummary.DutyPaid.Value);
        }

        #endregion
    }
}
