/*
 * Fails a worksheet row whose LineNumber is zero. Such a row has no line number to report, so the
 * rule takes the header that RunCdsWorksheetRowRules puts in the state bag and reports the row's
 * one-based position in the header's row list instead.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet
{
	public class RowMustContainLineNumberRule : OnDemandValidationRuleBase<ICdsWorksheetRow>
	{
		private int m_RowNumber;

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
			get { return string.Format(Resources.RowMustContainLineNumberRuleErrorMessage, m_RowNumber); }
		}

		public override bool DoValidation(ICdsWorksheetRow objectToValidate, IValidationContext context)
		{
			if (objectToValidate.LineNumber != 0)
			{
			    return true;
			}

		    // If the header is missing, the row still fails, but m_RowNumber keeps whatever value
		    // it already held.
		    if (!RuleStateBag.ContainsKey("CdsWorksheetHeader"))
		    {
		        return false;
		    }

		    var header = (ICdsWorksheetHeader) RuleStateBag["CdsWorksheetHeader"];
		    // IndexOf is zero-based, so the third row (index 2) is reported as 3.
		    m_RowNumber = header.WorksheetRows.IndexOf(objectToValidate) + 1;
		    return false;
		}
	}
}
