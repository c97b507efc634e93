/*
 * Shows a job's ICS declaration summary as a task panel. SetBindingSource binds the movement
 * reference number, local reference number and status labels to a data source. Setting Presenter
 * wires the presenter's open-declaration command to the context-menu button. Double-clicking the
 * panel or any of its labels runs the same command with the presenter's job header.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Ics.Job
{
    public partial class IcsDeclarationSummaryView : JobTaskViewBase, IExportCustomsActionSummaryView
    {
        private IExportCustomsActionPresenter m_Presenter = null;
        /// <summary>
        /// Assigning the presenter binds the Open Declaration button straight away, so the
        /// presenter must already expose OpenDeclarationCommand when it is set.
        /// </summary>
        public IExportCustomsActionPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public void ToggleNewICS2DeclarationMenuItem(bool isVisible)
        {
            throw new NotImplementedException();
        }

        private void OnPresenterSet()
        {
            BarItemClickedCommandBinder.Bind<JobHeader>(
                this.Presenter.OpenDeclarationCommand,
                this.btnOpenDeclaration,
                p => this.Presenter.JobHeader);
        }

        public IcsDeclarationSummaryView()
        {
            InitializeComponent();

            this.ShowCloseButton = false;

            this.bmContextMenu.SetPopupContextMenu(
                this,
                this.mnuContextMenu);

            // This runs after InitializeComponent, so the job-task name here replaces the Name the
            // designer set.
            Name = "jobTask://export.air.customsaction/ics";
            Title = Resources.SaftyAndSecurityIcsSummaryViewTitle;
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            // Clearing first lets this be called again with another source. Adding a second
            // binding for EditValue on the same label would throw.
            UnbindControls();

            dblMovementReferenceNumber.DataBindings.Add(
                "EditValue",
                bindingSource,
                "MovementReferenceNumber");

            dblDeclarationState.DataBindings.Add(
                "EditValue",
                bindingSource,
                "Status");

            dblLocalReferenceNumber.DataBindings.Add(
                "EditValue",
                bindingSource,
                "LocalReferenceNumber");
        }

        public void SetContextMenu(bool setUndo)
        {
        }

        private void UnbindControls()
        {
            dblMovementReferenceNumber.DataBindings.Clear();
            dblLocalReferenceNumber.DataBindings.Clear();
            dblDeclarationState.DataBindings.Clear();
        }

        public void AddDepContextMenuItem()
        {
            throw new NotImplementedException();
        }

        public void ToggleRemoveLinkContextMenuItem(bool isVisible)
        {
            this.ShowCloseButton = isVisible;
        }

        public void ToggleOpenICS2DeclarationMenuItem(bool isVisible)
        {
            throw new NotImplementedException();
        }

        private void OnControlDoubleClick(object sender, EventArgs e)
        {
            // A double click can select the label's text; setting the selection length to zero
            // removes that highlight before the command runs.
            var editBox = sender as CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel;
            if (editBox != null)
                editBox.SelectionLength = 0;

            // Until a presenter is set, the whole call is skipped, including evaluation of the
            // JobHeader argument.
            Presenter?.OpenDeclarationCommand.Execute(this.Presenter.JobHeader);
        }
    }
}
