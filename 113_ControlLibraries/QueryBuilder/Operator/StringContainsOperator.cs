/*
 * Describes the plain string "contains" operator: ComparisonOperator.Contains, a resource display
 * text, a fixed operator key and one string input set in the constructor.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class StringContainsOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.Contains;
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
        return "operator:\\\\string\\contains";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.StringContainsOperatorDisplayValue;
      }
    }

    /// <summary>
    /// With the default builder the text goes into the line as typed, with no ¶ wrapping.
    /// StringEqualsLikeOperator also reports Contains but names a delimited builder.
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

    public StringContainsOperator()
    {
      InputType = new[] { typeof(string) };
    }
  }
}
