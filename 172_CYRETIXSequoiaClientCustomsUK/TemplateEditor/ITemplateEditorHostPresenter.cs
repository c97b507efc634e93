namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
	using System.Collections.Generic;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	public interface ITemplateEditorHostPresenter
	{
		ITemplateEditorHostView View { get; set; }

		/// <summary>Create a new template that will be based on the information passed in the collection of objects.</summary>
		/// <param name="declarationType">The declaration type to be used when creating the new template.</param>
		/// <param name="objectsToCreateFrom">The objects that will be use to create the new template.</param>
		/// <returns>The template summary of the template that has been created.</returns>
		BusinessObjectSummary NewTemplate(string declarationType, IEnumerable<object> objectsToCreateFrom);

		/// <summary>Open a template from the supplied template summary if possible.</summary>
		/// <param name="template">The summary of the template that should be opened.</param>
		/// <returns><code>true</code> if the template was opened; otherwise <code>false</code>.</returns>
		bool OpenTemplate(Template template);

		ICommand SaveCommand { get; set; }

		ICommand SaveAsCommand { get; set; }

		ICommand DeleteCommand { get; set; }

		ICommand NewCommand { get; set; }

		ICommand CreateDeclarationCommand { get; set; }

		/// <summary>Handles the host closing event, setting the cancel flag if required.</summary>
		/// <param name="cancel">The cancel flag that is to be set if the closing event needs to be stopped.</param>
		void HostClosing(ref bool cancel);

		/// <summary>Handles the host closed event, unsubscribing from any events as required.</summary>
		void HostClosed();
	}
}
