/*
 * Requires a city on an item's consignor when that consignor is filled. An empty consignor passes,
 * and a filled one passes only when City is non-empty.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box02ImportConsignorCityIsMandatory : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.SFD }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Exception; } }
        public override string RuleName { get { return "ValidItemConsignorCity"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Checking IsEmpty first means an item with no consignor of its own is not asked for a
            // city.
            if (objectToValidate.ConsignorParty.IsEmpty()
               || !string.IsNullOrEmpty(objectToValidate.ConsignorParty.City))
            {
                return true;
            }
            InvalidMessage = String.Format("Item {0}: Consignor [02] City is required.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
