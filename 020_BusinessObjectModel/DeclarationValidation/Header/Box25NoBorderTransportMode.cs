/*
 * Fails whenever the header has a border transport mode. It passes only when IsBusinessObjectNull
 * reports BorderTransportMode as null.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box25NoBorderTransportMode : DeclarationValidationRuleBase<SadHeader>
    {

        public override string[] ValidationContext
        {
            get { return new string[] { DeclarationTypeConstants.SFD, DeclarationTypeConstants.FSD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.ECR }; }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "NoBorderTransportMode"; }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            // The message is assigned on every run, before the result is known, so it is in place
            // whenever the check returns false.
            InvalidMessage = "Transport Mode at Border [25] must not be completed.";
            return BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.BorderTransportMode);
        }


    }
}
