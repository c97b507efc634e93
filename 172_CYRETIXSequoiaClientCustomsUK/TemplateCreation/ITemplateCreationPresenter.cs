namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation
{
	using System.Collections.Generic;
	using CYRETIX.Sequoia.Client.Interface.Services;
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	public interface ITemplateCreationPresenter : IModalDialogPresenter
	{
		/// <summary>
		/// Shows the template creation dialog, using the declaration
		/// as the source for the new template.
		/// </summary>
		MessageDialogResult ShowDialog(IEnumerable<object> objectToCreateFrom);

		ICommand CreateNewBlankTemplateCommand { get; }
	}
}
