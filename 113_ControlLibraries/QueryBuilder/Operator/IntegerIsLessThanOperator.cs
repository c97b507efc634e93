/*
 * Describes the integer "less than" operator for the query builder. It gives
 * ComparisonOperator.LessThan, its resource display text and a fixed operator key, and names the
 * default line builder.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class IntegerIsLessThanOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.LessThan;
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
        return "operator:\\\\numeric\\int\\isLessThan";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.LessThanOperatorDisplayValue;
      }
    }

    public string QueryLineBuilderName
    {
      get
      {
        return "queryLineBuilder:\\default";
      }
    }

    #endregion

    #endregion

    /// <summary>
    /// Each instance asks for exactly one int value; the array is built once here and the setter is
    /// private.
    /// </summary>
    public IntegerIsLessThanOperator()
    {
      InputType = new[]
      {
        typeof(int)
      };
    }
  }
}
