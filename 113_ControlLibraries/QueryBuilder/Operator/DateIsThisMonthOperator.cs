/*
 * Describes the date "this month" query operator, mapped to ComparisonOperator.InThisMonth, with
 * no formatter, the default query line builder and a localized display label.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsThisMonthOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.InThisMonth; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isThisMonth"; } }

        public string DisplayValue { get { return Resources.DateIsThisMonthOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsThisMonthOperator()
        {
            // This empty array means no value is entered. The comparison alone fixes the period
            // being matched.
            InputType = new System.Type[0];
        }
    }
}
