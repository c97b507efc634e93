/*
 * Shows one AgentInventory record read-only in a WinForms control, with toolbar clicks sent to
 * commands on the presenter. The designer adds most control bindings. Assigning Presenter adds the
 * rest and wires the toolbar commands. SetBindingSource supplies the data that all these bindings
 * read. When the host closes, the view unbinds every wired toolbar item and then tells the
 * presenter. GetViewInfo describes the hosting window, using the caption stored by SetFormCaption.
 */
#region Using directives

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Client.TorroVik.DataConverters;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace CYRETIX.Sequoia.Client.TorroVik.ConsignmentViewer
{
    public partial class ConsignmentViewerView : UserControl, IConsignmentViewerView
    {
        private IConsignmentViewerPresenter m_Presenter;
        private string m_FormCaption;

        /// <summary>
        /// Each assignment runs OnPresenterSet, which reads the command properties from the new
        /// value, so assigning null makes BindControlCommands throw.
        /// </summary>
        public IConsignmentViewerPresenter Presenter
        {
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
            get { return m_Presenter; }
        }


        public ConsignmentViewerView()
        {
            InitializeComponent();
        }

        private void OnPresenterSet()
        {
            SetCustomBindings();
            BindControlCommands();
        }

        /// <summary>
        /// These bindings need converters built in code, such as resource captions and custom
        /// converter classes, which the designer's list does not hold. txtMaster already has a
        /// designer descriptor for AirWaybillMaster, and this method adds a second one for it.
        /// </summary>
        private void SetCustomBindings()
        {
            var propertyDescriptor = EntityPropertyDescriptors.AgentInventory;

            // Add returns the descriptor, so its DataConverter can be set read-only in the same
            // statement, matching the designer converters.
            cbmConsignmentViewerView.Descriptors.Add(new ControlBindingDescriptor(dblLocalCreationTime, typeof(AgentInventory), propertyDescriptor.CreatedOn.Name, new PrefixedFullDateTimeDataConverter(Resources.ConsignmentViewLocalCreationTimeCaption))).DataConverter.Editability = Editability.ReadOnly;
            cbmConsignmentViewerView.Descriptors.Add(new ControlBindingDescriptor(dblCcsukCreationTime, typeof(AgentInventory), propertyDescriptor.CustomsSummaryTime.Name, new PrefixedFullDateTimeDataConverter(Resources.ConsignmentViewCcsukCreationTimeCaption))).DataConverter.Editability = Editability.ReadOnly;

            // These bind to the property named Self rather than to one field, so the converter
            // receives that value as a whole.
            cbmConsignmentViewerView.Descriptors.Add(new ControlBindingDescriptor(dblCustomsStatus, typeof(AgentInventory), propertyDescriptor.Self.Name, new CustomsStatusDataConverter())).DataConverter.Editability = Editability.ReadOnly;
            cbmConsignmentViewerView.Descriptors.Add(new ControlBindingDescriptor(txtMaster, typeof(AgentInventory), propertyDescriptor.Self.Name, new AgentInventoryMasterAndPrefixConverter())).DataConverter.Editability = Editability.ReadOnly;
            cbmConsignmentViewerView.Descriptors.Add(new ControlBindingDescriptor(txtShed, typeof(AgentInventory), propertyDescriptor.Shed.Name, new ShedDataConverter())).DataConverter.Editability = Editability.ReadOnly;
            cbmConsignmentViewerView.Descriptors.Add(new ControlBindingDescriptor(dblConsignmentType, typeof(AgentInventory), propertyDescriptor.ConsignmentCategory.Name, new ConsignmentCategoryConverter())).DataConverter.Editability = Editability.ReadOnly;
            cbmConsignmentViewerView.Descriptors.Add(new ControlBindingDescriptor(txtStatus2, typeof(AgentInventory), propertyDescriptor.Status2Set.Name, new NullableBooleanDataConverter())).DataConverter.Editability = Editability.ReadOnly;
        }

        /// <summary>
        /// Each Bind links a presenter command to one toolbar item's click. HostClosed unbinds the
        /// same eight items, so a button added here needs a matching Unbind there.
        /// </summary>
        private void BindControlCommands()
        {
            BarItemClickedCommandBinder.Bind(Presenter.DeleteCommand, tbnDelete);
            BarItemClickedCommandBinder.Bind(Presenter.InterAirportRemovalCommand, tbnInterAirportRemoval);
            BarItemClickedCommandBinder.Bind(Presenter.TranshipmentRemovalCommand, tbnTranshipmentRemoval);
            BarItemClickedCommandBinder.Bind(Presenter.QueryCcsukCommand, tbnQueryCcuUk);
            BarItemClickedCommandBinder.Bind(Presenter.RequestRenominationCommand, tbnRequestRenomination);
            BarItemClickedCommandBinder.Bind(Presenter.PrintCommand, btnPrint);
            BarItemClickedCommandBinder.Bind(Presenter.OpenJobCommand, btnOpenJob);
            BarItemClickedCommandBinder.Bind(Presenter.OpenCollectionNoteSelectorCommand, tbnCollectionNotes);
        }

        /// <summary>
        /// The bindings show nothing until a BindingSource arrives here, and the data shown follows
        /// whatever that source holds.
        /// </summary>
        public void SetBindingSource(BindingSource bindingSource)
        {
            cbmConsignmentViewerView.BindingSource = bindingSource;
        }

        /// <summary>
        /// The presenter can set cancel to true through the ref parameter to stop the host from
        /// closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            BarItemClickedCommandBinder.Unbind(tbnDelete);
            BarItemClickedCommandBinder.Unbind(tbnInterAirportRemoval);
            BarItemClickedCommandBinder.Unbind(tbnTranshipmentRemoval);
            BarItemClickedCommandBinder.Unbind(tbnQueryCcuUk);
            BarItemClickedCommandBinder.Unbind(tbnRequestRenomination);
            BarItemClickedCommandBinder.Unbind(btnPrint);
            BarItemClickedCommandBinder.Unbind(btnOpenJob);
            BarItemClickedCommandBinder.Unbind(tbnCollectionNotes);

            // The presenter is told only after all eight items have been unbound.
            Presenter.HostClosed();
        }

        /// <summary>
        /// The caption stays null unless SetFormCaption ran before this call. The requested size is
        /// 699 by 354, and the minimum size is 705 by 380.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", m_FormCaption);
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "viewTypeName://agentConsignmentViewerViewTypeName");
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(699, 354));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(705, 380));
            return viewInfo;
        }

        /// <summary>
        /// This only stores the text, which takes effect the next time GetViewInfo builds a
        /// ViewInfo.
        /// </summary>
        public void SetFormCaption(string formCaption)
        {
            m_FormCaption = formCaption;
        }
    }
}
