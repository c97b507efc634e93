namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
	using Client.CustomsWarehousing.StockRecordEditor.ViewObjects;

	using Controls.WinForms.ExpandableListControllerView;

	/// <summary>
	/// Provides the contract for the stock declaration view.
	/// </summary>
	public interface IStockDeclarationCombinedDeclarationTypeView
	{
		#region Public Methods and Operators

		/// <summary>
		/// Sets the presenter.
		/// </summary>
		/// <param name="presenter">The presenter.</param>
		void SetPresenter(IStockDeclarationCombinedDeclarationTypePresenter presenter);

		/// <summary>
		/// Sets the binding source for the given presenter
		/// </summary>
		/// <param name="stockDeclarationViewObject">The view object.</param>
		void SetBindingSource(StockDeclarationCombinedDeclarationTypeViewObject stockDeclarationViewObject);

		/// <summary>
		/// Sets the expandable list controller view that represents the ExpandableListControl used to view Other Additions and Deductions
		/// </summary>
		/// <param name="otherAdditionsAndDeductionsView">The at text control.</param>
		void SetOtherAdditionsAndDeductionsListControl(IExpandableListControllerView otherAdditionsAndDeductionsView);

		/// <summary>
		/// Gets called when the view is closed.
		/// </summary>
		void HostClosed();
		#endregion
	}
}
