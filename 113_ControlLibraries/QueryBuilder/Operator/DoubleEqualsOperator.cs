/*
 * Describes the numeric equality query operator for double values: it maps to
 * ComparisonOperator.Equal, takes one double input, has no formatter, and uses the default query
 * line builder.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DoubleEqualsOperator : IQueryOperator
    {
        /// <summary>
        /// The boolean equality operator shares ComparisonOperator.Equal. The double input type and
        /// OperatorName separate the two.
        /// </summary>
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.Equal; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\numeric\\double\\equals"; } }

        public string DisplayValue { get { return Resources.EqualsOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DoubleEqualsOperator()
        {
            InputType = new[] {typeof (double)};
        }
    }
}
