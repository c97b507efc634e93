/*
 * Configures a two-column country lookup grid: the code column binds to the ISO code and the name
 * column to the country name, at positions 0 and 1. The settings make it read-only with single-row
 * selection, and turn off grouping, filtering, best-fit options and context menus.
 */
using System.ComponentModel;

using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	public class CountryLookupGridBuilder : GridBuilderBase
	{
		#region Protected Methods

		protected override void ConfigureColumns()
		{
			CountryPropertyDescriptor country = EntityPropertyDescriptors.Country;

			// The ISO code fills the shared code column. This keeps the same code-then-name layout
			// as the other lookup grids.
			GridViewAdapter
				.AddColumn(Resources.LookupGridBuilderCodeColumnCaption, country.IsoCode.Name, 70)
				.DefaultPosition(0)
				.DefaultVisible(true)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.LookupGridBuilderNameColumnCaption, country.CountryName.Name, 200)
				.DefaultPosition(1)
				.DefaultVisible(true)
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

		#endregion
	}
}
