namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalsFindPage
{
	using Controls.WinForms;

	/// <summary>
	/// Thw entry point into  the Find Stock removal presenter. This is where searches are initiated and the resulting
	/// summary is shown on screen.
	/// </summary>
	internal interface IFindStockRemovalsPresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the view.
		/// </summary>
		IQueryHostSplitViewControl<IFindStockRemovalsPresenter> View { get; set; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Tells the presenter this is how it is to be setup.
		/// </summary>
		/// <param name="caption">The caption.</param>
		/// <param name="title">The title.</param>
		void Initialise(string caption, string title); 

		#endregion
	}
}
