namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
	using Composite.WinForms.Events;

	/// <summary>
	/// Defines the interface for the stock declaration presenter.
	/// </summary>
	public interface IStockDeclarationCombinedDeclarationTypePresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the view.
		/// </summary>
		IStockDeclarationCombinedDeclarationTypeView View { get; set; }

		/// <summary>
		/// Gets the dispatch country lookup command.
		/// </summary>
		ICommand DispatchCountryLookupCommand { get; }

		/// <summary>
		/// Gets the invoice total currency lookup command.
		/// </summary>
		ICommand InvoiceTotalCurrencyLookupCommand { get; }

		/// <summary>
		/// Gets the delivery term lookup command.
		/// </summary>
		ICommand DeliveryTermLookupCommand { get; }

		/// <summary>
		/// Gets the delivery term un locode lookup command.
		/// </summary>
		ICommand DeliveryTermUnLocodeLookupCommand { get; }

		/// <summary>
		/// Gets the border transport country lookup command.
		/// </summary>
		ICommand BorderTransportCountryLookupCommand { get; }

		/// <summary>
		/// Gets the airport of loading lookup command.
		/// </summary>
		ICommand AirportOfLoadingLookupCommand { get; }

		/// <summary>
		/// Gets the total freight charges currency lookup command.
		/// </summary>
		ICommand TotalFreightChargesCurrencyLookupCommand { get; }

		/// <summary>
		/// Gets the allowable discount currency lookup command.
		/// </summary>
		ICommand AllowableDiscountCurrencyLookupCommand { get; }

		/// <summary>
		/// Gets the insurance currency lookup command.
		/// </summary>
		ICommand InsuranceCurrencyLookupCommand { get; }

		/// <summary>
		/// Gets the other charges currency lookup command.
		/// </summary>
		ICommand OtherChargesCurrencyLookupCommand { get; }

		/// <summary>
		///  Gets the exporter lookup command
		/// </summary>
		ICommand ExporterLookupCommand { get; }

		/// <summary>
		///  Gets the VAT adjustment currency lookup
		/// </summary>
		ICommand VatAdjustmentCurrencyLookupCommand { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Sets the presenter.
		/// </summary>
		/// <param name="stockRecordViewObject">The stock record view object.</param>
		void SetPresenter(StockRecordViewObject stockRecordViewObject);

		/// <summary>
		/// Allows the presenter and view to release their respective resources
		/// </summary>		
		void TearDown();

		#endregion
	}
}
