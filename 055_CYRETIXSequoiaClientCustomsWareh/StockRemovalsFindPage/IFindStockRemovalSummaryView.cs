namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalsFindPage
{
	using System.ComponentModel;

	/// <summary>
	/// Defines the Interface for a Find stock removal summary view.
	/// </summary>
	public interface IFindStockRemovalSummaryView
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
		IFindStockRemovalSummaryPresenter Presenter { get; set; }

		#endregion
	}
}
