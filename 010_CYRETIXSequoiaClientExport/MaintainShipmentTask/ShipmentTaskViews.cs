// Written for the build: the two views of the job's shipment task (ShipmentTaskPresenter, registered by ExportModule as
// "jobTask://shipment"): before a shipment is linked, the selection view offering "New shipment" and "Add to existing shipment"
// (the presenter's commands; it disables them while a new shipment is being made); once linked, the summary host holding the
// read-only shipment summary, with "Open shipment" and "Remove shipment" on its bar.
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Export.MaintainShipmentTask
{
    /// <summary>
    /// View shown before a shipment is linked; the presenter wires it up and switches both buttons
    /// together.
    /// </summary>
    public interface ICreateShipmentLinkTaskView : IJobTaskViewBase
    {
        void SetPresenter(IShipmentTaskPresenter presenter, JobHeader jobHeader);
        void EnableControls(bool enable);
    }

    public class CreateShipmentLinkTaskView : JobTaskViewBase, ICreateShipmentLinkTaskView
    {
        private readonly SimpleButton btnNewShipment = new SimpleButton { Text = "New shipment" };
        private readonly SimpleButton btnAddToExistingShipment = new SimpleButton { Text = "Add to existing shipment" };

        /// <summary>
        /// Buttons sit side by side at y 32: the first ends at x 148, the second starts at 156,
        /// leaving an 8-pixel gap.
        /// </summary>
        public CreateShipmentLinkTaskView()
        {
            Title = "Shipment";
            btnNewShipment.SetBounds(8, 32, 140, 23);
            btnAddToExistingShipment.SetBounds(156, 32, 160, 23);
            Controls.AddRange(new Control[] { btnNewShipment, btnAddToExistingShipment });
        }

        public void SetPresenter(IShipmentTaskPresenter presenter, JobHeader jobHeader)
        {
            // The control's Name takes the task name while the Title stays fixed.
            Name = presenter.TaskName;
            SimpleButtonClickCommandBinder.Bind(presenter.NewShipmentCommand, btnNewShipment);
            SimpleButtonClickCommandBinder.Bind(presenter.AddToExistingShipmentCommand, btnAddToExistingShipment);
        }

        /// <summary>
        /// One flag drives both buttons, so this call always leaves them alike.
        /// </summary>
        public void EnableControls(bool enable)
        {
            btnNewShipment.Enabled = enable;
            btnAddToExistingShipment.Enabled = enable;
        }
    }

    /// <summary>
    /// View holding the linked shipment's summary below a bar with the open and remove buttons.
    /// </summary>
    public class ShipmentSummaryHostView : JobTaskViewBase
    {
        private readonly Panel pnlHost = new Panel { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
        private readonly SimpleButton btnOpenShipment = new SimpleButton { Text = "Open shipment", Width = 120 };
        private readonly SimpleButton btnRemoveShipment = new SimpleButton { Text = "Remove shipment", Width = 120 };
        private IShipmentTaskPresenter m_Presenter;

        public ShipmentSummaryHostView()
        {
            Title = "Shipment";
            pnlButtons.Controls.AddRange(new Control[] { btnOpenShipment, btnRemoveShipment });
            // pnlHost is added before pnlButtons because WinForms docks the later-added control
            // first: the bar takes the top 30 pixels and the fill panel gets the rest; reversing
            // the adds lets the bar cover the hosted control.
            Controls.Add(pnlHost);
            Controls.Add(pnlButtons);
            // Remove goes through a click handler that reads m_Presenter on each click, so it does
            // nothing until a presenter is set; Open is bound as a command when the presenter is
            // assigned.
            btnRemoveShipment.Click += (sender, e) => m_Presenter?.RemoveShipment();
        }

        public IShipmentTaskPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // The value must not be null, as its task name and command are read at once.
                Name = value.TaskName;
                SimpleButtonClickCommandBinder.Bind(value.OpenShipmentCommand, btnOpenShipment);
            }
        }

        public void SetIsComplete(bool isComplete)
        {
            IsComplete = isComplete;
        }

        /// <summary>
        /// Holds at most one control: the panel is emptied first, so null just clears it.
        /// </summary>
        public void SetControlToHost(Control control)
        {
            pnlHost.Controls.Clear();
            if (control == null)
            {
                return;
            }

            // Fill overrides any Dock the control brought with it.
            control.Dock = DockStyle.Fill;
            pnlHost.Controls.Add(control);
        }
    }
}
