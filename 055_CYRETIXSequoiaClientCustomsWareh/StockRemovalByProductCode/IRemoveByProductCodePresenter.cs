namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode
{
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	using Sequoia.Client.Interface.Views;

	/// <summary>
	/// Provides the presneter contract
	/// </summary>
	public interface IRemoveByProductCodePresenter : IBaseAsynchronousDataViewPresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets create removals command.
		/// </summary>
		ICommand CreateRemovalsCommand { get; }

		/// <summary>
		/// Gets the lookup depositor command.
		/// </summary>
		ICommand LookupDepositorCommand { get; }

		/// <summary>
		/// Gets the lookup owner command.
		/// </summary>
		ICommand LookupOwnerCommand { get; }

		/// <summary>
		/// Gets the lookup destination country command.
		/// </summary>
		ICommand LookupDestinationCountryCommand { get; }

		/// <summary>
		/// Gets the lookup sale in warehouse currency command.
		/// </summary>
		ICommand LookupSaleInWarehouseCurrencyCommand { get; }

		/// <summary>
		/// Gets the lookup product code command.
		/// </summary>
		ICommand LookupProductCodeCommand { get; }

		/// <summary>
		/// Gets the clear form command.
		/// </summary>
		ICommand ClearFormCommand { get; }

		/// <summary>
		/// Gets the close form command.
		/// </summary>
		ICommand CloseFormCommand { get; }

		/// <summary>
		/// Gets the view.
		/// </summary>
		IRemoveByProductCodeView View { get; }

		/// <summary>
		/// Gets the clear lookup depositor command.
		/// </summary>
		ICommand ClearLookupDepositorCommand { get; }

		/// <summary>
		/// Gets the clear lookup owner command.
		/// </summary>
		ICommand ClearLookupOwnerCommand { get; }

		/// <summary>
		/// Gets the set product code command.
		/// </summary>
		ICommand SetProductCodeCommand { get; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Opens this instance.
		/// </summary>
		void Open();

		/// <summary>
		/// Hosts the closed.
		/// </summary>
		void HostClosed();

		#endregion
	}
}
