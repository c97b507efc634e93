/*
 * Describes the integer "greater than or equal to" operator:
 * ComparisonOperator.GreaterThanOrEqual, a resource display text, a fixed operator key and the
 * default line builder name.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class IntegerIsGreaterThanOrEqualToOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.GreaterThanOrEqual;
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
        return "operator:\\\\numeric\\int\\isGreaterThanOrEqualTo";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.GreaterThanOrEqualToOperatorDisplayValue;
      }
    }

    /// <summary>
    /// The default builder takes GreaterThanOrEqual from this operator and the value from the
    /// presenter, so input 5 gives a line comparing the field GreaterThanOrEqual to 5.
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

    public IntegerIsGreaterThanOrEqualToOperator()
    {
      InputType = new[] { typeof(int) };
    }
  }
}
