namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
	using System.ComponentModel;

	using CYRETIX.Sequoia.Client.Interface.Views;
	using CYRETIX.Sequoia.Composite.WinForms.Events;
	using CYRETIX.Sequoia.Composite.WinForms.Views;

	/// <summary>
	/// Provides an IStockItemRecordView specification.
	/// </summary>
	public interface IStockItemRecordEditorView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISequoiaView, ISynchronizeInvoke, IBaseAsynchronousDataView
	{
		#region Public Methods and Operators

		/// <summary>
		/// Sets the AiStatementsControl
		/// </summary>
		/// <param name="controlToSet">The control to set</param>
		void SetAiStatementsControl(object controlToSet);

		/// <summary>
		/// Sets the DocumentsControl
		/// </summary>
		/// <param name="controlToSet">The control to set</param>
		void SetDocumentsControl(object controlToSet);

		/// <summary>
		/// Sets the RemovalsControl
		/// </summary>
		/// <param name="controlToSet">The control to set</param>
		void SetRemovalsControl(object controlToSet);

		/// <summary>
		/// Sets the EventsControl
		/// </summary>
		/// <param name="controlToSet">The control to set</param>
		void SetEventsControl(object controlToSet);

		/// <summary>
		/// Sets up the binding context
		/// </summary>
		/// <param name="viewObject">The object for binding
		/// </param>
		void RefreshBindings(StockItemRecordEditorViewObject viewObject);

		/// <summary>
		/// Sets up the edit mode
		/// </summary>
		/// <param name="editMode">The edit mode
		/// </param>
		void SetEditMode(EditMode editMode);

		/// <summary>
		/// Sets this view's presenter and view object.
		/// </summary>
		/// <param name="presenter">The presenter.</param>
		/// <param name="viewObject">The view object.</param>
		void Setup(IStockItemRecordEditorPresenter presenter, StockItemRecordEditorViewObject viewObject);

		/// <summary>
		/// Validates the attributes on the view.
		/// </summary>
		/// <returns>bool indicating pass/fail</returns>
		bool Validate();

		#endregion
	}
}
