/*
 * Describes the numeric "less than" query operator for double values. It maps to
 * ComparisonOperator.LessThan, takes one double input, and uses the default query line builder.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DoubleIsLessThanOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.LessThan; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\numeric\\double\\isLessThan"; } }

        public string DisplayValue { get { return Resources.LessThanOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DoubleIsLessThanOperator()
        {
            // There is a single double entry. It is set only here, since the property's setter is
            // private.
            InputType = new[] {typeof (double)};
        }
    }
}
