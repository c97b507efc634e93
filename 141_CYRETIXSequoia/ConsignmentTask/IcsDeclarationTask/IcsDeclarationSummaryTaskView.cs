// Written for the build: the consignment task view that IcsModule registers for IIcsDeclarationSummaryTaskView, shown
// when the consignment already has an ICS2 declaration: its LRN, MRN and status, and a link that opens it.
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.ConsignmentTask.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.ConsignmentTask.IcsDeclarationTask
{
    /// <summary>
    /// A code-built WinForms control with one link and two labels; it takes its open command from
    /// the presenter and its text from data bindings, and HostClosed releases the command.
    /// </summary>
    public class IcsDeclarationSummaryTaskView : UserControl, IIcsDeclarationSummaryTaskView
    {
        /// <summary>
        /// AutoSize lets each control grow to fit whatever text its binding supplies.
        /// </summary>
        private readonly LinkLabel lnkLocalReferenceNumber = new LinkLabel { AutoSize = true };
        private readonly Label lblMovementReferenceNumber = new Label { AutoSize = true };
        private readonly Label lblStatus = new Label { AutoSize = true };
        /// <summary>
        /// This is null until SetPresenter runs and again after HostClosed, so a link click in
        /// either of those periods does nothing.
        /// </summary>
        private ICommand m_OpenDeclarationCommand;

        public IcsDeclarationSummaryTaskView()
        {
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            layout.Controls.AddRange(new Control[] { lnkLocalReferenceNumber, lblMovementReferenceNumber, lblStatus });
            Controls.Add(layout);
            // The handler reads the field when the link is clicked rather than capturing it here,
            // so a later SetPresenter takes effect without rewiring the event.
            lnkLocalReferenceNumber.LinkClicked += (sender, args) => m_OpenDeclarationCommand?.Execute(null);
        }

        public void SetPresenter(IIcsDeclarationConsignmentTaskPresenter presenter)
        {
            m_OpenDeclarationCommand = presenter.OpenDeclarationCommand;
        }

        public void SetBindingSource(IcsConsignmentSummaryViewObject viewObject)
        {
            // Clearing first makes repeated calls safe, because WinForms throws when a second
            // binding is added to the same Text property of a control.
            lnkLocalReferenceNumber.DataBindings.Clear();
            lblMovementReferenceNumber.DataBindings.Clear();
            lblStatus.DataBindings.Clear();
            // DataSourceUpdateMode.Never makes these bindings display-only, so nothing typed or
            // changed on the controls is written back to the view object.
            lnkLocalReferenceNumber.DataBindings.Add("Text", viewObject, nameof(IcsConsignmentSummaryViewObject.LocalReferenceNumber), true, DataSourceUpdateMode.Never);
            lblMovementReferenceNumber.DataBindings.Add("Text", viewObject, nameof(IcsConsignmentSummaryViewObject.MovementReferenceNumber), true, DataSourceUpdateMode.Never);
            lblStatus.DataBindings.Add("Text", viewObject, nameof(IcsConsignmentSummaryViewObject.Status), true, DataSourceUpdateMode.Never);
        }

        public void HostClosed()
        {
            // Dropping the reference means a click after the host closes cannot run the
            // presenter's command.
            m_OpenDeclarationCommand = null;
        }
    }
}
