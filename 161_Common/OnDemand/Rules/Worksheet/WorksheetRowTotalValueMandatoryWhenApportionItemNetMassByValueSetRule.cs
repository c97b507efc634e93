/*
 * Checks a worksheet header, not a single row: when net mass is apportioned by value, every row
 * needs a total value, and otherwise the header fails as an error on Edit, Commit and Send.
 * DoValidation finds the rows lacking a value and hands them to FormatErrorMessage. The resulting
 * text is stored in m_ErrorMessage and read back through ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
	public class WorksheetRowTotalValueMandatoryWhenApportionItemNetMassByValueSetRule : OnDemandValidationRuleBase<IWorksheetHeader>
	{
		private string m_ErrorMessage;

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
			get { return m_ErrorMessage; }
		}

		public override bool DoValidation(IWorksheetHeader objectToValidate, IValidationContext context)
		{
			// With apportioning off, rows without a total value are accepted.
			if(objectToValidate.ApportionNetMassByValue)
			{
				if(objectToValidate.WorksheetRows.Any(x => !x.TotalValue.HasValue))
				{
					//create the rows error message as we only want to display the line numbers that do not have totalvalue
					var rowsWithoutTotalValue =
						objectToValidate.WorksheetRows.Where(x => !x.TotalValue.HasValue).ToList();

					m_ErrorMessage = FormatErrorMessage(rowsWithoutTotalValue);
					return false;
				}
			}
			return true;
		}

		private string FormatErrorMessage(List<IWorksheetRow> rowsToFormat)
		{
			var sb = new StringBuilder();
			var rowLineNumbers = new List<string>();

			foreach (var row in rowsToFormat)
			{
				rowLineNumbers.Add(row.LineNumber.ToString());
			}

			// Above 20 rows the line numbers are dropped and only the resource warning is
			// returned, so 21 missing rows yield just that text.
			if (rowsToFormat.Count > 20)
			{
				return FormatTextWhenRowCountGreaterThan20(sb);
			}

			//output as a list	
			sb.Append("The following line");
	
			//if only one row, no need to add the 's'
			if (rowsToFormat.Count > 1)
			{
				sb.Append("s");
			}
			
			sb.Append(Environment.NewLine);

			// With rows 3 and 7 missing, the text reads "The following lines", a newline, "3", a
			// newline, "7", a newline, then the resource message; a single row keeps "line".
			FormatMultipleLinesOfText(rowLineNumbers, sb);

			return sb.ToString();
		}

		private static void FormatMultipleLinesOfText(List<string> rowLineNumbers, StringBuilder sb)
		{
			foreach (var lineNumber in rowLineNumbers)
			{
				sb.Append(lineNumber);
				sb.Append(Environment.NewLine);
			}
			
			sb.Append(Resources.WorksheetNetMassApportionmentValidationErrorMessage);
		}

		private static string FormatTextWhenRowCountGreaterThan20(StringBuilder sb)
		{
			sb.Append(Resources.WorksheetNetMassApportionmentValidationErrorMessageTextGreaterThan20LinesWarning);

			return sb.ToString();
		}
	}
}
