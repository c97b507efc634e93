/*
 * Describes the numeric "greater than" query operator for double values. It maps to
 * ComparisonOperator.GreaterThan, takes one double input, and uses the default query line builder.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DoubleIsGreaterThanOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.GreaterThan; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\numeric\\double\\isGreaterThan"; } }

        public string DisplayValue { get { return Resources.GreaterThanOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DoubleIsGreaterThanOperator()
        {
            // There is a single double entry. The private setter means this constructor is the
            // only place it is assigned.
            InputType = new[] {typeof (double)};
        }
    }
}
