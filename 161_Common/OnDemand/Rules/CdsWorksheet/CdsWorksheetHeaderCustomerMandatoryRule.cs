/*
 * Rejects a worksheet header that has no customer, or whose customer short code is null or empty,
 * reporting an error when the header is edited, committed or sent.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet
{
	public class CdsWorksheetHeaderCustomerMandatoryRule : OnDemandValidationRuleBase<ICdsWorksheetHeader>
	{
		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				yield return ValidationType.Edit;
				yield return ValidationType.Commit;
				yield return ValidationType.Send;
			}
		}

		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		public override string ErrorMessage
		{
			get { return Resources.WorksheetHeaderCustomerMandatoryRuleErrorMessage; }
		}

		public override bool DoValidation(ICdsWorksheetHeader objectToValidate, IValidationContext context)
		{
		    // The null-conditional turns a missing Customer into a null short code, so a missing
		    // customer and an empty code both fail instead of throwing.
		    return !string.IsNullOrEmpty(objectToValidate.Customer?.ShortCode);
		}
	}
}
