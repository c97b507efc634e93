#region

using System;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.CommandBinders
{
    /// <summary>
    /// A utility to attach a <see cref="ICommand"/> to a <see cref="MRUEdit"/>.
    /// </summary>
    public class MruEditLookupKeyPressCommandBinder
    {
        /// <summary>
        /// Attach a command object to a <see cref="MRUEdit"/> object to be executed 
        /// when the user hits DialogPopupCharacter while the control has focus.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="MRUEdit"/> object we will control.</param>
        public static void Bind(ICommand command, MRUEdit target)
        {
            Bind<object>(command, target, null);
        }

        /// <summary>
        /// Attach a command object to a <see cref="MRUEdit"/> object to be executed 
        /// when the user hits DialogPopupCharacter while the control has focus.
        /// </summary>
        /// <param name="command">The command object.</param>
        /// <param name="target">The <see cref="MRUEdit"/> object we will control.</param>
        /// <param name="paramterExpression">The expression used to generate the parameter for the command.</param>
        public static void Bind<R>(ICommand command, MRUEdit target, Expression<Func<ButtonEdit, R>> paramterExpression)
        {
            if (paramterExpression == null)
            {
                target.KeyPress += (sender, e) =>
                                   {
                                       if (e.KeyChar == CommandBinderConstants.DialogPopupCharacter)
                                       {
                                           e.Handled = true;
                                           command.Execute(null);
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
                                           command.Execute(propDelegate(target));
                                       }
                                   };
            }

        }
    }
}
