/*
 * Describes the date "on or before" query operator: it maps to ComparisonOperator.LessThanOrEqual,
 * takes one DateTime input, has no formatter, and uses the default query line builder.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsOnOrBeforeOperator : IQueryOperator
    {
        /// <summary>
        /// The double less-than-or-equal operator shares this enum value. OperatorName and the
        /// input type are what tell them apart.
        /// </summary>
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.LessThanOrEqual; } }

        public Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isOnOrBefore"; } }

        public string DisplayValue { get { return Resources.DateIsOnOrBeforeOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsOnOrBeforeOperator()
        {
            InputType = new[] {typeof (DateTime)};
        }
    }
}
