namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.LookupManager
{
	using System.Windows.Forms;

	using CYRETIX.Sequoia.Composite.WinForms.Events;

	/// <summary>
	/// Defines the interface for a stock item record lookup Manager.
	/// </summary>
	public interface IStockItemRowLookupManager
	{
		#region Public Properties

		/// <summary>
		/// Gets the StockItemRecordLookupCommand.
		/// </summary>
		ICommand StockItemRecordLookupCommand { get; }

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Sets up.
		/// </summary>
		/// <param name="bindingSource">The bindingSource.</param>
		void SetupManager(BindingSource bindingSource);

		#endregion
	}
}
