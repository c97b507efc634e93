/*
 * Forbids goods departure inland on ESD, ECR and ESP, raising an Error when any value is present.
 */
using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Box 52 is not valid for exports
    /// </summary>
    public class GoodsDepartureInlandShouldNotBePopulated : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get
            {
                // ELP is not listed because GoodsDepatureInlandIsMandatory requires the value
                // there, so the two rules never clash on one type.
                return new[] { DeclarationTypeConstants.ESD, DeclarationTypeConstants.ECR, DeclarationTypeConstants.ESP };
            }
        }

        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        public override string RuleName
        {
            get
            {
                return "GoodsDepartureInlandNotRequired";
            }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Goods Departure Inland may not be required.";
            // The rule passes only when the value is empty.
            return !objectToValidate.GoodsDepartureInland.HasValue;
        }
    }
}
