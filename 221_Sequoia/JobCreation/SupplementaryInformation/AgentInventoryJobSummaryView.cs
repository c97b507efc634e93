/*
 * Shows an agent inventory's shed, master, house and split values as a read-only strip. The
 * designer binds house and split, and SetBindingSource adds the master and shed bindings through
 * custom converters before handing the binding source to the binding manager.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.SupplementaryInformation
{
    public partial class AgentInventoryJobSummaryView : UserControl
    {

        public AgentInventoryJobSummaryView()
        {
            InitializeComponent();
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            // The descriptors are added before the binding source is assigned, so all four fields
            // are registered when the manager binds; each call adds them again.
            SetCustomBindings();
            cbmAgentInventory.BindingSource = bindingSource;
        }

        private void SetCustomBindings()
        {
            var shedDescriptors = EntityPropertyDescriptors.AgentInventory;
            var shedConverter = new ShedDataConverter();
            var masterConverter = new AgentInventoryMasterAndPrefixConverter();

            // Master binds the entity itself through its Self property, so the converter gets the
            // whole AgentInventory; each binding is made read-only after it is added.
            var videntControlBinding = cbmAgentInventory.Descriptors.Add(new ControlBindingDescriptor(txtMaster, typeof(AgentInventory), shedDescriptors.Self.Name, masterConverter));
            videntControlBinding.DataConverter.Editability = Editability.ReadOnly;
            
            var customsShedControlBinding = cbmAgentInventory.Descriptors.Add(new ControlBindingDescriptor(txtShed, typeof(AgentInventory), shedDescriptors.Shed.Name, shedConverter));
            customsShedControlBinding.DataConverter.Editability = Editability.ReadOnly;
            
        }
    }
}
