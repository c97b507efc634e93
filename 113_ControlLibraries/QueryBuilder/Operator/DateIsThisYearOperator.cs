/*
 * Describes the date "this year" query operator, mapped to ComparisonOperator.InThisYear, with no
 * formatter, the default query line builder and a localized display label.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsThisYearOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.InThisYear; } }

        public System.Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isThisYear"; } }

        public string DisplayValue { get { return Resources.DateIsThisYearOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsThisYearOperator()
        {
            // This operator has no inputs, so the array is left empty. It is set only here because
            // the setter is private.
            InputType = new System.Type[0];
        }
    }
}
