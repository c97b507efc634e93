namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation
{
	using Interface.Services;

	using CYRETIX.Sequoia.Composite.WinForms.Events;

	/// <summary>
	/// The stock event creation dialog presenter contract.
	/// </summary>
	public interface ICreateStockEventDialogPresenter : IModalDialogPresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets the ReturnValueSelected Command
		/// </summary>
		ICommand ReturnValueSelectedCommand { get; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Tells the presenter that the host has closed.
		/// </summary>
		void HostClosed();

		/// <summary>
		/// Shows the dialog.
		/// </summary>
		/// <param name="stockLotNumber">The stock lot number to use to create stock events</param>
		void ShowDialog(string stockLotNumber);

		#endregion
	}
}
