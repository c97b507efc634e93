namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode
{
	using CYRETIX.Sequoia.Composite.WinForms.Views;

	using Interface.Views;

	/// <summary>
	/// Provides the View contract
	/// </summary>
	public interface IRemoveByProductCodeView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISequoiaView, IBaseAsynchronousDataView
	{
		#region Public Methods and Operators

		/// <summary>
		/// Sets the presenter.
		/// </summary>
		/// <param name="presenter">
		/// The presenter.
		/// </param>
		void SetPresenter(IRemoveByProductCodePresenter presenter);

		/// <summary>
		/// Sets the up viewObjectBindingSource
		/// </summary>
		/// <param name="viewObject">
		/// The view object.
		/// </param>
		void SetBindingSource(object viewObject);

		/// <summary>
		/// Shows the ExportDetailsPanel
		/// </summary>
		/// <param name="show">Whether to show the panel.</param>
		void ToggleExportDetailsPanel(bool show);

		/// <summary>
		/// Sets the value for the destination country
		/// </summary>
		/// <param name="show">Whether to show the destination country.</param>
		void ToggleDestinationCountry(bool show);

		void SetGrid(object gridToHost);

		bool Validate();

		#endregion
	}
}
