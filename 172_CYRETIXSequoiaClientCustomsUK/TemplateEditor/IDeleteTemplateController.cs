namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
	using CYRETIX.Sequoia.Client.Interface.Services;

	public interface IDeleteTemplateController
	{
		IMessageBoxService MessageBoxService { get; set; }

		IPersistenceController PersistenceController { get; set; }

		/// <summary>Delete the supplied template.</summary>
		/// <param name="template">The template to be deleted.</param>
		/// <returns>True if the template was deleted; otherwise, false.</returns>
		bool DeleteTemplate(Template template);

		/// <summary>Delete the supplied favourite template.</summary>
		/// <param name="template">The template favourite to be deleted.</param>
		/// <returns>True if the favourite template was deleted; otherwise, false.</returns>
		bool DeleteFavourite(Template template);
	}
}
