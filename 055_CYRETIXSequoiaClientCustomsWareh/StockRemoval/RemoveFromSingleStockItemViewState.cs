namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval
{
	/// <summary>
	/// The view state for <see cref="IRemoveFromSingleStockItemView"/>
	/// </summary>
	public enum RemoveFromSingleStockItemViewState
	{
		/// <summary>
		/// Fully editable
		/// </summary>
		Editable, 

		/// <summary>
		/// Editable with the exception of a few fields
		/// </summary>
		PartiallyEditable, 

		/// <summary>
		/// Non-editable
		/// </summary>
		NotEditable
	}
}
