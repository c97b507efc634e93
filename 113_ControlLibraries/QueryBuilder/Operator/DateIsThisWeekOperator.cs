/*
 * Describes the date "this week" query operator, mapped to ComparisonOperator.InThisWeek, with no
 * formatter, the default query line builder and a localized display label.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsThisWeekOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.InThisWeek; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isThisWeek"; } }

        public string DisplayValue { get { return Resources.DateIsThisWeekOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsThisWeekOperator()
        {
            // There are zero input types, so no value is needed. The array is empty rather than
            // null, so Length reads as zero.
            InputType = new System.Type[0];
        }
    }
}
