using System;
using System.ComponentModel;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Reflection;

namespace CYRETIX.Sequoia.Controls.WinForms.CommandBinders
{
    public class ButtonEditButtonClickedCommandBinder
    {
        /// <summary>
        /// Used as the Button Index value when the binding should execute the command
        /// when any button is clicked.
        /// </summary>
        public const int ExecuteAnyButtonClick = -1;

        /// <summary>
        /// Binds the specified command to the ButtonClicked event of the ButtonEdit target.</summary>
        /// <param name="command">The command to bind.</param>
        /// <param name="target">The ButtonEdit target.</param>
        public static void Bind(ICommand command, ButtonEdit target)
        {
            Bind(command, target, (Expression<Func<ButtonEdit, object>>) null);
        }

        /// <summary>
        /// Binds the specified command to the ButtonClicked event of the ButtonEdit target.
        /// </summary>
        /// <typeparam name="T">The type of the Command Parameter.</typeparam>
        /// <param name="command">The command to bind.</param>
        /// <param name="target">The ButtonEdit target.</param>
        /// <param name="paramterExpression">The paramter expression.</param>
        public static void Bind<T>(ICommand command, ButtonEdit target, Expression<Func<ButtonEdit, T>> paramterExpression)
        {
            Bind(command, target, ExecuteAnyButtonClick, paramterExpression);
        }

        /// <summary>
        /// Binds the specified command to the ButtonClicked event of the ButtonEdit target.
        /// </summary>
        /// <typeparam name="T">The type of the Command Parameter.</typeparam>
        /// <param name="command">The command to bind.</param>
        /// <param name="target">The ButtonEdit target.</param>
        /// <param name="buttonIndex">The button that must be clicked to execute the command.</param>
        /// <param name="paramterExpression">The paramter expression.</param>
        public static void Bind<T>(ICommand command, ButtonEdit target, int buttonIndex, Expression<Func<ButtonEdit, T>> paramterExpression)
        {
            System.Func<ButtonEdit, T> propDelegate;

            if (paramterExpression == null)
            {
                target.ButtonClick += (sender, e) =>
                                          {
                                              if (buttonIndex < 0 || e.Button.Index == buttonIndex)
                                                  if (command.CanExecute(null))
                                                      command.Execute(null);
                                          };
            }
            else
            {
                propDelegate = paramterExpression.Compile();
                target.ButtonClick += (sender, e) =>
                                          {
                                              if ((buttonIndex < 0) || (e.Button.Index == buttonIndex))
                                              {
                                                  T parameter = propDelegate(target);
                                                  if (command.CanExecute(parameter))
                                                      command.Execute(parameter);
                                              }
                                          };
            }
        }

        /// <summary>
        /// Unbinds the Comand Bound to the ButtonEdit via the Bind methods</summary>
        /// <param name="target">The target button to unbind.</param>
        public static void Unbind(ButtonEdit target)
        {
            FieldInfo eventKeyUp =
                target.Properties.GetType().GetField("buttonClick", BindingFlags.NonPublic | BindingFlags.Static);
            if (eventKeyUp == null) return;

            object key = eventKeyUp.GetValue(target.Properties);
            if (key == null) return;

            PropertyInfo eventsProp =
                target.Properties.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            if (eventsProp == null) return;

            try
            {
                var eventHandlerList = (EventHandlerList) eventsProp.GetValue(target.Properties, null);
                eventHandlerList.RemoveHandler(key, eventHandlerList[key]);
            }
            catch (Exception)
            {
                Console.WriteLine(Properties.Resources.UnableToUnbindErrorMessage);
            }
        }
    }
}
