/*
 * Describes the string "is blank" operator. It reports ComparisonOperator.IsBlank, a resource
 * display text, a fixed operator key and the default line builder.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class StringIsBlankOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.IsBlank;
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
        return "operator:\\\\string\\isBlank";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.StringIsBlankOperatorDisplayValue;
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
    /// InputType is an empty array rather than null, so code looping over it sees zero input types.
    /// The string comparison operators each list one.
    /// </summary>
    public StringIsBlankOperator()
    {
      InputType = new Type[0];
    }
  }
}
