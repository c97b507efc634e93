namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
	using Composite.WinForms.Views;

	using System.Windows.Forms;

	using Interface.Views;

	/// <summary>
	/// Interface definition for the stock record editor view.
	/// </summary>
	public interface IStockRecordEditorHostView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISequoiaView
	{
		#region Public Methods and Operators

		/// <summary>
		/// Hides the declaration and debit note tabs as dictated by the logic centralisation.
		/// </summary>
		void HideDeclarationTab();

		/// <summary>
		/// Sets the combined declaration control.
		/// </summary>
		/// <param name="contrlToSet">The contrl to set.</param>
		void SetCombinedDeclarationControl(Control contrlToSet);

		/// <summary>
		/// Sets up the details control.
		/// </summary>
		/// <param name="controlToSet">The control set.</param>
		void SetStockDetailsControl(Control controlToSet);

		/// <summary>
		/// Sets in read only mode.
		/// </summary>
		/// <param name="editMode">The edit Mode.</param>
		void SetReadOnly(EditMode editMode);

		/// <summary>
		/// Sets this view's presenter, view object and if this is a new stock.
		/// </summary>
		/// <param name="presenter">The presenter.</param>
		/// <param name="viewObject">The view object.</param>
		void Setup(IStockRecordEditorHostPresenter presenter, object viewObject);

		/// <summary>
		/// Validates the attributes on the view.
		/// </summary>
		/// <returns>bool indicating pass/fail</returns>
		bool Validate();

        /// <summary>
        /// Enables owner on the screen from the centralised logic.
        /// </summary>
        void EnableOwner();

        /// <summary>
        /// Enables the warehouse authorisation fields from the centralised logic.
        /// </summary>
        void EnableWarehouseAuthorisation();

        /// <summary>
        /// Enables the warehouse sites from the centralised logic.
        /// </summary>
        void EnableWarehouseSites();

		#endregion
	}
}
