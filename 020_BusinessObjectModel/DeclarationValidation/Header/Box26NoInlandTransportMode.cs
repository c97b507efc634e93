/*
 * Forbids an inland transport mode (Box 26) on the header for seven declaration types: IFW, ISW,
 * ICR, FSD, ECR, ELP and ESP.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box26NoInlandTransportMode : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ICR, DeclarationTypeConstants.FSD,
                                                                               DeclarationTypeConstants.ECR, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP }; }
        }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "NoInlandTransportMode"; } }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Inland Transport Mode [26] must not be completed.";

            // Passes only when the inland transport mode is absent by the IsBusinessObjectNull
            // test; any mode that is set fails, and the message was already assigned before this
            // check.
            return objectToValidate.InlandTransportMode.IsBusinessObjectNull();
        }
    }
}
