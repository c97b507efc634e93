namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
	using Client.CustomsWarehousing.StockRecordEditor.ViewObjects;

	/// <summary>
	/// Provides functions to manage the declaration value build up and authorised value farmout
	/// </summary>
	public interface IStockDeclarationValueBuildUpManager
	{
		#region Methods

		/// <summary>
		/// Manages the controls passed.
		/// </summary>
		/// <param name="viewObject">The view object associated with the sale.</param>
		void Manage(StockDeclarationCombinedDeclarationTypeViewObject viewObject);

		/// <summary>
		/// Asks for subscription removal
		/// </summary>
		void TearDown();

		#endregion
	}
}
