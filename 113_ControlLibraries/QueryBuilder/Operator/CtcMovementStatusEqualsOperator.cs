/*
 * Describes the equality comparison on CTC movement status for the query builder. It exposes fixed
 * operator and line-builder keys and a localized display label. Its input type is one
 * QueryBuilderLookupEditControl, which the constructor assigns.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Controls.WinForms.Properties;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public class CtcMovementStatusEqualsOperator : IQueryOperator
    {
        public ComparisonOperator ComparisonOperator => ComparisonOperator.Equal;
        public Type[] InputType { get; private set; }

        public string FormatterName => string.Empty;

        public string OperatorName => "operator:\\\\ctcMovementStatus\\equals";

        public string DisplayValue => Resources.CtcMovementStatusEqualsOperatorDisplayValue;

        public string QueryLineBuilderName => "queryLineBuilder:\\default";


        public CtcMovementStatusEqualsOperator()
        {
            // A single entry, so one lookup editor supplies the status code compared.
            InputType = new []{typeof(QueryBuilderLookupEditControl) };
        }

    }
}
