/*
 * A sticky pseudo rule that never fails. It stores in State.BooleanValues, under its RuleName,
 * whether any item so far has valuation adjustment code C, D, E, G or H.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class PseudoValuationAdjustmenIsCdegOrH : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.ISD,DeclarationTypeConstants.IFD,DeclarationTypeConstants.ISW, //Import
							   DeclarationTypeConstants.IFW,
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "PseudoValuationAdjustmenIsCdegOrH"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The code list is rebuilt on every call, and membership is a case-sensitive string
            // match.
            var valuationAdjustmentCodes = new List<string> { "C", "D", "E", "G", "H" };
            // The first item seeds the entry with its own result.
            if (!State.BooleanValues.ContainsKey(RuleName))
            {
                State.BooleanValues.Add(RuleName, valuationAdjustmentCodes.Contains(objectToValidate.ValuationAdjustment.Code));
            }
            else
            {
                // Later items can only raise the flag from false to true, never lower it: codes B,
                // D, A give false, true, true. Once the flag is true, short-circuiting skips
                // reading the code.
                if (!State.BooleanValues[RuleName] && valuationAdjustmentCodes.Contains(objectToValidate.ValuationAdjustment.Code))
                {
                    State.BooleanValues[RuleName] = true;
                }
            }
            // This rule never reports a failure.
            return true;
        }
    }
}
