namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockAdjustmentEditor
{
	using System.ComponentModel;

	using Common.Domain.Entities.CustomsWarehouse;
	using CYRETIX.Sequoia.Composite.WinForms.Views;

	using Sequoia.Client.Interface.Views;

	/// <summary>
	/// The contract for the view associated with the <see cref="IStockAdjustmentEventPresenter"/> presenter.
	/// </summary>
	public interface IStockAdjustmentEventView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISequoiaView, ISynchronizeInvoke
	{
		#region Properties

		/// <summary>
		/// Gets or sets a reference to the presenter.
		/// </summary>
		IStockAdjustmentEventPresenter Presenter { get; set; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Sets up the bindings for the edit view.
		/// </summary>
		/// <param name="stockEventToShow">The stock adjustment event to be bound to the view.</param>
		void SetBinding(IStockRecordEvent stockEventToShow);

		/// <summary>
		/// Sets up the view in read only mode or edit mode.
		/// </summary>
		/// <param name="editMode">The edit mode.</param>
		void SetEditMode(EditMode editMode);

		/// <summary>
		/// Validates the fields on the view.
		/// </summary>
		/// <returns>A bool indicating if the fields are valid.</returns>
		bool Validate();

		#endregion
	}
}
