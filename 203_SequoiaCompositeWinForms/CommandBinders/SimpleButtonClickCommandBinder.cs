#region

using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.CommandBinders
{
    /// <summary>
    /// A utility to attach a <see cref="ICommand"/> to a <see cref="SimpleButton"/>.
    /// </summary>
    public class SimpleButtonClickCommandBinder
    {
        /// <summary>
        /// Attach a command object to a <see cref="SimpleButton"/> object.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="SimpleButton"/> object we will control.</param>
        public static void Bind(ICommand command, SimpleButton target)
        {
            Bind<object>(command, target, null);
        }

        /// <summary>
        /// Attach a command object to a <see cref="SimpleButton"/> object.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="SimpleButton"/> object we will control.</param>
        /// <param name="paramterExpression">The expression used to generate the parameter for the command.</param>
        public static void Bind<R>(ICommand command, SimpleButton target, Expression<Func<SimpleButton, R>> paramterExpression)
        {
            if (paramterExpression == null)
            {
                target.Click += (sender, e) => command.Execute(null);
                command.CanExecuteChanged += (o, e) => target.Enabled = command.CanExecute(null);
                target.Enabled = command.CanExecute(null);
            }
            else
            {
                var propDelegate = paramterExpression.Compile();
                target.Click += (sender, e) => command.Execute(propDelegate(target));
                command.CanExecuteChanged += (o, e) => target.Enabled = command.CanExecute(propDelegate(target));
                target.Enabled = command.CanExecute(propDelegate(target));
            }
        }

        public static void Unbind(SimpleButton target)
        {
            //Using EventInfo wouldn't work because the Events property is an internal field
            var eventKeyField = typeof(Control).GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic);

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
				Console.WriteLine("Unable to unbind SimpleButton");
            }
        }
    }
}
