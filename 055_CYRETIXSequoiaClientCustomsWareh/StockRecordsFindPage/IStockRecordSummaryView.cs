namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordsFindPage
{
	using System.ComponentModel;

	/// <summary>
	/// Defines the Interface for a stock item record summary view.
	/// </summary>
	public interface IStockRecordSummaryView
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the height.
		/// </summary>
		int Height { get; set; }

		/// <summary>
		/// Gets or sets the Datasource.
		/// </summary>
		IBindingList DataSource { get; set; }

		/// <summary>
		/// Gets or sets the presenter.
		/// </summary>
		IStockRecordSummaryPresenter Presenter { get; set; }

		#endregion
	}
}
