/*
 * Describes the date "is blank" query operator, mapped to ComparisonOperator.IsBlank, with no
 * formatter, the default query line builder and a localized label.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsBlankOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.IsBlank; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isBlank"; } }

        public string DisplayValue { get { return Resources.DateIsBlankOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsBlankOperator()
        {
            // This is an empty array rather than null, so the operator takes no input and
            // InputType.Length reads as zero.
            InputType = new System.Type[0];
        }
    }
}
