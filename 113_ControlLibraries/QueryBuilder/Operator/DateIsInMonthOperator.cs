/*
 * Describes the date "is in month" query operator: it maps to ComparisonOperator.IsInMonth, takes
 * one DateTime input, and uses the default query line builder with a localized label.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsInMonthOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.IsInMonth; } }

        public Type[] InputType { get; private set; }

        /// <summary>
        /// Among these operators, only this one names a formatter; every other one returns an empty
        /// string here.
        /// </summary>
        public string FormatterName { get { return "formatter:\\monthYearDate"; } }

        public string OperatorName { get { return "operator:\\\\date\\IsInMonth"; } }

        public string DisplayValue { get { return Resources.DateIsInMonthOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsInMonthOperator()
        {
            InputType = new[] {typeof (DateTime)};
        }
    }
}
