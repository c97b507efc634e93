namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptions
{
	using System.ComponentModel;

	/// <summary>
	/// Defines the Interface for a stock removal exception summary view.
	/// </summary>
	public interface IStockRemovalExceptionsSummaryView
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
		IStockRemovalExceptionsSummaryPresenter Presenter { get; set; }

		#endregion
	}
}
