/*
 * Requires a goods departure date on ESD declarations and raises an Error when it is empty.
 */
using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Rule which checks if Goods Departure data is missing
    /// </summary>
    public class GoodsDepartureIsMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        public override string[] ValidationContext
        {
            get
            {
                // Only ESD is listed. ExportGoodsDepartureShouldNotBePopulated forbids the same
                // date on ELP, EFD, ECR and ESP.
                return new[] { DeclarationTypeConstants.ESD };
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
                return "GoodsDepartureMandatory";
            }
        }

        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Goods Departure Date is required.";
            // Any date passes; its value is not checked here.
            return objectToValidate.GoodsDepartureDate.HasValue;
        }
    }
}
