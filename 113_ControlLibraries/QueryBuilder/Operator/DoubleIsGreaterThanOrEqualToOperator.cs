/*
 * Describes the numeric "greater than or equal to" query operator for double values: it maps to
 * ComparisonOperator.GreaterThanOrEqual, takes one double input, and uses the default query line
 * builder.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DoubleIsGreaterThanOrEqualToOperator : IQueryOperator
    {
        /// <summary>
        /// The date "on or after" operator shares this value. OperatorName and the double input
        /// type keep this one distinct.
        /// </summary>
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.GreaterThanOrEqual; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\numeric\\double\\isGreaterThanOrEqualTo"; } }

        public string DisplayValue { get { return Resources.GreaterThanOrEqualToOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DoubleIsGreaterThanOrEqualToOperator()
        {
            InputType = new[] {typeof (double)};
        }
    }
}
