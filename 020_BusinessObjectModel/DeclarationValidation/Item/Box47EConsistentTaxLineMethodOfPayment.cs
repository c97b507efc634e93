/*
 * A post-process item rule that reads per-item payment method flags from shared State. It fails an
 * item whose tax lines hit both payment groups or neither. State.TaxPaymentMethodTypes must
 * already hold the HitAorN and HitDorP entries, each a map from item number to a flag, when this
 * runs.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box47EConsistentTaxLineMethodOfPayment : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,DeclarationTypeConstants.IFW,DeclarationTypeConstants.ISD, //Import
							   DeclarationTypeConstants.ICR,//Consolidation
							   DeclarationTypeConstants.ISW
						   };
            }
        }

        /// <summary>
        /// This rule returns Post here; the other item rules here do not override ProcessType.
        /// </summary>
        public override ValidationProcessType ProcessType
        {
            get { return ValidationProcessType.Post; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ConsistentTaxLineMethodOfPayment"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The outer lookups use fixed string keys, which must match the keys under which State
            // was filled.
            Dictionary<int, bool> taxPaymentMethodsHitForAOrN;
            State.TaxPaymentMethodTypes.TryGetValue("HitAorN", out taxPaymentMethodsHitForAOrN);

            Dictionary<int, bool> taxPaymentMethodsHitForDOrP;
            State.TaxPaymentMethodTypes.TryGetValue("HitDorP", out taxPaymentMethodsHitForDOrP);

            bool hitAorN;
            // An item number that is missing from a map leaves the flag false, the same as no hit.
            taxPaymentMethodsHitForAOrN.TryGetValue(objectToValidate.ItemNumber, out hitAorN);

            bool hitDorP;
            taxPaymentMethodsHitForDOrP.TryGetValue(objectToValidate.ItemNumber, out hitDorP);

            // Exactly one group must be hit. A only is valid and D only is valid. Both groups is
            // invalid, and so is neither, which includes an item with no entries in either map.
            var isItemValid = (!hitAorN && hitDorP) || (hitAorN && !hitDorP);
            if (!isItemValid)
            {
                InvalidMessage = string.Format("Item {0}: Tax Line Methods of Payment [47e] are inconsistent.", objectToValidate.ItemNumber);
            }
            return isItemValid;
        }
    }
}
