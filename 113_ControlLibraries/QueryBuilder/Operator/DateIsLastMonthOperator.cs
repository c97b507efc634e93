/*
 * Describes the date "last month" query operator, mapped to ComparisonOperator.InLastMonth, with
 * no formatter, the default query line builder and a localized display label.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsLastMonthOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.InLastMonth; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isLastMonth"; } }

        public string DisplayValue { get { return Resources.DateIsLastMonthOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsLastMonthOperator()
        {
            // This empty array means the operator needs no value. The period comes from the
            // comparison itself, not from an input.
            InputType = new System.Type[0];
        }
    }
}
