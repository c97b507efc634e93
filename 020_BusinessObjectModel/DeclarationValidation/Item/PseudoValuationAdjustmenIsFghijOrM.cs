/*
 * Pseudo rule that always passes. It keeps a flag in State under its RuleName, which is true once
 * any item has a valuation adjustment code of F, G, H, I, J or M.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class PseudoValuationAdjustmenIsFghijOrM : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,
                               DeclarationTypeConstants.ISD,
                               DeclarationTypeConstants.ISW,
                               DeclarationTypeConstants.IFW
                           };
            }
        }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "PseudoValuationAdjustmenIsFghijOrM"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Matching is exact and case-sensitive against these six codes.
            var values = new[] { "F", "G", "H", "I", "J", "M" };
            // The first item sets the flag, and later items can only turn it from false to true.
            // So codes A, G, B give false, true, true.
            if (!State.BooleanValues.ContainsKey(RuleName))
            {
                State.BooleanValues.Add(RuleName, values.Contains(objectToValidate.ValuationAdjustment.Code));
            } 
            else if (!State.BooleanValues[RuleName] && values.Contains(objectToValidate.ValuationAdjustment.Code))
            {
                State.BooleanValues[RuleName] = true;
            }
            return true;
        }
    }
}
