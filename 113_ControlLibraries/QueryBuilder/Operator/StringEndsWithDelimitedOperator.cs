/*
 * Describes the delimited string "ends with" operator for ¶-separated fields. It reports
 * ComparisonOperator.EndsWith and shows the same display text as StringEndsWithOperator.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class StringEndsWithDelimitedOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.EndsWith;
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
        return "operator:\\\\string\\endsWith\\delimited";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.StringEndsWithOperatorDisplayValue;
      }
    }

    /// <summary>
    /// When this resolves to DelimitedEndsWithQueryLineBuilder, "abc" is sent as "abc¶". If
    /// resolution fails, the default builder sends plain "abc" with the EndsWith reported here.
    /// </summary>
    public string QueryLineBuilderName
    {
      get
      {
        return "queryLineBuilder:\\delimitedEndsWith";
      }
    }

    #endregion

    #endregion

    public StringEndsWithDelimitedOperator()
    {
      InputType = new[] { typeof(string) };
    }
  }
}
