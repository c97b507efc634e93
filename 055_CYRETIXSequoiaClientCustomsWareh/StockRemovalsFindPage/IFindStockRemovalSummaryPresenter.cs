namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalsFindPage
{
	using System.ComponentModel;

	/// <summary>
	/// Defines the interface for a Find stock removal summary presenter.
	/// </summary>
	public interface IFindStockRemovalSummaryPresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets the view.
		/// </summary>
		IFindStockRemovalSummaryView View { get; }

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
