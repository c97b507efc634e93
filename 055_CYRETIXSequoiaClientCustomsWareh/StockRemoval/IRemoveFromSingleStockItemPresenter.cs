namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval
{
	using Common.Domain.Events;

	using Composite.WinForms.Events;

	using Interface.Services;
	using Interface.Views;

	/// <summary>
	/// Provides the contract for the remove from single item
	/// </summary>
	public interface IRemoveFromSingleStockItemPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
	{
		#region Properties

		/// <summary>
		/// Gets the view object.
		/// </summary>
		System.ComponentModel.INotifyPropertyChanged ViewObject { get; }

		/// <summary>
		/// Gets the real accept command
		/// </summary>
		ICommand RealAcceptCommand { get; }

		/// <summary>
		/// Gets or sets the Lookup customer command
		/// </summary>
		ICommand LookupCustomerCommand { get; set; }

		/// <summary>
		/// Gets or sets the lookup destination country command
		/// </summary>
		ICommand LookupDestinationCountryCommand { get; set; }

		/// <summary>
		/// Gets or sets the lookup Sales In warehouse Currency command
		/// </summary>
		ICommand LookupSalesInWarehouseCurrencyCommand { get; set; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Creates the entity.
		/// </summary>
		/// <param name="stockLotNumber">
		/// The stock lot number.
		/// </param>
		void CreateEntity(string stockLotNumber);

		/// <summary>
		/// Opens the entity.
		/// </summary>
		/// <param name="removalIdentifier">
		/// The removal Identifier.
		/// </param>
		void OpenEntity(IEntityIdentifier removalIdentifier);

		/// <summary>
		/// Hosts the closed.
		/// </summary>
		void HostClosed();

		#endregion
	}
}
