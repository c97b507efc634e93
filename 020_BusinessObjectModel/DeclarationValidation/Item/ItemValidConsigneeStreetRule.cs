/*
 * Requires a street on an item's consignee when that consignee is filled. An empty consignee
 * passes, and a filled one passes only when Street is neither null nor empty.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box08ConsigneeStreetIsMandatory : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ISD, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ECR, DeclarationTypeConstants.ESD, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Exception; } }
        public override string RuleName { get { return "ValidItemConsigneeStreet"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // A consignee with only a street missing reaches the message below; one with nothing
            // filled passes through the IsEmpty branch.
            if (objectToValidate.ConsigneeParty.IsEmpty()
                || !string.IsNullOrEmpty(objectToValidate.ConsigneeParty.Street))
            {
                return true;
            }

            InvalidMessage = String.Format("Item {0}: Consignee [08] Street is required.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
