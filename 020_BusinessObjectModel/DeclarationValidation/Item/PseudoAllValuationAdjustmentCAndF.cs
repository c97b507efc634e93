/*
 * Pseudo rule that always passes. It records in shared State whether the items disagree on
 * IsCandF, and sets the NotAllCAndF flag that Box45SameAdjustmentValuationType checks.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Bill of entry validation rules
    /// </summary>
    public class PseudoAllValuationAdjustmentCandF : DeclarationValidationRuleBase<DeclarationItem>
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

        public override string RuleName { get { return "PseudoAllValuationAdjustmentCandF"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            bool isCandF;
            // The first item's IsCandF is stored under RuleName and kept as the fixed reference
            // for every later item.
            if (State.BooleanValues.TryGetValue(RuleName, out isCandF))
            {
                // The ContainsKey guard adds NotAllCAndF only once. For example, false, true, true
                // adds it at the second item and nothing after that.
                if (isCandF != objectToValidate.ValuationAdjustment.IsCandF && !State.BooleanValues.ContainsKey("NotAllCAndF"))
                {
                    State.BooleanValues.Add("NotAllCAndF", true);
                }
            }
            else
            {
                State.BooleanValues.Add(RuleName, objectToValidate.ValuationAdjustment.IsCandF);
            }
            return true;
        }
    }
}
