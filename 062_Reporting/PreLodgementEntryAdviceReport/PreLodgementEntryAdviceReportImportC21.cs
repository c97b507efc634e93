/*
 * Import variant that prints consignee rather than consignor details, blanks the status label and
 * SOE tags, and passes true to the package-total overload. After the base call, a null or empty
 * master UCR or inventory system identity is sent through CheckMandatoryValue. Each item line
 * gains Prc, CstmsVal, VatVal, StatVal, LcncVal and TaxTypeMop tags.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Reporting.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgementEntryAdviceReport
{
    [Serializable]
    public sealed class PreLodgementEntryAdviceReportImportC21 : PreLodgementEntryAdviceReportBase
    {
        protected override void SetConsigneeConsignorFieldTags()
        {
            SetConsigneeFieldTags();
        }

        protected override void SetMasterUcrTag()
        {
            base.SetMasterUcrTag();
            
            // A non-empty master UCR keeps the base value; a null or empty one is passed to
            // CheckMandatoryValue with 36.
            if (!string.IsNullOrEmpty(((SadHeaderDataRow)Declaration.SadHeader).MasterUcr))
                return;

            Tags.MasterUcr = CheckMandatoryValue(((SadHeaderDataRow)Declaration.SadHeader).MasterUcr
                                     , EntityPropertyDescriptors.SadHeader.Name
                                     , 36);
        }

        protected override void SetInvySysIdTag()
        {
            base.SetInvySysIdTag();
            
            // This follows the same pattern as the master UCR: only a null or empty identity goes
            // to CheckMandatoryValue, here with 4.
            if (!string.IsNullOrEmpty(((SadAcceptanceResponseDataRow)ResponseData).InventorySystemIdentity))
                return;

            Tags.InvySysId = CheckMandatoryValue(((SadAcceptanceResponseDataRow)ResponseData).InventorySystemIdentity
                                     , EntityPropertyDescriptors.SadAcceptanceResponse.InventorySystemIdentity.Name
                                     , 4);
        }

        /// <summary>
        /// There is no base call; the label becomes six spaces and the SOE a single space, so both
        /// places print blank.
        /// </summary>
        protected override void SetSOETag()
        {
            // Entry revenue SOE tag should not be printed for C21
            Tags.StatusLabel = new string(' ', 6);
            Tags.Soe = " ";
        }

        protected override void SetTotPkgs()
        {
            SetTotPkgs(true);
        }

        protected override void SetItemDetailLineTags(
            DeclarationItem declarationItem
            , ItemResponse responseItem
            )
        {
            // Base line tags come first; the price is read from the declaration item and every
            // other added tag from the response item.
            base.SetItemDetailLineTags(declarationItem, responseItem);
            SetItemPrcLineItemTag(declarationItem);
            SetItemCstmsValLineItemTag(responseItem);
            SetItemVatValLineItemTag(responseItem);
            SetItemStatValLineItemTag(responseItem);
            SetItemLcncValLineItemTag(responseItem);
            SetTaxTypeMopByLineItemTags(responseItem);
        }
    }
}
