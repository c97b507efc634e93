/*
 * Provides the layout for the job search dialog. It docks the presenter's split view into a panel,
 * binds the OK button to the presenter's accept-changes command, and returns a set of key/value
 * hints describing the caption, size and window buttons for whatever hosts the view.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Shipment;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
	public partial class UnassignedJobsSearchView : UserControl, IUnassignedJobSearchView
	{
		private IUnassignedJobSearchPresenter m_Presenter;
		
		public UnassignedJobsSearchView()
		{
			InitializeComponent();
		}

		#region IUnassignedJobSearchView Members

		public IViewInfo GetViewInfo()
		{
			IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Add Job(s)");
			// The requested size and the minimum size are given the same 700 by 500 value.
			viewInfo.Add("info://requestedSize", new Size(700, 500));
			viewInfo.Add("info://viewTypeName", "UnassignedJobView");
			viewInfo.Add("info://minimumSize", new Size(700, 500));
			viewInfo.Add("info://showMinimiseBox", false);
			viewInfo.Add("info://showMaximiseBox", false);
			viewInfo.Add("info://showInTaskBar", true);

			return viewInfo;
		}

		public void SetSplitViewControl(Control splitViewControl)
		{
			// Clearing first leaves only one split view in the panel if this is called again. Fill
			// docking lets it resize with the panel, which is anchored on all four sides.
			pnlSplitViewContainer.Controls.Clear();
			pnlSplitViewContainer.Controls.Add(splitViewControl);
			splitViewControl.Dock = DockStyle.Fill;
		}

		public void SetPresenter(IUnassignedJobSearchPresenter presenter)
		{
			m_Presenter = presenter;
            
			// Any earlier binding on the OK button is removed before the new presenter's
			// AcceptChangesCommand is bound.
			SimpleButtonClickCommandBinder.Unbind(btnOk);

			SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnOk);
		}

		public void HostClosed()
		{
		    // The presenter releases its grid, split view and search host before the OK button's
		    // binding is dropped.
		    m_Presenter.HostClosed();
			SimpleButtonClickCommandBinder.Unbind(btnOk);
		}

		#endregion
	}
}
