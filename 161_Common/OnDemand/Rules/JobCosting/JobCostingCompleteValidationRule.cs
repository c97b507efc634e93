/*
 * Blocks a finalised job costing header unless every charge line that has a sale is in one of two
 * sale statuses fixed by GUID. Headers not yet finalised pass. The rule reports an error on edit,
 * commit and send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
	public class JobCostingCompleteValidationRule: OnDemandValidationRuleBase<IJobCostingHeader>
	{
		#region IOnDemandValidationRule Members

		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				yield return ValidationType.Send;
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
			get { return Resources.JobCostingCompleteValidationRuleErrorMessage; }
		}

		public override bool DoValidation(IJobCostingHeader objectToValidate, IValidationContext context)
		{
			// Until the header is finalised, no sale status requirement applies.
			if (!objectToValidate.IsFinalised)
				return true;

			// Lines without a sale are skipped rather than failing, and All returns true on an
			// empty sequence, so a finalised header with no charge lines or no sales passes.
			// Status ids are compared by value against the two GUIDs.
			return objectToValidate.ChargeLines
				.Where(chargeLine => chargeLine.Sale != null)
				.All(chargeLine => chargeLine.Sale.SaleStatus.Id == new Guid("8862EC83-4A1E-43E7-92F3-88B98E59DA9E") ||
				                   chargeLine.Sale.SaleStatus.Id == new Guid("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1"));
		}

		#endregion
	}
}
