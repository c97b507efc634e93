/*
 * Requires the consignor at exactly one level, on the declaration header or on the item, but not
 * on both and not on neither. The failure message names the item.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box02ConsignorIsMandatory : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ESD }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Exception; } }

        public override string RuleName
        {
            get { return "HeaderAndItemLevelConsignors"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Works as an exclusive or, since && binds tighter than ||. Example: header filled
            // with item empty passes, and header empty with item filled passes; both filled or
            // both empty reach the message below.
            if (!objectToValidate.SadHeader.ConsignorParty.IsEmpty()
                  && objectToValidate.ConsignorParty.IsEmpty()
                  || objectToValidate.SadHeader.ConsignorParty.IsEmpty()
                  && !objectToValidate.ConsignorParty.IsEmpty())
            {
                return true;
            }

            InvalidMessage = String.Format("Item {0}: Consignor [02] is required on each Item or the Header of the declaration", objectToValidate.ItemNumber);
            return false;
        }
    }
}
