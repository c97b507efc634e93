/*
 * Configures the read-only CPC lookup grid on the Sequoia entity grid base. It shows code and
 * series columns, each 75 wide, and disables editing, grouping, filtering, best fit, context menus
 * and multi-select.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	public class SequoiaCpcLookupGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
        {
            // Taking the member name from the ICpcCodeLookup lambda ties the binding to the
            // interface at compile time.
            GridViewAdapter.AddColumn(
                Resources.LookupGridBuilderCodeColumnCaption,
                Utilities.GetMemberName<ICpcCodeLookup>(x => x.Code), 75)
                .DefaultPosition(0)
                .CreateColumn();

            // The series column has its own caption and the same width as the code; at position 10
            // it follows the code at 0.
            GridViewAdapter.AddColumn(
                Resources.CpcLookupGridBuilderSeriesColumnCaption,
                Utilities.GetMemberName<ICpcCodeLookup>(x => x.Series), 75)
                .DefaultPosition(10)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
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
