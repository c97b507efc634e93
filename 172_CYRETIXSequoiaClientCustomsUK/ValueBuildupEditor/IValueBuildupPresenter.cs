/*
 * Declares a value build-up presenter that extends the declaration header supplementary presenter
 * with lookup commands for the airport of loading and for freight, allowable, insurance, other
 * charge and VAT adjustment currencies.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.ValueBuildupEditor
{
	using CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor;
	using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
	using CYRETIX.Sequoia.Composite.WinForms.Events;
	using CYRETIX.Sequoia.Composite.WinForms.Views;

	public interface IValueBuildUpPresenter : IDeclarationHeaderSupplementaryControlPresenter
	{
		/// <summary>
		/// Hides the inherited View with one typed as IValueBuildUpView.
		/// </summary>
		new IValueBuildUpView View { get; set; }

        ICommand LookupAirportOfLoadingCommand { get; }

        ICommand LookupFreightChargeCurrencyCommand { get; }

        ICommand LookupAllowableChargeCurrencyCommand { get; }
        
        ICommand LookupInsuranceCurrencyCommand { get; }

        ICommand LookupOtherChargeCurrencyCommand { get; }

        ICommand LookupVatAdjustmentCurrencyCommand { get; }
	}
}
