namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
	using CYRETIX.Sequoia.Composite.WinForms.Events;

	/// <summary>
	/// Interface defintion for the stock record editor presenter. This presenter takes care of hosting the stock details,
	/// and stock locations.
	/// </summary>
	public interface IStockRecordEditorHostPresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets the view.
		/// </summary>
		IStockRecordEditorHostView View { get; }

		/// <summary>
		/// Gets the Save command
		/// </summary>
		ICommand Save { get; }

		/// <summary>
		/// Gets the delete command.
		/// </summary>
		ICommand Delete { get; }

		/// <summary>
		/// Gets or sets the lookup depositor command.
		/// </summary>
		ICommand LookupDepositorCommand { get; set; }

		/// <summary>
		/// Gets or sets the ImportWorksheet command
		/// </summary>
		ICommand ImportWorksheet { get; set; }

		/// <summary>
		/// Gets the open job command
		/// </summary>
		ICommand OpenJobCommand { get; }

		/// <summary>
		/// Gets or sets the stock audit report command.
		/// </summary>
		ICommand StockAuditReportCommand { get; set; }

		/// <summary>
		/// Gets or sets the lookup owner command.
		/// </summary>
		ICommand LookupOwnerCommand { get; set; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// opens the entity.
		/// </summary>
		/// <param name="stockReferenceNumber">The stock reference number.</param>
		/// <returns>bool indicates if the processing succeeded or not.</returns>
		bool OpenEntity(string stockReferenceNumber);

		/// <summary>
		/// Creates the duty paid stock.
		/// </summary>
		void CreateDutyPaidStock();

		/// <summary>
		/// Occurs when [closing].
		/// </summary>
		/// <param name="cancel">if set to <c>true</c> [cancel].</param>
		void HostClosing(ref bool cancel);

		/// <summary>
		/// Occurs when [closed].
		/// </summary>
		void HostClosed();

		#endregion
	}
}
