using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
	/// <summary>
	/// Defines the behaviour expected of Declaration UCR presenters.
	/// </summary>
	public interface IDeclarationUcrCreationPresenter : IModalDialogPresenter
	{
		/// <summary>
		/// Sets the fields on the view with the values from the declaration
		/// </summary>
		/// <param name="declaration"></param>
		void PopulateDeclarationUcr(Declaration declaration);

		/// <summary>
		/// Gets or sets the command executed when the user accepts the UCR and proceeds.
		/// </summary>
		ICommand AcceptChangesCommand { get; set; }

		/// <summary>
		/// Gets or sets the command executed when the user cancels the creation of a UCR.
		/// </summary>
		ICommand CancelChangesCommand { get; set; }
	}
}
