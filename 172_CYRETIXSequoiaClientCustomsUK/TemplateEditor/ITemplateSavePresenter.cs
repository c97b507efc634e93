namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

	public interface ITemplateSavePresenter
	{
	    ICommand LookupAccountCommand { get; set; }

        IPersistenceController PersistenceController { get; set; }

        /// <summary>Shows a dialog, which allows saving a template with a provided name and optionally description.</summary>
        /// <param name="name">The initial name of the template to display.</param>
        /// <param name="accountName">The default account that should be used if the template does not have an account associated with it.</param>
        /// <param name="description">The initial description of the template to display.</param>
        /// <param name="templateType">The template type that the template should be saved under.</param>
        /// <returns>Whether the save was a success and if so, the name and description entered by the user.</returns>
        TemplateSaveDialogResult ShowSaveDialog(string name, Account accountName, string description, TemplateType templateType);

	    void GetAccount(string accountName);
	}
}
