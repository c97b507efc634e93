namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordsFindPage
{
	using System.ComponentModel;

	/// <summary>
	/// Defines the interface for a stock item record summary presenter.
	/// </summary>
	public interface IStockRecordSummaryPresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets the view.
		/// </summary>
		IStockRecordSummaryView View { get; }

		/// <summary>
		/// Gets or sets the Data source.
		/// </summary>
		IBindingList DataSource { get; set; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Tells the presenter that the view has been closed
		/// </summary>
		void HostClosed();

		#endregion
	}
}
