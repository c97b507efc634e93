/*
 * Sets up the read-only lookup grid for agents. It shows two visible columns, a code column 70
 * wide and a name column 200 wide, and turns off grouping, filtering, best fit, context menus and
 * multi-row selection.
 */
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	public class AgentLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
			// The column bindings take their property names from the agent descriptor rather than
			// from string literals, so a renamed property carries its new name into the grid.
			AgentPropertyDescriptor agent = EntityPropertyDescriptors.Agent;
			
			GridViewAdapter.AddColumn(Resources.LookupGridBuilderCodeColumnCaption, agent.Code.Name, 70)
                .DefaultPosition(0)
                .DefaultVisible()
                .CreateColumn();
			
			GridViewAdapter.AddColumn(Resources.LookupGridBuilderNameColumnCaption, agent.AgentName.Name, 200)
				.DefaultPosition(1)
				.DefaultVisible()
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // These flags make the grid a pick-only list: rows can be read and one selected, but
            // nothing can be edited, grouped or filtered.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
