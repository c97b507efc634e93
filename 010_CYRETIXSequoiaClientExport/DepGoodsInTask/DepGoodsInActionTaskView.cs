/*
 * Shows a read-only summary panel for a DepHeader and hooks its buttons and menu items to
 * presenter commands. Assigning Presenter does all the wiring. It adds converter-backed bindings
 * for the location and UCR labels to cbmDepheader, binds the goods-in button, the bar goods-in
 * item and the remove-task item to commands, and renames the view. SetBindingSource supplies the
 * data that those bindings display.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Export.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Client.Export.Properties;
using FensaFen.UI;
using FensaFen.UI.WinForms;



namespace CYRETIX.Sequoia.Client.Export.DepGoodsInTask
{
    public partial class DepGoodsInActionTaskView : JobTaskViewBase, IDepGoodsInActionTaskView
    {
        private IDepTaskPresenter m_Presenter;

        public IDepTaskPresenter Presenter
        {
            get { return m_Presenter; }
            // Wiring runs on every assignment and reads the presenter's commands and task name, so
            // a null presenter throws here.
            set { m_Presenter = value; OnPresenterSet(); }
        }

        public DepGoodsInActionTaskView()
        {
            InitializeComponent();
            IsComplete = false;
            Title = Resources.DepConsignmentTaskCaption;
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            cbmDepheader.BindingSource = bindingSource;
        }

        private void OnPresenterSet()
        {
            AddDataConverters();
            SimpleButtonClickCommandBinder.Bind(Presenter.ArriveGoodsCommand, btnGoodsIn);
            BarItemClickedCommandBinder.Bind(Presenter.RemoveTaskCommand, btnRemoveTask);
            BarItemClickedCommandBinder.Bind(Presenter.ArriveGoodsCommand, btnBarGoodsIn);
            // Replaces the designer-set control name with the presenter's task name.
            Name = Presenter.TaskName;
        }

        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // Uses the same command as the Remove Task menu item, so closing the panel and
            // removing the task behave alike.
            Presenter.RemoveTaskCommand.Execute(null);
        }

        private void ArriveGoodsInClick(object sender, EventArgs e)
        {
            // Parent must be non-null when the button is clicked.
            Parent.Select();
        }


        private void AddDataConverters()
        {
            // Both bindings use descriptor.Self.Name, so each label receives the whole DepHeader
            // and its converter derives the shown text.
            EntityPropertyDescriptors.DepHeaderPropertyDescriptor depHeaderPropertyDescriptor = EntityPropertyDescriptors.DepHeader;
            BindGoodsLocationText(depHeaderPropertyDescriptor);
            BindDeclarationUcrText(depHeaderPropertyDescriptor);
        }

        private void BindDeclarationUcrText(EntityPropertyDescriptors.DepHeaderPropertyDescriptor descriptor)
        {
            var dataConverter = new DepDeclarationUcrConverter { Editability = Editability.ReadOnly };
            AddBindingDescriptor(dblUcr, descriptor.Self.Name, dataConverter);
        }

        private void BindGoodsLocationText(EntityPropertyDescriptors.DepHeaderPropertyDescriptor descriptor)
        {
            var dataConverter = new DepLocationConverter { Editability = Editability.ReadOnly };
            AddBindingDescriptor(dblLocation, descriptor.Self.Name, dataConverter);
        }

        private void AddBindingDescriptor(Control controlToBind, string propertyPath, IDataConverter dataConverter)
        {
            // The descriptor is typed to DepHeader, which matches cbmDepheader's BoundType.
            cbmDepheader.Descriptors.Add(new ControlBindingDescriptor(controlToBind, typeof(DepHeader), propertyPath, dataConverter));
        }
    }
}
