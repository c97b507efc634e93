/*
 * User control that holds the goods-in toolbar above a content area that can be swapped. Assigning
 * Presenter binds the four toolbar buttons to the presenter's commands, and the presenter later
 * calls SetDisplayView to put its grid or blank-summary label under the toolbar.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Erts.ReceiptsSummary
{
	public partial class ReceiptSummaryView : UserControl, IReceiptSummaryView
	{
		#region Member variables
		private IReceiptSummaryPresenter m_Presenter;
		#endregion

		#region Construction

		public ReceiptSummaryView()
		{
			InitializeComponent();
		}

		#endregion

		#region IReceiptSummaryView Members

		public IReceiptSummaryPresenter Presenter
		{
			get { return m_Presenter; }
			set
			{
				m_Presenter = value;
				OnPresenterSet();
			}
		}

		/// <summary>
		/// Walks the controls backwards so a removal does not shift the ones still to be visited,
		/// and keeps the bar dock controls so the toolbar survives each swap.
		/// </summary>
		public void SetDisplayView(Control control)
		{
			SuspendLayout();
			for(int i = Controls.Count; i > 0; i--)
			{
				if (!(Controls[i - 1] is DevExpress.XtraBars.BarDockControl))
				{
					Controls.Remove(Controls[i - 1]);
				}
			}
			Controls.Add(control);
			control.Dock = DockStyle.Fill;
			ResumeLayout(true);
		}

		#endregion

		#region Helper Methods

		private void OnPresenterSet()
		{
			BarItemClickedCommandBinder.Bind(Presenter.NewReceiptCommand, btnNew);
			BarItemClickedCommandBinder.Bind(Presenter.PrintReceiptSummaryListCommand, btnPrint, b => Presenter.DisplayRecords);
			BarItemClickedCommandBinder.Bind(Presenter.PreviewReceiptSummaryListCommand, btnPreview, b => Presenter.DisplayRecords);
			BarItemClickedCommandBinder.Bind(Presenter.AmendReceiptCommand, btnAmendReceipt, b => Presenter.DisplayRecords);
		}

		#endregion
	}
}
