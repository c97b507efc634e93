namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	/// <summary>
	/// Provides the presenter contract for the associated view, <see cref="IStockItemRecordEditorView"/>.
	/// </summary>
	public interface IStockItemRecordEditorPresenter
	{
		#region Properties

		/// <summary>
		/// Gets a reference to the View for this presenter
		/// </summary>
		IStockItemRecordEditorView View { get; }

		/// <summary>
		/// Gets the Save command
		/// </summary>
		ICommand Save { get; }

		/// <summary>
		/// Gets the command which open the commodity code lookup
		/// </summary>
		ICommand LookupCommodityCodeCommand { get; }

		/// <summary>
		/// Gets the command which opens the country of origin lookup
		/// </summary>
		ICommand LookupOriginCountryCommand { get; }

		/// <summary>
		/// Gets the command which opens the preferential country of origin lookup
		/// </summary>
		ICommand LookupPreferentialOriginCountryCommand { get; }

		/// <summary>
		/// Gets the command which opens the currency lookup.
		/// </summary>
		ICommand LookupCurrencyCommand { get; }

		/// <summary>
		/// Gets the command which opens the preference code lookup
		/// </summary>
		ICommand LookupPreferenceCodeCommand { get; }

		/// <summary>
		/// Gets or sets the open stock header command
		/// </summary>
		ICommand OpenStockHeader { get; set; }

		/// <summary>
		/// Gets the command which opens the vat rate lookup
		/// </summary>
		ICommand LookupVatRateCodeCommand { get; }

		/// <summary>
		/// Gets or sets the open job command
		/// </summary>
		ICommand OpenJobCommand { get; set; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// opens the entity.
		/// </summary>
		/// <param name="stockLotNumber">The stock lot number.</param>
		/// <returns>bool indicates if the processing succeeded or not.</returns>
		bool OpenEntity(string stockLotNumber);

		/// <summary>
		/// Called on closing
		/// </summary>
		/// <param name="cancel">Flag to stop the form from closing.</param>
		void HostClosing(ref bool cancel);

		/// <summary>
		/// Called on closed
		/// </summary>
		void HostClosed();

		#endregion
	}
}
