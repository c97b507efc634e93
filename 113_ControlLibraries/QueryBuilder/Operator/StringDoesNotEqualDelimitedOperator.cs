/*
 * Pairs DoesNotContain with a delimited line builder for ¶-separated fields. It shows the same
 * "does not equal" display text as StringDoesNotEqualsOperator.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  /// <summary>
  /// Specialized does not equals operator for strings. This one against a delimited list of values.
  /// </summary>
  public class StringDoesNotEqualDelimitedOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.DoesNotContain;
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
        return "operator:\\\\string\\doesNotEqual\\delimited";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.StringDoesNotEqualsOperatorDisplayValue;
      }
    }

    /// <summary>
    /// When this name resolves to DelimitedDoesNotContainQueryLineBuilder, "abc" is sent as "¶abc¶"
    /// with DoesNotContain set by that builder. If it fails to resolve, the default builder sends
    /// "abc" unwrapped with the DoesNotContain reported here.
    /// </summary>
    public string QueryLineBuilderName
    {
      get
      {
        return "queryLineBuilder:\\delimitedDoesNotContain";
      }
    }

    #endregion

    #endregion

    public StringDoesNotEqualDelimitedOperator()
    {
      InputType = new[] { typeof(string) };
    }
  }
}
