/*
 * Describes the date operator for the last number of days. It maps to
 * ComparisonOperator.InLastNumberOfDays, has no formatter, and uses the default query line builder
 * with a localized label.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsInLastNumberOfDaysOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.InLastNumberOfDays; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isInLastNumberOfDays"; } }

        public string DisplayValue { get { return Resources.InLastNumberOfDaysOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsInLastNumberOfDaysOperator()
        {
            // The single input is typed double, not DateTime, unlike the date operators here that
            // take a value.
            InputType = new[] {typeof (double)};
        }
    }
}
