namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
	using Composite.WinForms.Events;

	/// <summary>
	/// Interface definition for a stock details presenter. Stock details being everything that's being shown in the top
	/// portion of the window containing the stock, this includes details such as the stock lot number, etc.
	/// 
	/// The detail part of the page is independent of the declarations and locations tabs, and can be split off into a
	/// user control and hosted in the view as necessary.
	/// </summary>
	public interface IStockDetailsPresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets the view.
		/// </summary>
		IStockDetailsView View { get; }

		/// <summary>
		/// Gets the command to remove stock.
		/// </summary>
		ICommand RemoveStockCommand { get; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Tells the presenter to setup with this stock
		/// </summary>
		/// <param name="stockRecord">The stock record to use</param>
		void SetupPresenter(StockRecordViewObject stockRecord);

		/// <summary>
		/// Tells the presenter that the host has-closed.
		/// </summary>
		void HostClosed();

		/// <summary>
		/// Asks the stock details to rebuild itself. This is used after a save.
		/// </summary>
		void RebuildItems();

		#endregion
	}
}
