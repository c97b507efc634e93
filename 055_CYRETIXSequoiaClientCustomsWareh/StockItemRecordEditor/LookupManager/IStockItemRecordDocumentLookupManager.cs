namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor.LookupManager
{
	using System.Windows.Forms;

	using Composite.WinForms.Events;

	/// <summary>
	/// Defines the interface for a document lookup Manager.
	/// </summary>
	public interface IStockItemRecordDocumentLookupManager
	{
		#region Public Properties

		/// <summary>
		/// Gets the LookupCommand.
		/// </summary>
		ICommand LookupCommand { get; }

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
