namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation
{
	using Common.Domain.Events;

	/// <summary>
	/// The stock event creator interface.
	/// </summary>
	public interface IStockEventCreator
	{
		#region Public Properties

		/// <summary>
		/// Gets the display text.
		/// </summary>
		string DisplayText { get; }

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
		/// <param name="entityIdentifier">The entity identifier.</param>
		void Open(IEntityIdentifier entityIdentifier);

		#endregion
	}
}
