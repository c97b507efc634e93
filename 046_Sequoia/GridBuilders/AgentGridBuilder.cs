/*
 * Configures a read-only agent grid. ConfigureColumns builds each column through the
 * GridViewAdapter's fluent AddColumn, then optional settings, then CreateColumn chain. Six columns
 * are bound by name to agent properties taken from EntityPropertyDescriptors.Agent. The port and
 * address columns use literal names and have data converters attached. ConfigureGridSettings then
 * turns off editing, grouping and filter editing.
 */
namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Core.DataConverters;
    using CYRETIX.Sequoia.Client.Core.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    class AgentGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The descriptor supplies each bound column's name through the property's Name, so
            // column keys follow the descriptor and are not typed by hand as strings.
            AgentPropertyDescriptor agentPropertyDescriptor = EntityPropertyDescriptors.Agent;

            this.GridViewAdapter.AddColumn(Resources.AgentGridCodeColumnCaption, agentPropertyDescriptor.Code.Name, 75)
                .DefaultPosition(0)
                .CreateColumn();

            // Position 10 puts the port column between the code at 0 and the name at 20. Its
            // literal name is not a descriptor property, so its values depend on the
            // AgentPortDataConverter passed to UnboundConverter.
            this.GridViewAdapter.AddColumn(Resources.AgentGridPortCodeColumnCaption, "UnboundAgentPortColumn", 75)
                .DefaultPosition(10)
                .UnboundConverter(new AgentPortDataConverter())
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AgentGridNameColumnCaption, agentPropertyDescriptor.AgentName.Name, 150)
                .DefaultPosition(20)
                .CreateColumn();

            // This address column is also keyed by a literal name with a converter attached. It
            // calls UnboundConverter before DefaultPosition, and the port column calls them the
            // other way round.
            this.GridViewAdapter.AddColumn(Resources.AgentGridAddressColumnCaption, "UnboundMainAddressInfoColumn", 250)
                .UnboundConverter(new AgentAddressDataConverter())
                .DefaultPosition(30)
                .CreateColumn();
            
            // Positions jump from 30 to 100 here. This column and the next three contact columns
            // (100, 110, 120, 130) each pass DefaultVisible(false), while the first four columns
            // never call DefaultVisible.
            this.GridViewAdapter.AddColumn(Resources.AgentGridTelephoneColumnCaption, agentPropertyDescriptor.Telephone.Name, 100)
                .DefaultPosition(100)
                .DefaultVisible(false)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AgentGridFaxColumnCaption, agentPropertyDescriptor.Fax.Name, 100)
                .DefaultPosition(110)
                .DefaultVisible(false)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AgentGridEmailColumnCaption, agentPropertyDescriptor.Email.Name, 100)
                .DefaultPosition(120)
                .DefaultVisible(false)
                .CreateColumn();
            
            this.GridViewAdapter.AddColumn(Resources.AgentGridWebsiteColumnCaption, agentPropertyDescriptor.Website.Name, 100)
                .DefaultPosition(130)
                .DefaultVisible(false)
                .CreateColumn();
        }

        /// <summary>
        /// Only these three flags are assigned, and this method leaves every other adapter setting
        /// as it finds it.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowFilterEditing = false;
        }
    }
}
