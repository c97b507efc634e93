/*
 * Describes the plain string "does not contain" operator. It reports
 * ComparisonOperator.DoesNotContain, a resource display text, a fixed operator key and one string
 * input.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator
{
  using System;

  using Common.Domain.Entities.Query.FilterCriteria.Enums;

  public class StringDoesNotContainOperator : IQueryOperator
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
        return "operator:\\\\string\\doesNotContain";
      }
    }

    public string DisplayValue
    {
      get
      {
        return Properties.Resources.StringDoesNotContainOperatorDisplayValue;
      }
    }

    /// <summary>
    /// Names the default builder, so the text is sent unwrapped.
    /// StringDoesNotEqualDelimitedOperator reports the same DoesNotContain but names a delimited
    /// builder.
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

    public StringDoesNotContainOperator()
    {
      InputType = new[] { typeof(string) };
    }
  }
}
