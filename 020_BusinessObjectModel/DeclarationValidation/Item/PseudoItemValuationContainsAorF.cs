/*
 * Pseudo rule that always passes. It keeps a flag in State under its RuleName, which becomes true
 * once any item's valuation adjustment code is A or F and then stays true.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Bill of entry validation rules
    /// </summary>
    public class PseudoItemValuationContainsAorF : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,
                               DeclarationTypeConstants.IFW,
                               DeclarationTypeConstants.ISD,
                               DeclarationTypeConstants.ISW
                           };
            }
        }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        /// <summary>
        /// The key text is used exactly as spelled here, so any code that reads this flag must use
        /// the same spelling.
        /// </summary>
        public override string RuleName { get { return "PsuedoItemValuationContainsAorF"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            bool someResult;
            if (State.BooleanValues.TryGetValue(RuleName, out someResult))
            {
                // The flag is only re-evaluated while it is false, so codes B, A, C give false,
                // true, true.
                if (!someResult)
                {
                    State.BooleanValues[RuleName] = ValuationAdjustmentIsAorF(objectToValidate);
                }
            }
            else
            {
                State.BooleanValues.Add(RuleName, ValuationAdjustmentIsAorF(objectToValidate));
            }
            return true;
        }

        /// <summary>
        /// Returns true if AdjustmentIsAorF
        /// </summary>
        /// <param name="objectToValidate">The object to validate</param>
        /// <returns>True or False</returns>
        private static bool ValuationAdjustmentIsAorF(DeclarationItem objectToValidate)
        {
            // An exact, case-sensitive match against the two codes, so a lowercase a or a null
            // code gives false.
            return new[] { "A", "F" }.Contains(objectToValidate.ValuationAdjustment.Code);
        }
    }
}
