namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
	using System.Windows.Forms;

	/// <summary>
	/// The view contract for the stock details view. Allowing us to have a detail portion of the stock which is its own 
	/// user control.
	/// </summary>
	public interface IStockDetailsView
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the presenter.
		/// </summary>
		IStockDetailsPresenter Presenter { get; set; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Sets the control to host.
		/// </summary>
		/// <param name="controlToSetInPanel">The control.</param>
		void SetControl(Control controlToSetInPanel);

		#endregion
	}
}
