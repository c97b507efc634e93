using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Reporting.Common.Application;
using CYRETIX.Sequoia.Reporting.Common.SbtLogic;
using CYRETIX.Sequoia.Reporting.Common.SbtLogic.Acceptance;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgementEntryAdviceReport
{
    [Serializable]
    public sealed class PreLodgementEntryAdviceReportExportC21 : PreLodgementEntryAdviceReportBase
    {
        protected override void SetConsigneeConsignorFieldTags()
        {
            SetConsignorFieldTags();
        }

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
            base.SetItemDetailLineTags(declarationItem, responseItem);
            SetTaxTypeMopByLineItemTags(responseItem);
        }
    }
}
