namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
	using System;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Client.Interface.Services;

	public interface ITemplateSaveDialog : IDisposable
	{
		/// <summary>Shows a dialog, which allows saving a template with a provided name and optionally description.</summary>
		/// <param name="name">The initial name of the template to display.</param>
		/// <param name="description">The initial description of the template to display.</param>
		/// <param name="defaultAccount">The default account that should be used if the template does not have an account associated with it.</param>
		/// <param name="templateType">The template type that the template should be saved under.</param>
		/// <returns>Whether the save was a success and if so, the name and description given by the user.</returns>
		TemplateSaveDialogResult ShowDialog(string name, string description, Account defaultAccount, TemplateType templateType);

		ITemplateSavePresenter Presenter { get; set; }

		/// <summary>Fires the show event with the account provided.</summary>
		/// <param name="account">The account that should be shown as the template account.</param>
		void SetAccount(Account account);

		void Hide();
	}
}
