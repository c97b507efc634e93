/*
 * Shows one child control at a time: SetHostedControl ignores null and passes the swap through
 * SafeInvokeSync, and SetControl then replaces whatever the panel held with the new control,
 * docked to fill it.
 */
using CYRETIX.Common.Winforms;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks
{
	public partial class CtcTaskHostView : UserControl, ICtcTaskHostView
	{
		public CtcTaskHostView()
		{
			InitializeComponent();
		}

		public void SetHostedControl(object controlToShow)
		{
			if (controlToShow == null)
				return;

			var control = controlToShow as Control;
			this.SafeInvokeSync(x => SetControl(control));
		}

		private void SetControl(Control controlToShow)
		{
			SuspendLayout();

			// Clearing first keeps only the newest control in the panel.
			pnlHost.Controls.Clear();
			pnlHost.Controls.Add(controlToShow);
			controlToShow.Dock = DockStyle.Fill;

			ResumeLayout();
		}
	}
}
