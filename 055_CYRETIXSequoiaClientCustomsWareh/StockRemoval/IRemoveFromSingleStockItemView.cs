namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval
{
	using System.ComponentModel;

	using Interface.Views;

	/// <summary>
	/// Defines the view for removing from a single stock item.
	/// </summary>
	public interface IRemoveFromSingleStockItemView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView
	{
		#region Public Methods and Operators

		/// <summary>
		/// Sets the presenter.
		/// </summary>
		/// <param name="presenter">
		/// The presenter to be set.
		/// </param>
		void SetPresenter(IRemoveFromSingleStockItemPresenter presenter);

		/// <summary>
		/// Validates the view.
		/// </summary>
		/// <returns>
		/// A bool indicating if the fields on the form are valid.
		/// </returns>
		bool Validate();

		/// <summary>
		/// Toggles the visibility of the controls associated with a duty paid stock
		/// </summary>
		/// <param name="hide">
		/// The value indicating whether to hide or show the controls.
		/// </param>
		void ToggleDutyPaidControls(bool hide);

		#endregion
	}
}
