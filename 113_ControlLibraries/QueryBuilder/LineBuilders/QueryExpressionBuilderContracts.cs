/*
 * Turns a filled-in line into an IQueryLine. A provider looks up a builder by name, and
 * IQueryOperator carries a QueryLineBuilderName string. The builder then combines the repository,
 * the chosen operator, the operator joining lines and the input presenter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.LineBuilders
{
    public interface IQueryLineBuilderProvider
    {
        IQueryLineBuilder GetQueryLineBuilder(string name);
    }

    public interface IQueryLineBuilder
    {
        IQueryLine MakeQueryLine(IQueryRepository queryRepository, IQueryOperator queryOperator, QueryOperator lineOperator, IQueryInputPresenter inputPresenter);
    }
}
