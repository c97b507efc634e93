/*
 * Header rule that turns the per-item CPC series comparison into one declaration-level error.
 * PseudoCpcAllSameSeries adds a flag to shared State when any item's series differs from the first
 * item's, and this rule fails when that flag exists.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box37SameCpcSeries : DeclarationValidationRuleBase<SadHeader>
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
        /// Post processing matters because the flag is only complete after PseudoCpcAllSameSeries
        /// has visited every item.
        /// </summary>
        public override ValidationProcessType ProcessType { get { return ValidationProcessType.Post; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "Box37SameCpcSeries"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "CPC [37] must all belong to the same series for all items.";
            // Only the presence of the key counts, not the value stored under it.
            return !State.BooleanValues.ContainsKey("NotAllSameSeries");
        }
    }
}
