/*
 * Fails a row when any of its tax lines has a tax base amount below 0 or above 9999999999999999. A
 * row with no tax lines passes. The row's line number is captured first so that ErrorMessage can
 * name it.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet
{
	public class RowTaxBaseAmountBoundaryRule : OnDemandValidationRuleBase<ICdsWorksheetRow>
	{
		private int m_LineNumber;

		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				return new List<ValidationType> { ValidationType.Commit, ValidationType.Edit, ValidationType.Send };
			}
		}

		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		public override string ErrorMessage
		{
			get { return string.Format(Resources.RowTaxBaseAmountValidationRuleErrorMessage, m_LineNumber); }
		}

		public override bool DoValidation(ICdsWorksheetRow objectToValidate, IValidationContext context)
		{
			m_LineNumber = objectToValidate.LineNumber;

			// A null amount makes the lifted comparison with 0 false and is coalesced to 0 for the
			// upper check, so unset amounts pass. For example, amounts null, 5 and -1 fail only
			// because of -1.
			return objectToValidate.Taxlines
				.Any(x => x.TaxBaseAmount < 0 || (x.TaxBaseAmount ?? 0) > 9999999999999999m) == false;
		}
	}
}
