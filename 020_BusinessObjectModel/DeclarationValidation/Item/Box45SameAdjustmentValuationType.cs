/*
 * Header rule that fails when the items disagree on a valuation adjustment category. It reads the
 * mismatch flags that the per-item pseudo rules leave in shared State.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Bill of entry validation rules
    /// </summary>
    public class Box45SameAdjustmentValuationType : DeclarationValidationRuleBase<SadHeader>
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

        public override string RuleName { get { return "SameAdjustmentValuationType"; } }

        public override ValidationProcessType ProcessType
        {
            get
            {
                // Running after all items matters, because each flag is only added once the pseudo
                // rules have compared every item with the first one.
                return ValidationProcessType.Post;
            }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Valuation Adjustments [45] are inconsistent; they must be either be all pre-CIF, CIF, post-CIF or C&F.";

            // Each flag is a key whose presence alone means a mismatch. NotAllCif, NotAllPostCif
            // and NotAllCAndF are added by PseudoAllValuationAdjustmentCif,
            // PseudoAllValuationAdjustmentPostCif and PseudoAllValuationAdjustmentCandF
            // respectively.
            var isSameCif = !State.BooleanValues.ContainsKey("NotAllCif");
            var isSamePreCif = !State.BooleanValues.ContainsKey("NotAllPreCif");
            var isSamePostCif = !State.BooleanValues.ContainsKey("NotAllPostCif");
            var isSameCAndF = !State.BooleanValues.ContainsKey("NotAllCAndF");

            // One disagreeing category is enough to fail. For example, a CIF first item followed
            // by a non-CIF item adds NotAllCif, and the result is false.
            return isSameCif && isSamePreCif && isSamePostCif && isSameCAndF;
        }
    }
}
