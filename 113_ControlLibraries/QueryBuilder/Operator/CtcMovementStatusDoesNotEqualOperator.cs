/*
 * Describes the not-equal comparison on CTC movement status for the query builder. It exposes
 * fixed operator and line-builder keys and a localized display label. Its input type is a single
 * QueryBuilderLookupEditControl, which is set once in the constructor.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class CtcMovementStatusDoesNotEqualOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator => ComparisonOperator.NotEqual;
        public Type[] InputType { get; private set; }

        /// <summary>
        /// Returns an empty name rather than null.
        /// </summary>
        public string FormatterName => string.Empty;

        public string OperatorName => "operator:\\\\ctcMovementStatus\\doesNotEqual";

        public string DisplayValue => Resources.CtcMovementStatusDoesNotEqualOperatorDisplayValue;

        public string QueryLineBuilderName => "queryLineBuilder:\\default";

        public CtcMovementStatusDoesNotEqualOperator()
        {
            // A single entry, so one lookup editor supplies the compared value.
            InputType = new[]
            { typeof(QueryBuilderLookupEditControl) };

        }

    }
}
