/*
 * Checks that an air waybill header's nature and quantity of goods text has no lowercase letters,
 * reporting an error during edit and commit validation when it does; empty or missing text is
 * accepted.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{

	public class AirWaybillNatureAndQuantityOfGoodsMustBeUpperCaseValidationRule : OnDemandValidationRuleBase<CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.IAirWaybillHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return CYRETIX.Sequoia.Common.Domain.Validation.Properties.Resources.AirWaybillNatureAndQuantityOfGoodsMustBeUpperCaseValidationRuleErrorMessage; }
        }



        public override bool DoValidation(CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.IAirWaybillHeader objectToValidate, IValidationContext context)
        {

            // Null or empty text passes here, so the pattern is never applied to a null value.
            if (string.IsNullOrEmpty(objectToValidate.NatureAndQuantityOfGoods))
            {
                return true;
            }

			// The pattern accepts only text with no character from a to z, so "5 CRATES" passes
			// and "5 crates" fails.
			return RegexLibrary.TestValid("^[^a-z]*$", objectToValidate.NatureAndQuantityOfGoods);
        }
    }
}
