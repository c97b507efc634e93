/*
 * Requires a job on an offline import declaration that names warehouse premises. The check fails
 * only when JobHeaderId is missing while WarehousePremisesId is set, and the rule reports this as
 * an error at edit, commit and send.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.OfflineImport
{
	public class JobIsMandatoryForIntoWarehouseDeclarationValidationRule : OnDemandValidationRuleBase<IOfflineImportDeclaration>
	{
		public override IEnumerable<ValidationType> ValidationTypes { get { return new[] { ValidationType.Edit, ValidationType.Commit, ValidationType.Send }; } }
		public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }
		public override string ErrorMessage { get { return Resources.JobIsMandatoryForIntoWarehouseDeclarationValidationRuleErrorMessage; } }

		public override bool DoValidation(IOfflineImportDeclaration objectToValidate, IValidationContext context)
		{
			// When a job header is present, the warehouse premises do not matter. Without one, the
			// declaration passes only if no warehouse premises are set either.
			if (!objectToValidate.JobHeaderId.HasValue)
			{
				return !objectToValidate.WarehousePremisesId.HasValue;
			}
			return true;
		}
	}
}
