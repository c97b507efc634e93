/*
 * Defines the read-only currency lookup grid on the Sequoia entity grid base. It has a code column
 * 70 wide and a name column 200 wide, with grouping, filtering, best fit, context menus and
 * multi-row selection switched off.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	public class SequoiaCurrencyLookupGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
        {
            // Both bindings are read from ICurrencyLookup members through lambdas, so a rename of
            // Code or Name is caught by the compiler instead of at run time.
            GridViewAdapter.AddColumn(
                Resources.LookupGridBuilderCodeColumnCaption,
                Utilities.GetMemberName<ICurrencyLookup>(x => x.Code), 70)
                .DefaultPosition(0)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.LookupGridBuilderNameColumnCaption,
                Utilities.GetMemberName<ICurrencyLookup>(x => x.Name), 200)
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
