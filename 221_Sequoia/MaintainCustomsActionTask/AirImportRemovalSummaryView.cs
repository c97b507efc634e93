using System;
using System.Linq.Expressions;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.Job.Properties;
using DevExpress.XtraBars;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask
{
    /// <summary>
    /// A user control that summarizes the import removal task
    /// </summary>
    public partial class AirImportRemovalSummaryView : JobTaskViewBase, IImportCustomsActionSummaryView
    {
        private IImportCustomsActionPresenter m_Presenter;


        /// <summary>
        /// Initializes a new instance of the <see cref="AirImportRemovalSummaryView"/> class.
        /// </summary>
        public AirImportRemovalSummaryView()
        {
            InitializeComponent();
            Name = "jobTask://imports.air.customsAction";
            Title = Resources.AirImportCustomsActionTaskCaption;
            imlCompletedTaskImageList.Images.Add(Resources.TaskNotComplete);
            imlCompletedTaskImageList.Images.Add(Resources.TaskComplete);
        }


        /// <summary>
        /// Gets or sets the <see cref="IImportCustomsActionPresenter"/> that is controlling
        /// this view
        /// </summary>
        public IImportCustomsActionPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }


        /// <summary>
        /// Sets the source of data for this view model to use
        /// </summary>
        /// <param name="bindingSource">the new <see cref="System.Windows.Forms.BindingSource"/> containing the data
        /// to use</param>
        public void SetBindingSource(System.Windows.Forms.BindingSource bindingSource)
        {
            cbmRemoval.BindingSource = bindingSource;
        }


        /// <summary>
        /// Sets up an environment for binding to the presenter
        /// </summary>
        private void OnPresenterSet()
        {
            AddDataConverters();
            BarItemClickedCommandBinder.Bind(
                Presenter.RemoveTaskCommand, btnRemoveLink,
                p => Presenter.JobHeader);
        }


        /// <summary>
        /// Adds the data converters.
        /// </summary>
        private void AddDataConverters()
        {
            var declarationDescriptor = EntityPropertyDescriptors.Declaration;

            SetEntryNumberText(declarationDescriptor);
            SetDestinationText(declarationDescriptor);
            SetCustomsActionText(declarationDescriptor);
            SetRemovalDateText(declarationDescriptor);
            SetDeclarationTypeText(declarationDescriptor);
        }


        private void SetDeclarationTypeText(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var converter = new DeclarationTypeDataConverter {Editability = Editability.Read};
            AddBindingDescriptor(dblRemovalType, descriptor.DeclarationType.PropertyPath, converter);
        }


        private void SetRemovalDateText(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var converter = new RemovalDateTimeDataConverter {Editability = Editability.Read};
            AddBindingDescriptor(dblDateTime, descriptor.Removal.Name, converter);
        }


        private void SetEntryNumberText(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var converter = new RemovalEntryNumberDataConverter {Editability = Editability.Read};
            AddBindingDescriptor(dblEntry, descriptor.Removal.Name, converter);
        }


        private void SetDestinationText(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var converter = new RemovalDestinationDataConverter {Editability = Editability.Read};
            AddBindingDescriptor(dblDestination, descriptor.Removal.Name, converter);
        }


        private void SetCustomsActionText(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var converter = new CustomsStatusDataConverter{Editability = Editability.Read};
            AddBindingDescriptor(dblCustomsAction, descriptor.Self.Name, converter);
        }


        /// <summary>
        /// Adds the binding descriptor.
        /// </summary>
        /// <param name="controlToBind">The control to bind.</param>
        /// <param name="propertyPath">The property path.</param>
        /// <param name="dataConverter">The data converter.</param>
        private void AddBindingDescriptor(System.Windows.Forms.Control controlToBind, string propertyPath,
                                          IDataConverter dataConverter)
        {
            cbmRemoval.Descriptors.Add(new ControlBindingDescriptor(controlToBind, typeof(Declaration), propertyPath,
                                                                    dataConverter));
        }


        /// <summary>
        /// Handles the CloseButtonClicked event of the AirImportRemovalSummaryView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AirImportRemovalSummaryViewCloseButtonClicked(object sender, EventArgs e)
        {
            Presenter.RemoveTaskCommand.Execute(Presenter.JobHeader);
        }


        /// <summary>
        /// Handles the ItemClick event of the btnRemoveTask control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void RemoveTaskItemClick(object sender, ItemClickEventArgs e)
        {
            Presenter.RemoveTaskCommand.Execute(Presenter.JobHeader);
        }


        /// <summary>
        /// Handles the DoubleClick event of the AirImportRemovalSummaryView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AirImportRemovalSummaryViewDoubleClick(object sender, EventArgs e)
        {
            Presenter.OpenDeclarationCommand.Execute(Presenter.JobHeader);
        }


        /// <summary>
        /// Handles the DoubleClick event of any DataBoundLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        /// <remarks>This exists to counteract a strange behaviour of the DataBoundLabel control:  when it's
        /// double-clicked and then repainted, the text inside of it is selected</remarks>
        private void DataLabelDoubleClick(object sender, EventArgs e)
        {
            if (sender is DataBoundLabel)
                (((DataBoundLabel) sender)).SelectionLength = 0;
            Presenter.OpenDeclarationCommand.Execute(Presenter.JobHeader);
        }

        #region IImportCustomsActionSummaryView Members

        /// <summary>
        /// Sets the context menu based on whether one can undo an action
        /// </summary>
        /// <param name="setUndo">if set to true, the context menu item for the undo action is enabled</param>
        public void SetContextMenu(bool setUndo)
        {
        
        }

        #endregion
    }
}
