/*
 * Describes the numeric "less than or equal to" query operator for double values: it maps to
 * ComparisonOperator.LessThanOrEqual, takes one double input, and uses the default query line
 * builder.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DoubleIsLessThanOrEqualToOperator : IQueryOperator
    {
        /// <summary>
        /// The date "on or before" operator shares this value. OperatorName and the double input
        /// type tell this one apart.
        /// </summary>
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.LessThanOrEqual; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\numeric\\double\\isLessThanOrEqualTo"; } }

        public string DisplayValue { get { return Resources.LessThanOrEqualToOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DoubleIsLessThanOrEqualToOperator()
        {
            InputType = new[] {typeof (double)};
        }
    }
}
