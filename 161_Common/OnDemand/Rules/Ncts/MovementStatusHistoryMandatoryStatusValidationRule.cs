/*
 * Reports a movement status history entry as an error at edit, commit and send whenever its Status
 * is null or empty. The check looks at that one property alone.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ncts
{
	public class MovementStatusHistoryMandatoryStatusValidationRule : OnDemandValidationRuleBase<IMovementStatusHistory>
	{
		public override IEnumerable<ValidationType> ValidationTypes { get { return new[] { ValidationType.Edit, ValidationType.Commit, ValidationType.Send }; } }
		public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }
		public override string ErrorMessage { get { return Resources.MovementStatusHistoryMandatoryStatusValidationRuleErrorMessage; } }

		public override bool DoValidation(IMovementStatusHistory objectToValidate, IValidationContext context)
		{
			// Status is checked only for presence, so any non-empty value passes, whether or not
			// it is a recognised status.
			return !String.IsNullOrEmpty(objectToValidate.Status);
		}
	}
}
