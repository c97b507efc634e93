namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
	using System.Windows.Forms;
	using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
	using CYRETIX.Sequoia.Client.Interface.Services;
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	public interface IPremisesSupervisingOfficePresenter
	{
        /// <summary>Gets a reference to the view.</summary>
        IPremisesSupervisingOfficeControl View { get; }


        /// <summary>Command to clear the data from the Premises</summary>
        ICommand ClearPremisesCommand { get; }

		/// <summary>Command to get the Premises Country for lookup search</summary>
		ICommand LookupPremisesCountry { get; }

		/// <summary>Command to get the Premises Name for lookup search</summary>
		ICommand LookupPremisesName { get; }

		/// <summary>Command to get the Premises Identity field for lookup search</summary>
		ICommand LookupPremisesIdentity { get; }

		/// <summary>Command to get the SPOFF Name for lookup search</summary>
		ICommand LookupSpoffName { get; }

        /// <summary>Command to add a QUASALIXLinkedSPOFFAddress to the spoff search control</summary>
		ICommand AddQuasalixSupervisingOfficeCommand { get; set; }

		ICommand LookupSpoffCountry { get; set; }

        /// <summary>Command to clear the data from the Supervising Office</summary>
		ICommand ClearSupervisingOfficeCommand { get; }

		/// <summary>Sets the binding with the View.</summary>
		void SetPremisesBindingSource(BindingSource bindingSource);

		/// <summary>Sets the binding with the View.</summary>
		void SetSupervisingOfficeBindingSource(BindingSource bindingSource);

		/// <summary>Sets up the presenter.</summary>
		void SetupPresenter(IPersistenceController persistenceController, ILookupDialogService lookupDialogService, IListConverterService listConverterService);

		/// <summary>To be called when the host is closed</summary>
		void HostClosed();
		
		/// <summary>Sets the read-only state of the controls.</summary>
		void SetReadOnly(bool readOnly);
		
		/// <summary>Determines whether [is premises id country valid] [the specified premises id].</summary>
		/// <param name="premisesId">The premises id to check.</param>
		bool IsPremisesIdCountryValid(string premisesId);

		/// <summary>Sets the visibility of the controls on the view based on the declaration type.</summary>
		void ShowWarehouseControls(bool show);

		/// <summary>Updates the publicised premieses list.</summary>
		void UpdateLookupList(string text);

		/// <summary>
		/// Sets the declaration binding source, ready to be passed to the sub premieses/supervising office control presenters
		/// </summary>
		void SetDeclarationBindingSource(BindingSource bindingSource);

		/// <summary>
		/// Set the position of the lookup list.
		/// </summary>
		void SetLookupListPosition(string customsWarehouseSiteShortCode);
	}
}
