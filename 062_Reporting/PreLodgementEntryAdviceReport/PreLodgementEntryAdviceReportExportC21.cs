/*
 * Export variant that prints consignor details and passes false to the package-total overload.
 * When the goods location code is empty, it is passed to CheckMandatoryValue. Each item line also
 * gets TaxTypeMop tags.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgementEntryAdviceReport
{
    [Serializable]
    public sealed class PreLodgementEntryAdviceReportExportC21 : PreLodgementEntryAdviceReportBase
    {
        protected override void SetConsigneeConsignorFieldTags()
        {
            SetConsignorFieldTags();
        }

        /// <summary>
        /// Only a null or empty code reaches CheckMandatoryValue, with 17; with no base call, a
        /// non-empty code sets nothing here.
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

        protected override void SetItemDetailLineTags(
            DeclarationItem declarationItem
            , ItemResponse responseItem
            )
        {
            // The base line tags are set first, then the TaxTypeMop tags from the same response
            // item.
            base.SetItemDetailLineTags(declarationItem, responseItem);
            SetTaxTypeMopByLineItemTags(responseItem);
        }
    }
}
