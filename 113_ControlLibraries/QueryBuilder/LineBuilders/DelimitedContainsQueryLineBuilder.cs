/*
 * Builds a Contains query line for fields holding ¶-separated values. It ignores the operator's
 * own ComparisonOperator and always uses Contains.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.LineBuilders
{
  using System.Collections.Generic;
  using System.Linq;

  using Common.Domain.Entities.Query;
  using Common.Domain.Entities.Query.FilterCriteria;
  using Common.Domain.Entities.Query.FilterCriteria.Enums;
  using Common.Query;

  using Input;

  using Operator;

  public class DelimitedContainsQueryLineBuilder : IQueryLineBuilder
  {
    #region Methods
    #region IQueryLineBuilder Implementation

    public IQueryLine MakeQueryLine(IQueryRepository queryRepository, IQueryOperator queryOperator, QueryOperator lineOperator, IQueryInputPresenter inputPresenter)
    {
      // Each input is wrapped in ¶ on both sides, so "abc" becomes "¶abc¶" and can only match text
      // with a separator on each side of it.
      IEnumerable<object> parameters = inputPresenter.GetInputValues().Select(inputValue => string.Format("{0}{1}{2}", "¶", inputValue, "¶")).Cast<object>();

      return new QueryLine(queryRepository.FieldName, ComparisonOperator.Contains, lineOperator, parameters);
    }

    #endregion

    #endregion
  }
}
