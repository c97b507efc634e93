// Written for the build: the extension form of the command binders that CtcDeclarationItemView (its HandlersAndGrids piece) calls
// (btn.Bind(command), be.BindButtonClicked(command, x => …), …). No file of the first commit holds them; each hands on to the
// binder of 203 (BarItemClickedCommandBinder, ButtonEditLookupKeyPressCommandBinder) or, for a ButtonEdit's button click,
// runs the command with the parameter the expression gives, as those binders do.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Composite.WinForms.CommandBinders
{
    public static class CommandBinderExtensions
    {
        private static readonly Dictionary<ButtonEdit, ButtonPressedEventHandler> ButtonClickHandlers = new Dictionary<ButtonEdit, ButtonPressedEventHandler>();

        public static void Bind(this BarItem target, ICommand command)
        {
            BarItemClickedCommandBinder.Bind(command, target);
        }

        public static void BindProperty<TResult>(this BarItem target, ICommand command, Expression<Func<BarItem, TResult>> parameterExpression)
        {
            BarItemClickedCommandBinder.Bind(command, target, parameterExpression);
        }

        public static void UnBind(this BarItem target)
        {
            BarItemClickedCommandBinder.Unbind(target);
        }

        public static void BindLookupKeyPress<TResult>(this ButtonEdit target, ICommand command, Expression<Func<ButtonEdit, TResult>> parameterExpression)
        {
            ButtonEditLookupKeyPressCommandBinder.Bind(command, target, parameterExpression);
        }

        public static void UnBindLookupKeyPress(this ButtonEdit target)
        {
            ButtonEditLookupKeyPressCommandBinder.Unbind(target);
        }

        public static void BindButtonClicked<TResult>(this ButtonEdit target, ICommand command, Expression<Func<ButtonEdit, TResult>> parameterExpression)
        {
            var parameter = parameterExpression.Compile();
            ButtonPressedEventHandler handler = (sender, e) =>
            {
                object value = parameter(target);
                if (command.CanExecute(value))
                {
                    command.Execute(value);
                }
            };
            UnBindButtonClicked(target);
            ButtonClickHandlers[target] = handler;
            target.ButtonClick += handler;
        }

        public static void UnBindButtonClicked(this ButtonEdit target)
        {
            if (ButtonClickHandlers.TryGetValue(target, out var handler))
            {
                target.ButtonClick -= handler;
                ButtonClickHandlers.Remove(target);
            }
        }
    }
}
