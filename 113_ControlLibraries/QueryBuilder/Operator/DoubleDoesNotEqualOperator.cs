/*
 * Describes the numeric "does not equal" query operator for double values: it maps to
 * ComparisonOperator.NotEqual, takes one double input, and uses the default query line builder.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DoubleDoesNotEqualOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.NotEqual; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        /// <summary>
        /// Once unescaped, this reads operator:\\numeric\double\doesNotEqual, which groups it with
        /// the other double operators by prefix.
        /// </summary>
        public string OperatorName { get { return "operator:\\\\numeric\\double\\doesNotEqual"; } }

        public string DisplayValue { get { return Resources.DoesNotEqualOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DoubleDoesNotEqualOperator()
        {
            InputType = new[] {typeof (double)};
        }
    }
}
