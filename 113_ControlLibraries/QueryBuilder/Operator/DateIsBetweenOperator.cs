/*
 * Describes the date "is between" query operator. It maps to ComparisonOperator.Between, has no
 * formatter, and uses the default query line builder with a localized display label.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class DateIsBetweenOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator { get { return ComparisonOperator.Between; } }

        public Type[] InputType { get; private set; }

        public string FormatterName { get { return string.Empty; } }

        public string OperatorName { get { return "operator:\\\\date\\isBetween"; } }

        public string DisplayValue { get { return Resources.DateIsBetweenOperatorDisplayValue; } }

        public string QueryLineBuilderName { get { return "queryLineBuilder:\\default"; } }

        public DateIsBetweenOperator()
        {
            // There are two DateTime entries, kept in array order. The private setter means they
            // are set only here.
            InputType = new[] {typeof (DateTime), typeof (DateTime)};
        }
    }
}
