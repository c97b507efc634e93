namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptions
{
	using System.ComponentModel;

	/// <summary>
	/// Defines the interface for a stock removal exception summary presenter.
	/// </summary>
	public interface IStockRemovalExceptionsSummaryPresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets the view.
		/// </summary>
		IStockRemovalExceptionsSummaryView View { get; }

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
