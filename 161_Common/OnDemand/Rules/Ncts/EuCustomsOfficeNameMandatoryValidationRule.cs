/*
 * Rejects an EU customs office whose Name is null or empty. The rule reports this as an error,
 * with its message taken from the resources, during edit, commit and send validation.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ncts
{
	public class EuCustomsOfficeNameMandatoryValidationRule : OnDemandValidationRuleBase<IEuCustomsOffice>
	{
		public override IEnumerable<ValidationType> ValidationTypes { get { return new[] { ValidationType.Edit, ValidationType.Commit, ValidationType.Send }; } }
		public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }
		public override string ErrorMessage { get { return Resources.EuCustomsOfficeMandatoryNameRuleErrormessage; } }

		public override bool DoValidation(IEuCustomsOffice objectToValidate, IValidationContext context)
		{
			// A name made only of spaces still passes, because IsNullOrEmpty does not trim.
			return !string.IsNullOrEmpty(objectToValidate.Name);
		}
	}
}
