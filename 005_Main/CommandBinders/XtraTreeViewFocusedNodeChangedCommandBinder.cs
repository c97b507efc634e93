// Written for the build: the command binder of the client interface that the navigation module's tree view binds its
// folder-changed command with (in the style of 203's command binders): a newly focused node executes the command, with the
// parameter the expression takes from the tree.
using System;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraTreeList;

namespace CYRETIX.Sequoia.Client.Interface.CommandBinders
{
    public class XtraTreeViewFocusedNodeChangedCommandBinder
    {
        public static void Bind<R>(ICommand command, TreeList target, Expression<Func<TreeList, R>> paramterExpression)
        {
            var propDelegate = paramterExpression.Compile();
            target.FocusedNodeChanged += (sender, e) => command.Execute(propDelegate(target));
        }
    }
}
