/*
 * Shows a read-only summary of one customs declaration linked to a job and forwards the user's
 * actions to a presenter. The constructor builds the controls, attaches the right-click menu to
 * the whole view and loads the task-state images. Assigning Presenter registers a binding
 * descriptor for each data label on cbmDeclaration and binds the four context-menu items to
 * presenter commands, each taking the presenter's JobHeader. SetBindingSource then supplies the
 * data those descriptors read. The close button and double-click handlers call Presenter directly,
 * so it must be assigned before the user can trigger them.
 */
namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask
{
    using System;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Controls.WinForms;
    using BusinessObjectModel;
    using static BusinessObjectModel.EntityPropertyDescriptors;
    using Composite.WinForms.CommandBinders;
    using DataConverters;
    using FensaFen.UI;
    using FensaFen.UI.WinForms;
    using Infrastructure.DevForce.DataConverters;
    using Infrastructure.Devforce.Job;
    using Infrastructure.DevForce.Job;

    /// <summary>
    /// Displays the summary of a Declaration agains a job.
    /// </summary>
    public partial class ImportCustomsActionSummaryView : JobTaskViewBase, IImportCustomsActionSummaryView
    {
        #region Fields (1)

        /// <summary>
        /// Backing store for Presenter; it stays null until the property is assigned, and every
        /// event handler below dereferences it.
        /// </summary>
        private IImportCustomsActionPresenter m_Presenter;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportCustomsActionSummaryView"/> class.
        /// </summary>
        public ImportCustomsActionSummaryView()
        {
            // Must run first: it creates bmrContextMenu, mnuTaskContextMenu and the binding
            // manager that the following lines and OnPresenterSet use.
            this.InitializeComponent();

            // Registers the popup menu for the view itself, so a right-click anywhere on it shows
            // the four task actions.
            this.bmrContextMenu.SetPopupContextMenu(this, this.mnuTaskContextMenu);

            // Assigned after InitializeComponent so it replaces the Name the designer set on the
            // control.
            this.Name = "jobTask://imports.air.customsAction";
            this.Title = Properties.Resources.AirImportCustomsActionTaskCaption;
            // Order matters: the not-complete image lands at index 0 and the complete image at
            // index 1, so code that selects an image by index depends on this sequence.
            this.imlCompletedTaskImageList.Images.Add(Properties.Resources.TaskNotComplete);
            this.imlCompletedTaskImageList.Images.Add(Properties.Resources.TaskComplete);
        }

        #endregion Constructors

        #region Properties (1)

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public IImportCustomsActionPresenter Presenter
        {
            get
            {
                return this.m_Presenter;
            }

            set
            {
                this.m_Presenter = value;
                // Each assignment runs OnPresenterSet again, which adds descriptors and command
                // bindings on top of any already registered; nothing here removes earlier ones.
                this.OnPresenterSet();
            }
        }

        #endregion Properties

        #region Methods (18)

        // Public Methods (2) 

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        public void SetBindingSource(BindingSource bindingSource)
        {
            // The supplied BindingSource becomes the data source of the manager's own
            // BindingSource, so every descriptor reads its Declaration values through it.
            this.cbmDeclaration.BindingSource.DataSource = bindingSource;
        }

        /// <summary>
        /// Sets the context menu.
        /// </summary>
        /// <param name="setUndo">if set to <c>true</c> [set undo].</param>
        public void SetContextMenu(bool setUndo)
        {
            // Only the caption changes; the menu item remains bound to SetAsClearedCommand in both
            // cases.
            if (setUndo)
                this.btnSetAsCleared.Caption = Properties.Resources.UndoSetAsClearedCaption;
            else
                this.btnSetAsCleared.Caption = Properties.Resources.SetAsClearedCaption;
        }

        // Protected Methods (1) 

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the binding manager, popup menu and bar manager created with it in
            // InitializeComponent, so disposing it releases them together.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Private Methods (15) 

        private void AddBindingDescriptor(Control controlToBind, string propertyPath, IDataConverter dataConverter)
        {
            // Every descriptor binds against the Declaration type, matching the BoundType the
            // designer gives cbmDeclaration.
            this.cbmDeclaration.Descriptors.Add(new ControlBindingDescriptor(
                controlToBind,
                typeof(Declaration),
                propertyPath,
                dataConverter));
        }

        private void AddDataConverters()
        {
            // One descriptor instance is shared by all the Bind methods, so each one reads its
            // property path from the same source.
            var descriptor = EntityPropertyDescriptors.Declaration;

            // Duty, VAT, deferment, other and total revenue all bind to the same SadHeader path
            // and differ only in the converter, which determines the value shown.
            this.BindDeclarationUcr(descriptor);
            this.BindEntryNumberText(descriptor);
            this.BindVatDataText(descriptor);
            this.BindDutyDataText(descriptor);
            this.BindDeclarationTypeText(descriptor);
            this.BindDefermentNumberText(descriptor);
            this.BindEntryRouteText(descriptor);
            this.BindOtherRevenueText(descriptor);
            this.BindTotalRevenueText(descriptor);
        }

        /// <summary>
        /// Closing the view runs the remove-task command for the current job header rather than
        /// just hiding the control.
        /// </summary>
        private void AirImportCustomsActionSummaryViewCloseButtonClicked(object sender, EventArgs e)
        {
            this.Presenter.RemoveTaskCommand.Execute(this.Presenter.JobHeader);
        }

        /// <summary>
        /// Handles double-clicks on the view, the layout panel and the caption labels, so clicking
        /// anywhere outside a data label also opens the declaration.
        /// </summary>
        private void AirImportCustomsActionSummaryViewDoubleClick(object sender, EventArgs e)
        {
            this.Presenter.OpenDeclarationCommand.Execute(this.Presenter.JobHeader);
        }

        private void BindDeclarationTypeText(DeclarationPropertyDescriptor descriptor)
        {
            // Every converter here is marked read-only, matching the label-only display; the
            // designer-added status descriptor uses a read-only converter too.
            var declarationTypeConverter = new DeclarationTypeDataConverter
            {
                Editability = Editability.ReadOnly
            };

            this.AddBindingDescriptor(this.dblType, descriptor.DeclarationType.PropertyPath, declarationTypeConverter);
        }

        private void BindDeclarationUcr(DeclarationPropertyDescriptor descriptor)
        {
            var converter = new DeclarationUcrDataConverter
            {
                Editability = Editability.ReadOnly
            };
            // The UCR, entry number and route labels bind to descriptor.Self.Name instead of a
            // nested property path.
            this.AddBindingDescriptor(this.dblDucr, descriptor.Self.Name, converter);
        }

        private void BindDefermentNumberText(DeclarationPropertyDescriptor descriptor)
        {
            var firstDefermentDataConverter = new FirstDefermentDataConverter
            {
                Editability = Editability.ReadOnly
            };

            this.AddBindingDescriptor(this.dblDan, descriptor.SadHeader.PropertyPath, firstDefermentDataConverter);
        }

        private void BindDutyDataText(DeclarationPropertyDescriptor descriptor)
        {
            var totalDutyDataConverter = new TotalDutyDataConverter()
            {
                Editability = Editability.ReadOnly
            };
            this.AddBindingDescriptor(this.dblDuty, descriptor.SadHeader.PropertyPath, totalDutyDataConverter);
        }

        private void BindEntryNumberText(DeclarationPropertyDescriptor descriptor)
        {
            var entryNumberConverter = new JobDeclarationSummaryEntryReferenceDataConverter()
            {
                Editability = Editability.ReadOnly
            };
            this.AddBindingDescriptor(this.dblEno, descriptor.Self.Name, entryNumberConverter);
        }

        private void BindEntryRouteText(DeclarationPropertyDescriptor descriptor)
        {
            var entryRouteConverter = new DeclarationRouteDataConverter
            {
                Editability = Editability.ReadOnly
            };
            this.AddBindingDescriptor(this.dblRoute, descriptor.Self.Name, entryRouteConverter);
        }

        private void BindOtherRevenueText(DeclarationPropertyDescriptor descriptor)
        {
            var converter = new DeclarationOtherRevenuePayableDataConverter
            {
                Editability = Editability.ReadOnly
            };
            this.AddBindingDescriptor(this.dblOther, descriptor.SadHeader.PropertyPath, converter);
        }

        private void BindTotalRevenueText(DeclarationPropertyDescriptor descriptor)
        {
            var converter = new DeclarationRevenuePayableDataConverter
            {
                Editability = Editability.ReadOnly
            };
            this.AddBindingDescriptor(this.dblTotalRevenue, descriptor.SadHeader.PropertyPath, converter);
        }

        private void BindVatDataText(DeclarationPropertyDescriptor descriptor)
        {
            var totalVatDataConverter = new TotalVatDataConverter()
            {
                Editability = Editability.ReadOnly
            };
            this.AddBindingDescriptor(this.dblVat, descriptor.SadHeader.PropertyPath, totalVatDataConverter);
        }

        /// <summary>
        /// Used only for the data labels; it clears any text selection before opening the
        /// declaration.
        /// </summary>
        private void DataLabelDoubleClick(object sender, EventArgs e)
        {
            // The as-cast leaves label null when the sender is not a DataBoundLabel, and the
            // selection reset is then skipped while the command still runs.
            var label = sender as DataBoundLabel;

            if (label != null)
                label.SelectionLength = 0;

            this.Presenter.OpenDeclarationCommand.Execute(this.Presenter.JobHeader);
        }

        private void OnPresenterSet()
        {
            // Binding descriptors are added here instead of in the constructor, so labels stay
            // unbound until a presenter is assigned.
            this.AddDataConverters();

            // Each lambda ignores its argument and reads Presenter.JobHeader whenever it is
            // evaluated, rather than fixing the header at bind time.
            BarItemClickedCommandBinder.Bind<JobHeader>(
                this.Presenter.RemoveTaskCommand,
                this.btnRemoveLink,
                p => this.Presenter.JobHeader);

            BarItemClickedCommandBinder.Bind<JobHeader>(
                this.Presenter.OpenDeclarationCommand,
                this.btnOpenDeclaration,
                p => this.Presenter.JobHeader);

            BarItemClickedCommandBinder.Bind<JobHeader>(
                this.Presenter.DeleteDeclarationCommand,
                this.btnDelete,
                p => this.Presenter.JobHeader);

            BarItemClickedCommandBinder.Bind<JobHeader>(
                this.Presenter.SetAsClearedCommand,
                this.btnSetAsCleared,
                p => this.Presenter.JobHeader);
        }

        #endregion Methods
    }
}
