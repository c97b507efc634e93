#region

using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Events;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.CommandBinders
{
    /// <summary>
    /// A utility to attach a <see cref="ICommand"/> to a BindingSource.CurrentItemChanged event.
    /// </summary>
    public class BindingSourceCurrentItemChangedCommandBinder
    {
        /// <summary>
        /// Attach a command object to a BindingSource.CurrentItemChanged event.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="BindingSource"/> object whos CurrentItemChanged event we are going to hook into..</param>
        public static void Bind(ICommand command, BindingSource target)
        {
            Bind<object>(command, target, null);
        }

        /// <summary>
        /// Attach a command object to a BindingSource.CurrentItemChanged event.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="BindingSource"/> object we will control.</param>
        /// <param name="paramterExpression">The expression used to generate the parameter for the command.</param>
        public static void Bind<T>(ICommand command, BindingSource target, Expression<Func<BindingSource, T>> paramterExpression)
        {
            if (paramterExpression == null)
            {
                target.CurrentItemChanged += (sender, e) => command.Execute(null);
            }
            else
            {
                var propDelegate = paramterExpression.Compile();
                target.CurrentItemChanged += (sender, e) => command.Execute(propDelegate(target));
            }
        }
    }
}
