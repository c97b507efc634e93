namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor.LookupManager
{
	using System.Windows.Forms;

	using CYRETIX.Sequoia.Composite.WinForms.Events;

	/// <summary>
	/// Defines the interface for an AI statement lookup Manager.
	/// </summary>
	public interface IStockItemRecordAiStatementLookupManager
	{
		#region Public Properties

		/// <summary>
		/// Gets the AiStatementLookupCommand.
		/// </summary>
		ICommand AiStatementLookupCommand { get; }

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
