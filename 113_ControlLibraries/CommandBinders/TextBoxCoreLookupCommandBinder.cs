using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;

namespace CYRETIX.Sequoia.Controls.WinForms.CommandBinders
{
    public class TextBoxCoreLookupCommandBinder
    {
        /// <summary>
        /// Binds the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="target">The target.</param>
        public static void Bind(ICommand command, TextboxCore target)
        {
            Bind(command, target, (Expression<Func<TextboxCore, object>>) null);
        }

        /// <summary>
        /// Binds the specified command.
        /// </summary>
        /// <typeparam name="R">The type of the parameter to pass to the The ICommand's CanExecute and Execute methods.</typeparam>
        /// <param name="command">The command.</param>
        /// <param name="target">The target.</param>
        /// <param name="paramterExpression">The paramter expression.</param>
        public static void Bind<R>(ICommand command, TextboxCore target, Expression<Func<TextboxCore, R>> paramterExpression)
        {
            Func<TextboxCore, R> propDelegate;
            if (paramterExpression == null)
            {
                target.KeyDown += (sender, e) =>
                                      {
                                          if (e.KeyCode == Keys.OemQuestion)
                                          {
                                              e.Handled = true;
                                              e.SuppressKeyPress = true; //Code Docs: Gets or sets a value indicating whether the key event should be passed on to the underlying control. 
                                              //fix for wait text to appear
                                              var backgroundWorker = new BackgroundWorker();
                                              //to wait for the close using thread sleeping
                                              backgroundWorker.DoWork +=
                                                  (o, args) =>
                                                  Thread.Sleep(250);
                                              backgroundWorker.RunWorkerCompleted +=
                                                  (o, args) =>
                                                      {
                                                          command.Execute(null);
                                                      };
                                              backgroundWorker.RunWorkerAsync();
                                          }
                                      };
            }
            else
            {
                propDelegate = paramterExpression.Compile();
                target.KeyDown += (sender, e) =>
                                      {
                                          if (e.KeyCode == Keys.OemQuestion)
                                          {
                                              e.Handled = true;
                                              e.SuppressKeyPress = true; //Code Docs: Gets or sets a value indicating whether the key event should be passed on to the underlying control. 

                                              //fix for wait text to appear
                                              var backgroundWorker = new BackgroundWorker();
                                              //to wait for the close using thread sleeping
                                              backgroundWorker.DoWork += (o, args) => Thread.Sleep(250);
                                              backgroundWorker.RunWorkerCompleted += (o, args) => command.Execute(propDelegate(target));
                                              backgroundWorker.RunWorkerAsync();
                                          }
                                      };
            }
        }

        /// <summary>
        /// Unbinds the specified target which was bound via the Bind methods.
        /// </summary>
        /// <param name="target">The target.</param>
        public static void Unbind(TextboxCore target)
        {
            FieldInfo eventKeyDown = typeof (Control).GetField("EventKeyDown",
                                                               BindingFlags.NonPublic | BindingFlags.Static);
            if (eventKeyDown == null) return;
            object key = eventKeyDown.GetValue(target);
            if (key == null) return;
            PropertyInfo eventsProp = target.GetType().GetProperty("Events",
                                                                   BindingFlags.NonPublic | BindingFlags.Instance);
            if (eventsProp == null) return;
            try
            {
                var eventHandlerList =
                    (EventHandlerList) eventsProp.GetValue(target, null);
                Delegate handlers = eventHandlerList[key];
                if (handlers != null)
                {
                    foreach (Delegate handler in handlers.GetInvocationList())
                    {
                        Type owner = handler.Method.DeclaringType;
                        if (owner == typeof (TextBoxCoreLookupCommandBinder) ||
                            (owner != null && owner.DeclaringType == typeof (TextBoxCoreLookupCommandBinder)))
                        {
                            eventHandlerList.RemoveHandler(key, handler);
                        }
                    }
                }
            }
            catch (Exception)
            {
                Console.WriteLine(Properties.Resources.UnableToUnbindErrorMessage);
            }
        }
    }
}
