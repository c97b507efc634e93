/*
 * Describes the string "is not blank" operator. It reports ComparisonOperator.IsNotBlank, a
 * resource display text, a fixed operator key and the default line builder.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class StringIsNotBlankOperator : IQueryOperator
  {
    #region Properties

    #region IQueryOperator implementation

    public ComparisonOperator ComparisonOperator
    {
      get
      {
        return ComparisonOperator.IsNotBlank;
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
        return "operator:\\\\string\\isNotBlank";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.StringIsNotBlankOperatorDisplayValue;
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
    /// Empty, not null, so a loop over InputType runs zero times. The default builder still passes
    /// on whatever the input presenter returns.
    /// </summary>
    public StringIsNotBlankOperator()
    {
      InputType = new Type[0];
    }
  }
}
