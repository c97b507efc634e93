namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordsFindPage
{
	using Controls.WinForms;

	using Composite.WinForms.Events;

	/// <summary>
	/// Thw entry point into  the Find Warehouse Stock presenter. This is where searches are initiated and the resulting
	/// <see cref="IStockRecordSummaryPresenter"/> is shown on screen.
	/// </summary>
	internal interface IFindWarehouseStockRecordPresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the view.
		/// </summary>
		IQueryHostSplitViewControl<IFindWarehouseStockRecordPresenter> View { get; set; }

		/// <summary>
		/// Gets or sets the Duty and VAT Liability Report command.
		/// </summary>
		ICommand DutyVatLiabilityReportCommand { get; set; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Tells us to setup with this caption.
		/// </summary>
		/// <param name="caption">The caption.</param>
		/// <param name="title">The title.</param>
		void Initialise(string caption, string title); 

		#endregion
	}
}
