/*
 * Describes the plain string "ends with" operator: ComparisonOperator.EndsWith, a resource display
 * text, a fixed operator key and one string input.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class StringEndsWithOperator : IQueryOperator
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
        return "operator:\\\\string\\endsWith";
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
    /// The default builder sends the text with no trailing ¶. StringEndsWithDelimitedOperator
    /// shares the display text but names the delimitedEndsWith builder instead.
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

    public StringEndsWithOperator()
    {
      InputType = new[] { typeof(string) };
    }
  }
}
