/*
 * Actions the view calls on the presenter to add translators and to link, unlink and show
 * customers, on top of the hosted-presenter contract.
 */
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Worksheet.Mmc
{
	public interface IWorksheetRegistrationPresenter : IMmcHostedPresenter
	{
		void AddCustomer();
		void AddNewTranslator();
		void SelectedTranslatorChanged(object selectedTranslator);
		void RemoveCustomer(object selectedCustomer);
	}
}
