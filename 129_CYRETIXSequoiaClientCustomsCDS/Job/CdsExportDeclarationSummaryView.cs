/*
 * Shows one export declaration linked to a job as a panel of read-only labels with a right-click
 * menu, and routes user actions to presenter commands. Setting Presenter binds the menu items to
 * its commands, each taking the presenter's JobHeader as its argument. SetBindingSource checks the
 * runtime type of the data source and binds the labels to either the offline-export or the
 * CDS-export property names. Double-clicks and the close button go straight to presenter commands.
 * The state, messages and file-upload items pass the text shown in the reference labels instead of
 * the job header.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Job
{
    public partial class CdsExportDeclarationSummaryView : JobTaskViewBase, IExportCustomsActionSummaryView
    {
        private IExportCustomsActionPresenter m_Presenter;
        /// <summary>
        /// Static, so every instance shares this one field and each SetBindingSource call on any
        /// view overwrites it.
        /// </summary>
        private static BindingSource m_BindingSource;

        /// <summary>
        /// Always and Never show or hide the item while it stays registered with the bar manager.
        /// </summary>
        public void ToggleRemoveLinkContextMenuItem(bool isVisible)
        {
            btnRemoveLink.Visibility = isVisible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public void ToggleOpenICS2DeclarationMenuItem(bool isVisible)
        {
            btnOpenIcsDeclaration.Visibility = isVisible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Both ICS2 creation items share one flag, so they always appear or disappear together.
        /// </summary>
        public void ToggleNewICS2DeclarationMenuItem(bool isVisible)
        {
            btnNewIcsDeclaration.Visibility = isVisible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            btnNewIcsDeclarationFromtemplate.Visibility = isVisible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public IExportCustomsActionPresenter Presenter
        {
            get { return m_Presenter; }
            // Each assignment runs OnPresenterSet at once, which binds the menu items to this
            // presenter's commands.
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public CdsExportDeclarationSummaryView()
        {
            // Must run first, because the bar manager, the popup menu and the labels are created
            // here.
            InitializeComponent();

            // Attaches the popup menu to a right-click on the whole view.
            bmContextMenu.SetPopupContextMenu(this, mnuContextMenu);
            Name = "jobTask://imports.air.customsAction/cds";
            Title = Resources.CdsAirImportCustomsActionTaskCaption;

            // The DEP item starts hidden and only appears after AddDepContextMenuItem is called.
            btnCreateDepTask.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        private void OnPresenterSet()
        {
            // Each lambda ignores its argument and reads Presenter.JobHeader when the item is
            // clicked, so the command gets the header that is current at click time.
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.RemoveTaskCommand, btnRemoveLink, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.OpenDeclarationCommand, btnOpenDeclaration, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.DeleteDeclarationCommand, btnDelete, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.LinkToDepCommand, btnCreateDepTask, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.ViewCdsDataForOfflineExportDeclarationCommand, btnAddOleData, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.CreateNewIcsDeclarationCommand, btnNewIcsDeclaration, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.CreateNewIcsDeclarationTemplateCommand, btnNewIcsDeclarationFromtemplate, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.OpenIcs2DeclarationCommand, btnOpenIcsDeclaration, p => Presenter.JobHeader);
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            // Matches only this exact generic List type. Any other data source, such as another
            // collection of the same objects, takes the CDS branch.
            if(bindingSource.DataSource is List<CdsOfflineExportDeclarationJobTaskViewObject>)
            {
                SetBindingSourceForOfflineExportDeclaration(bindingSource);
                return;
            }
            SetBindingSourceForCdsExportDeclaration(bindingSource);
        }

        /// <summary>
        /// The LRN caption is hidden and the LRN label is left unbound, because UnbindControls
        /// cleared it. Status is read from DeclarationStatus rather than Status.
        /// </summary>
        private void SetBindingSourceForOfflineExportDeclaration(BindingSource bindingSource)
        {
            lblLocalReferenceNumber.Visible = false;
            UnbindControls();
            m_BindingSource = bindingSource;
            dblDeclarationUcr.DataBindings.Add("EditValue", bindingSource, "DeclarationUcr");
            dblType.DataBindings.Add("EditValue", bindingSource, "Type");
            dblMovementReferenceNumber.DataBindings.Add("EditValue", bindingSource, "MovementReferenceNumber");
            dblDeclarationState.DataBindings.Add("EditValue", bindingSource, "DeclarationStatus");
        }

        private void SetBindingSourceForCdsExportDeclaration(BindingSource bindingSource)
        {
            // Clearing must come first, because WinForms throws when a second binding is added for
            // the same control property. Without it, a second SetBindingSource call would fail.
            UnbindControls();
            m_BindingSource = bindingSource;
            // Hides the Add/View Declaration Data item, which only applies to offline
            // declarations.
            btnAddOleData.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            dblDeclarationUcr.DataBindings.Add("EditValue", bindingSource, "DeclarationUcr");
            dblType.DataBindings.Add("EditValue", bindingSource, "Type");
            dblMovementReferenceNumber.DataBindings.Add("EditValue", bindingSource, "MovementReferenceNumber");
            dblDeclarationState.DataBindings.Add("EditValue", bindingSource, "Status");
            dblLocalReferenceNumber.DataBindings.Add("EditValue", bindingSource, "LocalReferenceNumber");
        }

        public void AddDepContextMenuItem()
        {
            btnCreateDepTask.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        private void UnbindControls()
        {
            dblDeclarationUcr.DataBindings.Clear();
            dblType.DataBindings.Clear();
            dblMovementReferenceNumber.DataBindings.Clear();
            dblDeclarationState.DataBindings.Clear();
            dblLocalReferenceNumber.DataBindings.Clear();
        }

        private void OnControlDoubleClick(object sender, EventArgs e)
        {
            // Setting SelectionLength to 0 drops the text selection that the double-click made in
            // a text editor. The presenter check means a double-click before Presenter is set only
            // clears that selection.
            var textEdit = sender as DevExpress.XtraEditors.TextEdit;
            if (textEdit != null)
            {
                textEdit.SelectionLength = 0;
            }

            if (Presenter != null)
                Presenter.OpenDeclarationCommand.Execute(Presenter.JobHeader);
        }

        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // Unlike the double-click handler, this one does not check for null, so Presenter must
            // be set before the close button is used.
            Presenter.RemoveTaskCommand.Execute(Presenter.JobHeader);
        }

        private void OnShowDeclarationStateButtonClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passes the text displayed in the LRN label. In offline mode that label has no
            // binding, so the value does not come from the data source.
            Presenter.ShowDeclarationStateCommand.Execute(dblLocalReferenceNumber.Text);
        }

        private void OnShowMessagesButtonClicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Presenter.ShowDeclarationMessagesCommand.Execute(dblLocalReferenceNumber.Text);
        }

        private void OnFileUploadButtonClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Builds the key from the displayed LRN text and then the MRN text, in that order.
            Presenter.FileUploadCommand.Execute(new JobHeaderCdsDeclarationNaturalKey(dblLocalReferenceNumber.Text,dblMovementReferenceNumber.Text));
        }
    }
}
