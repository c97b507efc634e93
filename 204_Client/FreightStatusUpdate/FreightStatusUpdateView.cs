/*
 * Shows a grid, passed in through SetGridView, in the upper panel of a split container, and a
 * read-only summary of one FreightStatusUpdateDetailViewObject in the fixed lower panel.
 * SetPresenter stores the presenter and registers it as BaseHostPresenter; the host's closing and
 * closed callbacks reach it only after that call. GetViewInfo describes the host window.
 */
using System.Windows.Forms;

using CYRETIX.Sequoia.Composite.WinForms.Views;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;
using System.Drawing;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;


namespace CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate {
	public partial class FreightStatusUpdateView : BaseAsynchronousDataView, IFreightStatusUpdateView {
		private IFreightStatusUpdatePresenter m_Presenter;

		public FreightStatusUpdateView(IUnityContainer unityContainer)
			: base(unityContainer) {
			InitializeComponent();
		}

		#region IFreightStatusUpdateView Members

		public void SetPresenter(IFreightStatusUpdatePresenter presenter) {
			m_Presenter = presenter;
			BaseHostPresenter = presenter;
		}

		/// <summary>
		/// A new BindingSource is made on each call, so the summary controls switch to the given
		/// object.
		/// </summary>
		public void SetSummaryBindingSource(FreightStatusUpdateDetailViewObject viewObject) {
			var bindingSource = new BindingSource {DataSource = viewObject};
			cbmSummary.BindingSource = bindingSource;
		}

		public void SetGridView(object view){
			AddControlToPanel(splitContainer1.Panel1, view);
		}

		#endregion

		/// <summary>
		/// A view that is not a Control only sets the panel's text, leaving existing children in
		/// place; a Control replaces all current children and fills the panel.
		/// </summary>
		private void AddControlToPanel(Panel panel, object view) {
			var control = view as Control;
			if (control == null) {
				panel.Text = view.ToString();
				return;
			}

			control.Dock = DockStyle.Fill;
			panel.Controls.Clear();
			panel.Controls.Add(control);
		}

		#region INotifyWindowClosing Members

		public void HostClosing(ref bool cancel) {
			if (m_Presenter != null) m_Presenter.HostClosing(ref cancel);
		}

		#endregion

		#region INotifyWindowClosed Members

		public void HostClosed() {
			if (m_Presenter != null) m_Presenter.HostClosed();
		}

		#endregion

		#region IViewInfoProvider Members

		public IViewInfo GetViewInfo() {
			var viewInfo = new ViewInfo();
			viewInfo.Add("info://viewTypeName", "view://freightStatusUpdatesView/");
			viewInfo.Add("info://caption", "Freight Status Updates");
			viewInfo.Add("info://requestedSize", new Size(900, 200));
			viewInfo.Add("info://minimumSize", new Size(900, 200));
			viewInfo.Add("info://showMaximiseBox", true);
			viewInfo.Add("info://showMinimiseBox", true);
			viewInfo.Add("info://showInTaskBar", true);

			return viewInfo;
		}

		#endregion
	}
}
