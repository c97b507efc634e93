#region

using System;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.CommandBinders
{
    /// <summary>
    /// A utility to attach a <see cref="ICommand"/> to a <see cref="ListBoxControl"/> changed event.
    /// </summary>
    public class ListBoxControlItemChangedCommandBinder
    {
        /// <summary>
        /// Attach a command object to a <see cref="ListBoxControl"/> changed event..
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="ListBoxControl"/> object whos event we are going to hook into..</param>
        public static void Bind(ICommand command, BaseListBoxControl target)
        {
            Bind<object>(command, target, null);
        }

        /// <summary>
        /// Attach a command object to a <see cref="ListBoxControl"/> changed event.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="ListBoxControl"/> object we will control.</param>
        /// <param name="paramterExpression">The expression used to generate the parameter for the command.</param>
        public static void Bind<T>(ICommand command, BaseListBoxControl target, Expression<Func<BaseListBoxControl, T>> paramterExpression)
        {
            if (paramterExpression == null)
            {
                target.SelectedIndexChanged += (sender, e) => command.Execute(target.SelectedItem);
            }
            else
            {
                var propDelegate = paramterExpression.Compile();
                target.SelectedIndexChanged += (sender, e) => command.Execute(propDelegate(target));
            }
        }
    }
}
