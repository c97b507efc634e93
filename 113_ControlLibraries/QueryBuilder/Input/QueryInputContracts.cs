/*
 * Covers value entry for a query line. A provider picks an input presenter for a given
 * IQueryOperator, and that presenter's View is shown inside its parent IQueryLinePresenter. Values
 * travel between presenter and view as untyped object sequences in both directions. The view's
 * ValueExists event carries a flag, while the presenter's event carries the presenter itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input
{
    public interface IQueryInputProvider
    {
        IQueryInputPresenter GetInputPresenter(IQueryOperator queryOperator);        
    }

    public interface IQueryInputPresenter
    {
        IQueryLinePresenter ParentPresenter { get; }
        Control View { get; }
        IQueryInputView InputControlView { get; }        
        bool IsComplete { get; }

        void SetFormatter(string formatterName);
        void SetParentPresenter(IQueryLinePresenter parentPresenter);
        IEnumerable<object> GetInputValues();
        void SetInputValues(IEnumerable<object> matchArguments);
        void TearDown();
        event Action<IQueryInputPresenter> ValueExists;
    }

    public interface IQueryInputView
    {
        IQueryInputPresenter Presenter { get; }

        void SetPresenter(IQueryInputPresenter presenter);
        IEnumerable<object> GetInputValues();
        void SetInputValues(IEnumerable<object> matchArgument);
        void TearDown();
        event Action<bool> ValueExists;
    }
}
