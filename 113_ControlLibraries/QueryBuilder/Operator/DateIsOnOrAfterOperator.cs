/*
 * Describes the date "on or after" query operator: it maps to
 * ComparisonOperator.GreaterThanOrEqual, takes one DateTime input, has no formatter, and uses the
 * default query line builder.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsOnOrAfterOperator : IQueryOperator
    {
        /// <summary>
        /// The double greater-than-or-equal operator shares this enum value. OperatorName and the
        /// DateTime input type tell the two apart.
        /// </summary>
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.GreaterThanOrEqual; } }

        public Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isOnOrAfter"; } }

        public string DisplayValue { get { return Resources.DateIsOnOrAfterOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsOnOrAfterOperator()
        {
            InputType = new[] {typeof (DateTime)};
        }
    }
}
