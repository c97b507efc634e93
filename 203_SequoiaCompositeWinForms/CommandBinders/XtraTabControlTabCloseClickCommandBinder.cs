#region

using System;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraTab;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.CommandBinders
{
	/// <summary>
	/// A utility to attach a <see cref="ICommand"/> to a <see cref="XtraTabControl.CloseButtonClick"/> event.
	/// </summary>
	public static class XtraTabControlTabCloseClickCommandBinder
	{
		/// <summary>
		/// Attach a command object to a <see cref="XtraTabControl.CloseButtonClick"/> object.
		/// </summary>
		/// <param name="command">The command object.</param>
		/// <param name="target">The <see cref="XtraTabControl"/> object we will control.</param>
		public static void Bind(ICommand command, XtraTabControl target)
		{
			target.CloseButtonClick += (sender, e) => command.Execute(null);
		}

		/// <summary>
		/// Attach a command object to a <see cref="XtraTabControl.CloseButtonClick"/> object.
		/// </summary>
		/// <param name="command">The command object.</param>
		/// <param name="target">The <see cref="XtraTabControl"/> object we will control.</param>
		/// <param name="paramterExpression">The expression used to generate the parameter for the command.</param>
		public static void Bind<TResult>(ICommand command, XtraTabControl target, Expression<Func<XtraTabControl, TResult>> paramterExpression)
		{
			var propDelegate = paramterExpression.Compile();

			target.CloseButtonClick += (sender, e) => command.Execute(propDelegate(target));
		}
	}
}
