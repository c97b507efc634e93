/*
 * Describes the integer "greater than" operator for the query builder. It reports
 * ComparisonOperator.GreaterThan, a display text from resources and the operator key that
 * identifies it.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class IntegerIsGreaterThanOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.GreaterThan;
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
        return "operator:\\\\numeric\\int\\isGreaterThan";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.GreaterThanOperatorDisplayValue;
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
    /// The single int entry set here is the only input type, and there is no public setter to
    /// change it later.
    /// </summary>
    public IntegerIsGreaterThanOperator()
    {
      InputType = new[] { typeof(int) };
    }
  }
}
