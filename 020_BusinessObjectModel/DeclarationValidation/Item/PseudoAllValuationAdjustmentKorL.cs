/*
 * A pseudo rule that never fails. It records in State.BooleanValues, under its RuleName, whether
 * any item seen so far has valuation adjustment code K or L. The flag is sticky: it turns true at
 * the first K or L item and stays true for the rest.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class PseudoAllValuationAdjustmentKorL : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.IFD,DeclarationTypeConstants.ISD,//Import
							   //Single Import, Individual Import Frontier or Individual Import Into Store
							   DeclarationTypeConstants.ISW,DeclarationTypeConstants.IFW
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            // This string is also the State key, so anything reading the flag must use it exactly
            // as spelt here.
            get { return "PsuedoAllValuationAdjustmentKorL"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            bool pseudoPleaRequiredflag;
            // The first item creates the entry, and later items recompute only while it is still
            // false. With items coded A, K, B, the flag goes false, then true, and B is not
            // examined.
            if (State.BooleanValues.TryGetValue(RuleName, out pseudoPleaRequiredflag))
            {
                if (!pseudoPleaRequiredflag)
                {
                    State.BooleanValues[RuleName] = ValuationAdjustmentIsKorL(objectToValidate);
                }
            }
            else
            {
                State.BooleanValues.Add(RuleName, ValuationAdjustmentIsKorL(objectToValidate));
            }
            // Returns true whatever the outcome, so this rule adds no failure.
            return true;
        }


        private static bool ValuationAdjustmentIsKorL(DeclarationItem objectToValidate)
        {
            var valuationAdjustmentCodes = new[] { "K", "L" };
            // The match on the code is case-sensitive, so "k" does not count. This reads
            // ValuationAdjustment.Code, so each item examined needs a valuation adjustment object.
            return valuationAdjustmentCodes.Contains(objectToValidate.ValuationAdjustment.Code);
        }
    }
}
