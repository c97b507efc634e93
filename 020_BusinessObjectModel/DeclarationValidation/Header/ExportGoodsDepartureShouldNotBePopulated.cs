/*
 * Forbids a goods departure date on four declaration types, raising an Error when any date is
 * present.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class ExportGoodsDepartureShouldNotBePopulated : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get
            {
                // ESD is left out because GoodsDepartureIsMandatory requires the date for it, so
                // the two rules never apply to the same type.
                return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ECR, DeclarationTypeConstants.ESP };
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
                return "GoodsDepartureNotRequired";
            }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Goods Departure Date may not be required.";
            // Any date fails, whatever its value; only an empty value passes.
            return !objectToValidate.GoodsDepartureDate.HasValue;
        }
    }
}
