/*
 * Describes the plain string "starts with" operator: ComparisonOperator.StartsWith, a resource
 * display text, a fixed operator key and one string input.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class StringStartsWithOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.StartsWith;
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
        return "operator:\\\\string\\startsWith";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.StringStartsWithOperatorDisplayValue;
      }
    }

    /// <summary>
    /// The default builder sends the text with no leading ¶. StringStartsWithDelimitedOperator
    /// shares the display text but names the delimitedStartsWith builder instead.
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

    public StringStartsWithOperator()
    {
      InputType = new[] { typeof(string) };
    }
  }
}
