/*
 * Defines a presenter contract that exposes a split view control typed back to this presenter, and
 * is initialised with a target navigation folder node.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptionsMainPage
{
	using CYRETIX.Sequoia.Client.Interface.Services;
	using CYRETIX.Sequoia.Controls.WinForms;

	public interface IStockRemovalExceptionsMainPagePresenter
	{
		#region Public Properties

		/// <summary>
		/// Gets the view.
		/// </summary>
		ISplitViewControl<IStockRemovalExceptionsMainPagePresenter> View { get; }

		#endregion

		#region Public Methods and Operators

		void Initialise(INavigationFolderNode targetNode);

		#endregion
	}
}
