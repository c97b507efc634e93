/*
 * Declares a template creation view that holds its presenter and is given the
 * ITemplateCreationInfo entries to offer.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateCreation
{
	using System.Collections.Generic;

	public interface ITemplateCreationView
	{
		ITemplateCreationPresenter Presenter { get; set; }

		void SetAvailableTemplates(IList<ITemplateCreationInfo> availableTemplates);
	}
}
