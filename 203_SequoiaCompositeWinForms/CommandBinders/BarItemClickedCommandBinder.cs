#region

using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraBars;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.CommandBinders
{

    /// <summary>
    /// A utility to attach a <see cref="ICommand"/> to a <see cref="BarItem"/> object.
    /// </summary>
    public class BarItemClickedCommandBinder
    {
        /// <summary>
        /// Attach a command object to a <see cref="BarItem"/> object.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="BarItem"/> object we will control.</param>
        public static void Bind(ICommand command, BarItem target)
        {
            Bind<object>(command, target, null);
        }

        /// <summary>
		/// Attach a command object to a <see cref="BarItem"/> object.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="BarItem"/> object we will control.</param>
        /// <param name="paramterExpression">The expression used to generate the parameter for the command.</param>
        public static void Bind<TResult>(ICommand command, BarItem target, Expression<Func<BarItem, TResult>> paramterExpression)
        {
            if (paramterExpression == null)
            {
                if (target is CyretixBarButtonItem)
                {
                    ((CyretixBarButtonItem)target).ParameterisedClick += (sender, e) => command.Execute(e.EventArgsData);
                }
                else
                {
                    target.ItemClick += (sender, e) => command.Execute(null);
                }
                command.CanExecuteChanged += (o, e) => target.Enabled = command.CanExecute(null);
                target.Enabled = command.CanExecute(null);
            }
            else
            {
                var propDelegate = paramterExpression.Compile();
                target.ItemClick += (sender, e) => command.Execute(propDelegate(target));
                command.CanExecuteChanged += (o, e) => target.Enabled = command.CanExecute(propDelegate(target));
                target.Enabled = command.CanExecute(propDelegate(target));
            }
        }

        public static void Unbind(BarItem target)
        {
            //Using EventInfo wouldn't work because the Events property is an internal field
            var eventKeyField = typeof(BarItem).GetField("itemClick", BindingFlags.Static | BindingFlags.NonPublic);

            if (eventKeyField == null)
                return;

            var keyValue = eventKeyField.GetValue(target);

            if (keyValue == null)
                return;

            var eventProp = target.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            if (eventProp == null)
                return;

            try
            {
                var eventHandlerList = (EventHandlerList)eventProp.GetValue(target, null);
                eventHandlerList.RemoveHandler(keyValue, eventHandlerList[keyValue]);
            }
            catch (Exception)
			{
				Console.WriteLine("Unable to unbind BarItem");
            }
        }
    }
}
