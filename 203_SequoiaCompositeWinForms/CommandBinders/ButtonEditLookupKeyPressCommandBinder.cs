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
    /// A utility to attach a <see cref="ICommand"/> to a <see cref="ButtonEdit"/>.
    /// </summary>
    public class ButtonEditLookupKeyPressCommandBinder
    {
        /// <summary>
        /// Attach a command object to a <see cref="ButtonEdit"/> object to be executed 
        /// when the user hits DialogPopupCharacter while the control has focus.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="ButtonEdit"/> object we will control.</param>
        public static void Bind(ICommand command, ButtonEdit target)
        {
            Bind<object>(command, target, null);
        }

        /// <summary>
        /// Attach a command object to a <see cref="ButtonEdit"/> object to be executed 
        /// when the user hits DialogPopupCharacter while the control has focus.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="ButtonEdit"/> object we will control.</param>
        /// <param name="paramterExpression">The expression used to generate the parameter for the command.</param>
        public static void Bind<R>(ICommand command, ButtonEdit target, Expression<Func<ButtonEdit, R>> paramterExpression)
        {
            if (paramterExpression == null)
            {
                target.KeyPress += (sender, e) =>
                                   {
                                       if (e.KeyChar == CommandBinderConstants.DialogPopupCharacter)
                                       {
                                           e.Handled = true;

                                           if (command.CanExecute(null))
                                           {
                                               command.Execute(null);
                                           }
                                       }
                                   };
            }
            else
            {
                var propDelegate = paramterExpression.Compile();
                target.KeyPress += (sender, e) =>
                                   {
                                       if (e.KeyChar == CommandBinderConstants.DialogPopupCharacter)
                                       {
                                           e.Handled = true;
                                           var parameter = propDelegate(target);
                                           
                                           if (command.CanExecute(parameter))
                                           {
                                               command.Execute(parameter);
                                           }
                                       }
                                   };
            }
        }

        public static void Unbind(ButtonEdit target)
        {
            //Using EventInfo wouldn't work because the Events property is an internal field
            var eventKeyField = typeof(Control).GetField("EventKeyPress", BindingFlags.Static | BindingFlags.NonPublic);
            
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
                Console.WriteLine("Unable to unbind ButtonEdit");
            }
        }
    }
}
