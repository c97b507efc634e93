/*
 * Binds an ICommand to the Enter key on a DevExpress ButtonEdit and unbinds it again. Each Bind
 * call attaches one more KeyUp handler. When the released key is Return, that handler marks the
 * event handled and runs the command. The command gets either null or a value taken from the
 * control by a compiled expression. Unbind finds the control's private KeyUp handler list through
 * reflection and clears it.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Reflection;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms.CommandBinders
{
    public class ButtonEditEnterPressedCommandBinder
    {
        /// <summary>
        /// Binds the specified target to command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="target">The target.</param>
        public static void Bind(ICommand command, ButtonEdit target)
        {
            // The cast gives the null argument a type, so the generic overload can be chosen with
            // R as object. The command then gets null as its argument.
            Bind(command, target, (Expression<Func<ButtonEdit, object>>)null);
        }

        /// <summary>
        /// Binds the specified command.
        /// </summary>
        /// <typeparam name="R"></typeparam>
        /// <param name="command">The command.</param>
        /// <param name="target">The target.</param>
        /// <param name="paramterExpression">The paramter expression.</param>
        public static void Bind<R>(ICommand command, ButtonEdit target, Expression<Func<ButtonEdit, R>> paramterExpression)
        {
            // This is assigned only in the expression branch. The null branch never reads it.
            System.Func<ButtonEdit, R> propDelegate;

            if (paramterExpression == null)
            {
                target.KeyUp += (sender, e) =>
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        e.Handled = true;
                        command.Execute(null);
                    }
                };
            }
            else
            {
                // The expression is compiled once, at bind time, and not on every key press.
                propDelegate = paramterExpression.Compile();
                target.KeyUp += (sender, e) =>
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        e.Handled = true;
                        // The delegate runs on each press, so the command gets the control's state
                        // at that moment, such as its current text.
                        command.Execute(propDelegate(target));
                    }
                };
            }
        }

        /// <summary>
        /// Unbinds the specified target which was bound via the binds above.
        /// </summary>
        /// <param name="target">The target.</param>
        public static void Unbind(ButtonEdit target)
        {
            // Control keeps its KeyUp handlers in a list keyed by this private static object. If
            // the field can't be found, Unbind returns without doing anything.
            FieldInfo eventKeyUp = typeof(Control).GetField("EventKeyUp", BindingFlags.NonPublic | BindingFlags.Static);
            if (eventKeyUp == null) return;

            // EventKeyUp is a static field, so GetValue ignores the target argument and returns
            // the shared key.
            object key = eventKeyUp.GetValue(target);
            if (key == null) return;

            PropertyInfo eventsProp = target.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            if (eventsProp == null) return;

            try
            {
                var eventHandlerList = (EventHandlerList)eventsProp.GetValue(target, null);
                // This removes the whole combined delegate stored under the key. Every KeyUp
                // handler on the control is removed, including ones that Bind did not add.
                eventHandlerList.RemoveHandler(key, eventHandlerList[key]);
            }
            catch (Exception)
            {
                // Any failure during removal is written to the console and not rethrown, so the
                // caller never sees it.
                Console.WriteLine(Properties.Resources.UnableToUnbindErrorMessage);
            }
        }
    }
}
