/*
 * Describes the date "last week" query operator, mapped to ComparisonOperator.InLastWeek, with no
 * formatter, the default query line builder and a localized display label.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsLastWeekOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.InLastWeek; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isLastWeek"; } }

        public string DisplayValue { get { return Resources.DateIsLastWeekOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsLastWeekOperator()
        {
            // There are no input types, so no value is asked for. The array is empty rather than
            // null, so its length reads as zero.
            InputType = new System.Type[0];
        }
    }
}
