/*
 * Describes one selectable comparison: its enum value, the input types it needs as an array, and
 * the names of its formatter, line builder and display text.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
    public interface IQueryOperator
    {        
        ComparisonOperator ComparisonOperator { get;}                    
        Type[] InputType { get;}
        string FormatterName { get;}
        string OperatorName { get;}        
        string DisplayValue { get;}
        string QueryLineBuilderName { get;}
    }
}
