/*
 * Describes the date "last year" query operator, mapped to ComparisonOperator.InLastYear, with no
 * formatter, the default query line builder and a localized display label.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsLastYearOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.InLastYear; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isLastYear"; } }

        public string DisplayValue { get { return Resources.DateIsLastYearOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsLastYearOperator()
        {
            // This operator takes no input, so the array stays empty. The private setter keeps it
            // as set here.
            InputType = new System.Type[0];
        }
    }
}
