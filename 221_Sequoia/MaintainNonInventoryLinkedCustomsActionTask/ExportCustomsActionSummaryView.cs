/*
 * A WinForms summary panel that shows one customs declaration's details in read-only labels and
 * passes user actions to a presenter. Assigning Presenter adds a converter-backed binding
 * descriptor for each data label to the declaration binding manager and wires the context-menu
 * buttons to presenter commands. SetBindingSource then points that manager at a binding source
 * whose current item must be a Declaration. Clicking the close button runs the remove-task
 * command, and double-clicking the panel or its labels runs the open-declaration command, each
 * with the presenter's job header. These handlers dereference Presenter, so it must be set before
 * the view takes input.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Job.DataConverters;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraBars;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;

namespace CYRETIX.Sequoia.Client.Job.MaintainNonInventoryLinkedCustomsActionTask
{
    public partial class ExportCustomsActionSummaryView : JobTaskViewBase, IExportCustomsActionSummaryView
    {
        
        public void AddDepContextMenuItem()
        {
        }
        
        private IExportCustomsActionPresenter m_Presenter;

        public IExportCustomsActionPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Each assignment runs the wiring again, adding the binding descriptors and
                // command bindings once more to those already present.
                OnPresenterSet();
            }
        }

        public ExportCustomsActionSummaryView()
        {
            InitializeComponent();
            Name = "jobTask://exports.air.customsAction";
            Title = Resources.AirImportCustomsActionTaskCaption;
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            cbmDeclaration.BindingSource = bindingSource;
            // The cast requires Current to be a non-null Declaration; otherwise it throws. The
            // type name is written once here rather than through a binding descriptor.
            dblType.Text = ((Declaration) bindingSource.Current).DeclarationType.Name;
        }

        public void ToggleRemoveLinkContextMenuItem(bool isVisible)
        {
            // Maps the flag to Always or Never, so the item is either shown or fully hidden, with
            // no disabled state.
            btnRemoveLink.Visibility = isVisible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ToggleNewICS2DeclarationMenuItem(bool isVisible)
        {
        }

        public void ToggleOpenICS2DeclarationMenuItem(bool isVisible)
        {
        }


        private void OnPresenterSet()
        {
            // Registers the label bindings before the commands are bound, using the Presenter
            // field that has just been set.
            AddDataConverters();

            // Each of the first three buttons gets a parameter selector that returns
            // Presenter.JobHeader. LinkToDepCommand is bound without one.
            BarItemClickedCommandBinder.Bind(Presenter.RemoveTaskCommand, btnRemoveLink, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind(Presenter.OpenDeclarationCommand, btnOpenDeclaration, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind(Presenter.DeleteDeclarationCommand, btnDelete, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind(Presenter.LinkToDepCommand, btnLinkToDep);
        }

        private void AddDataConverters()
        {
            // Every label below is bound to the same property path, descriptor.Self.Name. Its
            // converter alone decides which text the label shows.
            var declarationProperties = EntityPropertyDescriptors.Declaration;

            BindEntryNumberText(declarationProperties);
            BindStatusOfEntryText(declarationProperties);
            BindGoodsLocationText(declarationProperties);
            BindEntryRouteText(declarationProperties);
            BindDeclarationUcr(declarationProperties);
            BindMrnText(declarationProperties);
        }

        private void BindDeclarationUcr(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var dataConverter = new DeclarationUcrDataConverter {Editability = Editability.ReadOnly};
            AddBindingDescriptor(dblDucr, descriptor.Self.Name, dataConverter);
        }

        private void BindEntryRouteText(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var dataConverter = new DeclarationRouteDataConverter {Editability = Editability.ReadOnly};
            AddBindingDescriptor(dblRoute, descriptor.Self.Name, dataConverter);
        }

        private void BindEntryNumberText(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var dataConverter = new JobDeclarationSummaryEntryReferenceDataConverter {Editability = Editability.ReadOnly};
            AddBindingDescriptor(dblEno, descriptor.Self.Name, dataConverter);
        }

        private void BindStatusOfEntryText(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var dataConverter = new DeclarationStatusOfExportEntryDataConverter {Editability = Editability.ReadOnly};
            AddBindingDescriptor(dblStatusOfEntry, descriptor.Self.Name, dataConverter);
        }

        private void BindGoodsLocationText(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var dataConverter = new GoodsLocationDataConverter {Editability = Editability.ReadOnly};
            AddBindingDescriptor(dblLocation, descriptor.Self.Name, dataConverter);
        }

        private void BindMrnText(EntityPropertyDescriptors.DeclarationPropertyDescriptor descriptor)
        {
            var converterrr = new JobDeclarationSummaryMrnConverter {Editability = Editability.ReadOnly};
            AddBindingDescriptor(dblMrn, descriptor.Self.Name, converterrr);
        }

        private void AddBindingDescriptor(Control controlToBind, string propertyPath, IDataConverter dataConverter)
        {
            // Descriptors join the one the designer already added for dblStatus on
            // DeclarationStatus. All of them read typeof(Declaration) from the manager's binding
            // source.
            cbmDeclaration.Descriptors.Add(new ControlBindingDescriptor(controlToBind, typeof(Declaration), propertyPath, dataConverter));
        }

        private void NonInventoryLinkedCustomsActionSummaryViewCloseButtonClicked(object sender, EventArgs e)
        {
            // Closing the panel runs the same command as the Remove Link menu item, with the same
            // job header.
            Presenter.RemoveTaskCommand.Execute(Presenter.JobHeader);
        }

        private void NonInventoryLinkedCustomsActionSummaryViewDoubleClick(object sender, EventArgs e)
        {
            Presenter.OpenDeclarationCommand.Execute(Presenter.JobHeader);
        }

        private void DataLabelDoubleClick(object sender, EventArgs e)
        {
            // Clears any text selection on a data-bound label. Senders of other types skip this
            // step but still open the declaration below.
            if (sender is Controls.WinForms.DataBoundLabel)
            {
                ((Controls.WinForms.DataBoundLabel)sender).SelectionLength = 0;
            }

            Presenter.OpenDeclarationCommand.Execute(Presenter.JobHeader);
        }
    }
}
