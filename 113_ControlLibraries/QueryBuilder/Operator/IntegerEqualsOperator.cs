/*
 * Describes the integer "equals" operator: ComparisonOperator.Equal, a resource display text, a
 * fixed operator key and one int input type set in the constructor.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class IntegerEqualsOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.Equal;
      }
    }

    public Type[] InputType { get; private set; }

    public string FormatterName
    {
      get
      {
        return string.Empty;
      }
    }

    public string OperatorName
    {
      get
      {
        return "operator:\\\\numeric\\int\\equals";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.EqualsOperatorDisplayValue;
      }
    }

    /// <summary>
    /// If this name resolves to DefaultQueryLineBuilder, or fails and falls back to it, Equal is
    /// copied into the query line unchanged.
    /// </summary>
    public string QueryLineBuilderName
    {
      get
      {
        return "queryLineBuilder:\\default";
      }
    }

    #endregion

    #endregion

    public IntegerEqualsOperator()
    {
      InputType = new[] { typeof(int) };
    }
  }
}
