/*
 * Pseudo rule that always passes. It stores the first item's IsCIF in shared State and raises
 * NotAllCif, which Box45SameAdjustmentValuationType reads, when any later item differs.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Bill of entry validation rules
    /// </summary>
    public class PseudoAllValuationAdjustmentCif : DeclarationValidationRuleBase<DeclarationItem>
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

        public override string RuleName { get { return "PseudoAllValuationAdjustmentCif"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            bool isCif;
            // Later items are compared with the stored first value, not with the item just before
            // them.
            if (State.BooleanValues.TryGetValue(RuleName, out isCif))
            {
                // The ContainsKey guard means one mismatch is enough and later mismatches add
                // nothing. For example, true, false, false adds the flag once, at the second item.
                if (isCif != objectToValidate.ValuationAdjustment.IsCIF && !State.BooleanValues.ContainsKey("NotAllCif"))
                {
                    State.BooleanValues.Add("NotAllCif", true);
                }
            }
            else
            {
                State.BooleanValues.Add(RuleName, objectToValidate.ValuationAdjustment.IsCIF);
            }
            return true;
        }
    }
}
