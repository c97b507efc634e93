using System;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Composite.WinForms.Events
{
	/// <summary>
	/// Represents a wrapper to a command.
	/// </summary>
	/// <remarks>
	/// Commands describe an action or method that can be fired of
	/// by any control that represents those actions.  
	/// <para/>
	/// Here's what we do:
	/// <list type="bullet">
	/// <item><description>Create a Command.</description></item>
	/// <item><description>Attach it to a control by using <see cref="BarItemClickedCommandBinder"/>.</description></item>
	/// <item><description>Attach a method to the command.</description></item>
	/// <item><description>When the event handler fires, the bound command knows which method to fire.</description></item>
	/// </list>
	/// </remarks>
	public interface ICommand : IDisposable
	{
		bool CanExecute(object parameter);
		void Execute(object parameter);
		event EventHandler CanExecuteChanged;
		IUnityContainer UnityContainer { get; }
		string ActionUri { get; }
	}
}
