/*
 * Declares the presenter paired with ISupervisingOfficeControl. It exposes the view and commands
 * to look up name and country, add an office and clear the office data, and it takes binding,
 * persistence and list conversion services from its caller.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
	using System.Windows.Forms;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	public interface ISupervisingOfficePresenter
	{
		/// <summary>
		/// Get-only here, while the view's Presenter property is settable.
		/// </summary>
		ISupervisingOfficeControl View { get; }

		ICommand LookupSpoffName { get; }

		ICommand AddQuasalixSupervisingOfficeCommand { get; set; }

		ICommand LookupSpoffCountry { get; set; }
		
		/// <summary>Command to clear the data from the Supervising Office</summary>
		ICommand ClearSupervisingOfficeCommand { get; }

		void SetBindingSource(BindingSource bindingSource);

		void HostClosed();

		void SetupPresenter(IPersistenceController persistenceController, IListConverterService listConverterService);

		void SetReadOnly(bool readOnly);
	}
}
