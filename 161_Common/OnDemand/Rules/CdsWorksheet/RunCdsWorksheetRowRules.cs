/*
 * Runs only at commit as a system-level rule whose own check always passes. Its work is done in
 * Validate, which stores the header in the shared state bag under "CdsWorksheetHeader". It then
 * yields every error from validating each worksheet row in turn, which lets row rules look up the
 * header.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet
{
	public class RunCdsWorksheetRowRules : OnDemandValidationRuleBase<ICdsWorksheetHeader>
	{
		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				yield return ValidationType.Commit;
			}
		}

		public override string ErrorMessage
		{
			get { return string.Empty; }
		}

		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.System; }
		}

		public override bool DoValidation(ICdsWorksheetHeader objectToValidate, IValidationContext context)
		{
			return true;
		}

		/// <summary>
		/// Because this is an iterator, nothing runs, including the bag insertion, until the caller
		/// enumerates the result.
		/// </summary>
		public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
		{
		    // The header is added only when the key is absent, so an existing entry is kept and
		    // Add cannot throw on a duplicate key.
		    if (!ruleStateBag.ContainsKey("CdsWorksheetHeader"))
		    {
		        ruleStateBag.Add("CdsWorksheetHeader", (ICdsWorksheetHeader) objectToValidate);
		    }

			foreach (var row in ((ICdsWorksheetHeader)objectToValidate).WorksheetRows)
			{
				// Each row receives the same bag, so every row rule sees the header stored above.
				foreach (var error in row.Validate(context, ruleStateBag))
				{
					yield return error;
				}
			}
		}
	}
}
