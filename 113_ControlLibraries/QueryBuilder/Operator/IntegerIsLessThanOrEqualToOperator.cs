/*
 * Describes the integer "less than or equal to" operator: ComparisonOperator.LessThanOrEqual, a
 * resource display text, a fixed operator key and one int input.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class IntegerIsLessThanOrEqualToOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.LessThanOrEqual;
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
        return "operator:\\\\numeric\\int\\isLessThanOrEqualTo";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.LessThanOrEqualToOperatorDisplayValue;
      }
    }

    /// <summary>
    /// The default builder is also used when this name cannot be resolved. It takes LessThanOrEqual
    /// from this operator, so input 10 yields a line comparing the field LessThanOrEqual to 10.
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

    public IntegerIsLessThanOrEqualToOperator()
    {
      InputType = new[]
      {
        typeof(int)
      };
    }
  }
}
