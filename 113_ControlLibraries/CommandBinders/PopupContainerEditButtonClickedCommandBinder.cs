using System;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Controls.WinForms.CommandBinders
{
    public class PopupContainerEditButtonClickedCommandBinder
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
        public static void Bind(ICommand command, PopupContainerEdit target)
        {
            Bind(command, target, (Expression<Func<PopupContainerEdit, object>>) null);
        }

        /// <summary>
        /// Binds the specified command to the ButtonClicked event of the ButtonEdit target.
        /// </summary>
        /// <typeparam name="T">The type of the Command Parameter.</typeparam>
        /// <param name="command">The command to bind.</param>
        /// <param name="target">The ButtonEdit target.</param>
        /// <param name="paramterExpression">The paramter expression.</param>
        public static void Bind<T>(ICommand command, PopupContainerEdit target, Expression<Func<PopupContainerEdit, T>> paramterExpression)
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
        public static void Bind<T>(ICommand command, PopupContainerEdit target, int buttonIndex, Expression<Func<PopupContainerEdit, T>> paramterExpression)
        {
            if (paramterExpression == null)
            {
                target.ButtonClick += (sender, e) => { if ((buttonIndex < 0) || (e.Button.Index == buttonIndex)) command.Execute(null); };
            }
            else
            {
                var propDelegate = paramterExpression.Compile();
                target.ButtonClick += (sender, e) => { if ((buttonIndex < 0) || (e.Button.Index == buttonIndex)) command.Execute(propDelegate(target)); };
            }
        }

        /// <summary>
        /// Binds the specified command.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="command">The command.</param>
        /// <param name="target">The target.</param>
        /// <param name="buttonKind">Kind of the button.</param>
        /// <param name="paramterExpression">The paramter expression.</param>
        public static void Bind<T>(ICommand command, PopupContainerEdit target, ButtonPredefines buttonKind, Expression<Func<PopupContainerEdit, T>> paramterExpression)
        {
            if (paramterExpression == null)
            {
                target.ButtonClick += (sender, e) => { if (e.Button.Kind == buttonKind) command.Execute(null); };
            }
            else
            {
                var propDelegate = paramterExpression.Compile();
                target.ButtonClick += (sender, e) => { if (e.Button.Kind == buttonKind) command.Execute(propDelegate(target)); };
            }
        }
    }
}
