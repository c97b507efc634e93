/*
 * A WinForms user control that lets the user pick an agent to renominate one AgentInventory to and
 * send that request through its presenter. Assigning Presenter wires the agent lookup and the Send
 * button to the presenter's commands, so it must be set before those controls are used.
 * SetBindingObject gives cbmRenominate a binding source holding the single inventory and adds
 * agent and shed bindings to the three made in the designer.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.TorroVik.RequestToRenominate
{
    public partial class RequestToRenominateView : UserControl, IRequestToRenominateView
    {
        IRequestToRenominatePresenter m_Presenter;

        public IRequestToRenominatePresenter Presenter
        {
            get { return m_Presenter; }
            set 
            { 
                m_Presenter = value;
                // The commands are bound on each assignment, right after the field is stored.
                OnPresenterSet();
            }
        }

        public RequestToRenominateView()
        {
            InitializeComponent();
        }

        void OnPresenterSet()
        {
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupAgentCommand, elcRenominateToAgent);
            BarItemClickedCommandBinder.Bind(Presenter.SendCommand, this.btnSend);
        }

        public void SetBindingObject(AgentInventory agentInventory)
        {
            // The single inventory is wrapped in a one-item list, so the binding source has
            // exactly one current item.
            var agentInventoryList = new List<AgentInventory> {agentInventory};
            
            var agentInventoryBindingSource = new BindingSource {DataSource = agentInventoryList};

            this.cbmRenominate.BindingSource = agentInventoryBindingSource;

            AddDescriptors();
        }

        void AddDescriptors()
        {
            var propertyDescriptor = EntityPropertyDescriptors.AgentInventory;

            cbmRenominate.Descriptors.Add(
                new ControlBindingDescriptor(elcRenominateToAgent,
                    typeof (AgentInventory),
                    propertyDescriptor.RenominateToAgent.Name));

            // The shed value goes through ShedDataConverter into txtShedCode, which the designer
            // makes read-only.
            var shedDataConverter = new ShedDataConverter();

            var shedCodeBindingDescriptor = new ControlBindingDescriptor(txtShedCode,
                                                                         typeof(AgentInventory),
                                                                         propertyDescriptor.Shed.Name,
                                                                         shedDataConverter);

            cbmRenominate.Descriptors.Add(shedCodeBindingDescriptor);
        }

        

        public void HostClosing(ref bool cancel)
        {
            // The cancel flag is passed by reference, so the presenter's answer decides whether
            // the host closes.
            Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();

            viewInfo.Add("info://caption", Properties.Resources.RequestToRenominateViewCaption);
            viewInfo.Add("info://viewTypeName", "viewTypeName://requestRenomination");
            // The requested width of 551 is wider than the 471 pixels set in the designer.
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(551, 181));

            return viewInfo;
        }
    }
}
