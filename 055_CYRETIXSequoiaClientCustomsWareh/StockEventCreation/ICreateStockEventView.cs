namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation
{
	using System.Collections.Generic;

	/// <summary>
	/// The create stock event view contract.
	/// </summary>
	public interface ICreateStockEventView
	{
		#region Public Methods and Operators

		/// <summary>
		/// Gets the selected text.
		/// </summary>
		/// <returns>The selected text.</returns>
		string GetSelectedText();

		/// <summary>
		/// Sets the display values.
		/// </summary>
		/// <param name="createStockEventDialogPresenter">The create stock event dialog presenter.</param>
		/// <param name="displayValues">The display values.</param>
		void SetDisplayValues(
			ICreateStockEventDialogPresenter createStockEventDialogPresenter, 
			List<string> displayValues);

		#endregion
	}
}
