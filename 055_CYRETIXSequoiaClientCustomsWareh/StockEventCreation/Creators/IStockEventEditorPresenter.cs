namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation.Creators
{
	using CYRETIX.Sequoia.Common.Domain.Events;

	/// <summary>
	/// The contract for the stock event editor presenter.
	/// </summary>
	public interface IStockEventEditorPresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets the view.
		/// </summary>
		object StockEventEditorView { get; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Creates the specified stock lot number.
		/// </summary>
		/// <param name="stockLotNumber">The stock lot number.</param>
		void Create(string stockLotNumber);

		/// <summary>
		/// Opens the specified entity identifier.
		/// </summary>
		/// <param name="stockEvent">The entity identifier.</param>
		void Open(IEntityIdentifier stockEvent);

		#endregion
	}
}
