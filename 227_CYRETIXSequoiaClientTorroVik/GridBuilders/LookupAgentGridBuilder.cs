/*
 * Sets up a read-only agent lookup grid with two columns, code and name. Their bound names come
 * from the Agent property descriptors rather than string literals. The user picks a single row and
 * can filter columns, but cannot group or edit filters.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.TorroVik.Properties;

namespace CYRETIX.Sequoia.Client.TorroVik.GridBuilders
{
    public class LookupAgentGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            EntityPropertyDescriptors.AgentPropertyDescriptor prop = EntityPropertyDescriptors.Agent;

            GridViewAdapter.AddColumn(Resources.AgentCodeColumnCaption, prop.Code.Name, 50)
                .DefaultPosition(10).CreateColumn();
            GridViewAdapter.AddColumn(Resources.AgentNameColumnCaption, prop.AgentName.Name, 150)
                .DefaultPosition(20).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            // Column filtering stays on while the filter editor is off, so filtering works per
            // column only.
            GridViewAdapter.AllowColumnFiltering = true;
        }
    }
}
