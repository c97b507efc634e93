/*
 * Adapts the base pre-lodgement entry advice report by overriding its tag-setting methods. It
 * prints consignor details only, and runs the MRN and the goods location code through
 * CheckMandatoryValue when the acceptance response leaves them empty. It also passes false to the
 * package-total overload and sets no entry revenue totals.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgementEntryAdviceReport
{
    [Serializable]
    public sealed class PreLodgementEntryAdviceReportEXS : PreLodgementEntryAdviceReportBase
    {
        protected override void SetMrnTag()
        {
            base.SetMrnTag();
            
            // A non-empty MRN keeps whatever the base call set; only a null or empty one goes to
            // CheckMandatoryValue with its field name and 17.
            if (!string.IsNullOrEmpty(((SadAcceptanceResponseDataRow)ResponseData).Mrn))
                return;

            Tags.Mrn = CheckMandatoryValue(((SadAcceptanceResponseDataRow)ResponseData).Mrn
                                     , EntityPropertyDescriptors.SadAcceptanceResponse.Mrn.Name
                                     , 17);
            
        }

        protected override void SetConsigneeConsignorFieldTags()
        {
            SetConsignorFieldTags();
        }

        /// <summary>
        /// There is no base call here, so a non-empty goods location code sets nothing in this
        /// method.
        /// </summary>
        protected override void SetGdsLocnCodeTag()
        {
            if (!string.IsNullOrEmpty(((SadAcceptanceResponseDataRow)ResponseData).GoodsLocationCode))
                return;

            Tags.GdsLocnCode = CheckMandatoryValue(((SadAcceptanceResponseDataRow)ResponseData).GoodsLocationCode
                                     , EntityPropertyDescriptors.SadAcceptanceResponse.GoodsLocationCode.Name
                                     , 17);
        }

        protected override void SetTotPkgs()
        {
            SetTotPkgs(false);
        }

        /// <summary>
        /// The body is empty and calls no base method, so this variant writes no entry revenue
        /// totals tags.
        /// </summary>
        protected override void SetEntryRevenueTotalsTags()
        {
        }
    }
}
