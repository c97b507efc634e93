/*
 * Header rule that fails when items carry different CPCs that all start with 71. It combines two
 * flags that PseudoSameType71CpcCode leaves in shared State.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Bill of entry validation rules
    /// </summary>
    public class Box37SameType71CpcCode : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,
                               DeclarationTypeConstants.ISD,
                               DeclarationTypeConstants.IFW,
                               DeclarationTypeConstants.ISW,
                               DeclarationTypeConstants.FSD,
                               DeclarationTypeConstants.SFD
                           };
            }
        }
        /// <summary>
        /// Must run after the per-item pseudo rule has seen every item, or the flags it reads would
        /// be incomplete.
        /// </summary>
        public override ValidationProcessType ProcessType { get { return ValidationProcessType.Post; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "SameType71CpcCode"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "CPC [37] must be the same on all items.";
            var sameType71 = !State.BooleanValues.ContainsKey("NotSameType71");
            var non71Found = State.BooleanValues.ContainsKey("NonType71Found");
            // Any non-71 item makes the rule pass even if the 71 codes differ. For example,
            // 7100001 and 7100002 alone fail, but adding a 4000000 item makes the rule pass.
            return sameType71 || non71Found;
        }
    }
}
