/*
 * Builds an editable grid of regulated agents bound to RegulatedEntityViewObject. Category and
 * country cells edit through drop-down repositories, identity is free text, and expiry is held to
 * a month/year mask. Sorting, filtering, grouping and column customisation are all off, so rows
 * stay in the order in which they are held.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Client.Transportation.Csd; 
using CYRETIX.Sequoia.Client.Transportation.GridBuilders.Repositories;
using CYRETIX.Sequoia.Client.Transportation.Properties;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders
{
	public class RegulatedAgentGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// The category repository stores the "Code-Description" text of the chosen lookup as
			// the cell value, not the lookup entity.
			GridViewAdapter.AddColumn(Resources.RegulatedAgentCategoryColumnCaption, Utilities.GetMemberName((RegulatedEntityViewObject x) => x.Category), 120).DefaultPosition(100).DefaultVisible(true).Repository(new RegulatedAgentCategoryRepository()).CreateColumn();
			GridViewAdapter.AddColumn(Resources.RegulatedAgentCountryColumnCaption, Utilities.GetMemberName((RegulatedEntityViewObject x) => x.Country), 60).DefaultPosition(200).DefaultVisible(true).Repository(new CountryCodeRepositoryHandler()).CreateColumn();
			GridViewAdapter.AddColumn(Resources.RegulatedAgenIdentityColumnCaption, Utilities.GetMemberName((RegulatedEntityViewObject x) => x.Identity), 120).DefaultPosition(300).DefaultVisible(true).CreateColumn();
			// The pattern accepts month 01–12, a slash, then two digits. For example "07/25"
			// passes, but "7/25" and "13/25" fail.
			GridViewAdapter.AddColumn(Resources.RegulatedAgentExpiryColumnCaption, Utilities.GetMemberName((RegulatedEntityViewObject x) => x.Expiry), 100).DefaultPosition(400).Mask(CYRETIXMaskType.RegEx, @"^(([0][1-9]{1}|[1][0-2]{1})/[0-9]{2})$").DefaultVisible(true).CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.AllowColumnCustomisation = false;
			GridViewAdapter.ShowBorder = true;
			// Unlike the read-only lookup grids, the cells here can be edited.
			GridViewAdapter.ReadOnly = false;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.ContextMenuUri = "contextMenu://RegulatedAgentContextMenu";
			GridViewAdapter.AllowSort = false;
			GridViewAdapter.AllowGroupBy = false;
			// New rows are not added by pressing down past the last row.
			GridViewAdapter.AllowNewRowOnDownArrow = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowFilterEditing = false;
		}
	}
}
