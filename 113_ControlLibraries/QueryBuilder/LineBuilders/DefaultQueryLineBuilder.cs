/*
 * Builds a query line that passes every part through unchanged: the repository's field name, the
 * operator's own ComparisonOperator, the line operator joining it to other lines, and the
 * presenter's input values as returned.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.LineBuilders
{
  using Common.Domain.Entities.Query;
  using Common.Domain.Entities.Query.FilterCriteria;
  using Common.Domain.Entities.Query.FilterCriteria.Enums;
  using Common.Query;

  using Input;

  using Operator;

  public class DefaultQueryLineBuilder : IQueryLineBuilder
  {
    #region Methods
    #region IQueryLineBuilder Implementation

    public IQueryLine MakeQueryLine(IQueryRepository queryRepository, IQueryOperator queryOperator, QueryOperator lineOperator, IQueryInputPresenter inputPresenter)
    {
      return new QueryLine(queryRepository.FieldName, queryOperator.ComparisonOperator, lineOperator, inputPresenter.GetInputValues());
    }

    #endregion

    #endregion
  }
}
