/*
 * Pseudo rule that always passes. It records in shared State whether the items disagree on
 * IsPostCIF, for Box45SameAdjustmentValuationType to read after all items are processed.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Bill of entry validation rules
    /// </summary>
    public class PseudoAllValuationAdjustmentPostCif : DeclarationValidationRuleBase<DeclarationItem>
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

        public override string RuleName { get { return "PseudoAllValuationAdjustmentPostCif"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            bool isPostCif;
            // The first item's IsPostCIF is stored under RuleName and never updated, and each
            // later item is compared against that first value.
            if (State.BooleanValues.TryGetValue(RuleName, out isPostCif))
            {
                // The ContainsKey guard stops NotAllPostCif from being added a second time. For
                // example, true, true, false adds the flag at the third item, and a further
                // mismatch adds nothing.
                if (isPostCif != objectToValidate.ValuationAdjustment.IsPostCIF && !State.BooleanValues.ContainsKey("NotAllPostCif"))
                {
                    State.BooleanValues.Add("NotAllPostCif", true);
                }
            }
            else
            {
                State.BooleanValues.Add(RuleName, objectToValidate.ValuationAdjustment.IsPostCIF);
            }
            return true;
        }
    }
}
