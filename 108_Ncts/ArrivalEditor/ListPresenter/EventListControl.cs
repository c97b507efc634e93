/*
 * User control that hosts the event grid in a filling panel beside a position indicator; a one- or
 * two-digit number typed into the indicator goes to the presenter given by SetPresenter, which
 * must be set before any edit.
 */
using System;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor.ListPresenter
{
	public partial class EventListControl : DevExpress.XtraEditors.XtraUserControl, IEventsListControl
	{
		private bool m_UpdatingItemCount;

		protected IEventsListPresenter Presenter { get; private set; }

		public EventListControl()
		{
			InitializeComponent();
		}

		public void SetPresenter(IEventsListPresenter presenter)
		{
			Presenter = presenter;
		}

		public void UpdateItemCountText(int current, int itemCount)
		{
			// The flag makes the resulting EditValueChanged return early, so a refresh driven by
			// the presenter does not call JumpToItem back.
			m_UpdatingItemCount = true;
			txtJumpToItem.EditValue = current.ToString();
			m_UpdatingItemCount = false;
			lblItemCount.Text = string.Format("of {0}", itemCount);
		}

		public void HostControl(Control controlToHost)
		{
			pnlHost.Controls.Clear();
			pnlHost.Controls.Add(controlToHost);
			controlToHost.Dock = DockStyle.Fill;
		}

		private void OnJumpToItemEditValueChanged(object sender, EventArgs e)
		{
			// A cleared box is ignored rather than converted.
			if (m_UpdatingItemCount || null == txtJumpToItem.EditValue || (string) txtJumpToItem.EditValue == string.Empty)
			{
				return;
			}

			Presenter.JumpToItem(Convert.ToInt32(txtJumpToItem.EditValue));
		}
	}
}
