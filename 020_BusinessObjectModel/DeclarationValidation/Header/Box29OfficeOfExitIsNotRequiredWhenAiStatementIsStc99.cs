/*
 * As a post-processing rule for ELP, ESD, EFD and ESP declarations, rejects an office of exit when
 * shared validation state flags the header AI statement code as STC99.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box29OfficeOfExitIsNotRequiredWhenAiStatementIsStc99 : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP}; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        /// <summary>
        /// Marked as a Post rule; the STC99 flag read below comes from the shared State rather than
        /// from the header being validated.
        /// </summary>
        public override ValidationProcessType ProcessType { get { return ValidationProcessType.Post; } }

        public override string RuleName { get { return "OfficeOfExitWithSTC99"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // Without an office of exit there is nothing to forbid, so the state is not consulted
            // at all.
            if (objectToValidate.OfficeOfExit.IsBusinessObjectNull())
                return true;

            bool hasStc99;

            // TryGetValue leaves hasStc99 false when the key is missing, so an absent flag counts
            // as no STC99 and the rule passes.
            State.BooleanValues.TryGetValue("PseudoHeaderAiStatementCodeIsStc99", out hasStc99);

            if (!hasStc99)
                return true;

            InvalidMessage = "Office of Exit [29] must not be completed under Single Transport Contract (AI statement STC99)";
            return false;
        }
    }
}
