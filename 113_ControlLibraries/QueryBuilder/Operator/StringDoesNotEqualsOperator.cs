/*
 * Describes the plain string "does not equal" operator: ComparisonOperator.NotEqual, a resource
 * display text, a fixed operator key and one string input.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class StringDoesNotEqualsOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.NotEqual;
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
        return "operator:\\\\string\\doesNotEqual";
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
    /// Shares its display text with StringDoesNotEqualDelimitedOperator. The two differ in
    /// ComparisonOperator, in operator key and in this builder name, which is the default here
    /// rather than a delimited one.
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

    public StringDoesNotEqualsOperator()
    {
      InputType = new[] { typeof(string) };
    }
  }
}
