/*
 * Defines a read-only list grid of offline import declarations, with columns bound to members of
 * IOfflineImportListItem through Utilities.GetMemberName. Unlike the export grids, it needs no
 * Unity container or lookup settings and uses no repositories or input patterns. The only derived
 * column is the entry number, which comes from a data converter. Date columns are formatted with a
 * DateTime mask. ConfigureGridSettings makes the grid read-only, borderless and single-select, and
 * names its context menu by URI.
 */
#region

using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

using DevExpress.XtraGrid.Columns;

using FensaFen.UI;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
	public class OfflineImportListGridBuilder : GridBuilderBase
	{
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Resources.DeclarationTypeColumnCaption, Utilities.GetMemberName<IOfflineImportListItem>(x => x.DeclarationSubType), 120)
                  .DefaultPosition(10)                  
                  .CreateColumn();


            GridViewAdapter.AddColumn(Resources.DeclarationUcrColumnCaption, Utilities.GetMemberName<IOfflineImportListItem>(x => x.DeclarationUcr), 180)
                  .DefaultPosition(20)
                  .CreateColumn();


            GridViewAdapter.AddColumn(Resources.DeclarationUcrPartNumberColumnCaption, Utilities.GetMemberName<IOfflineImportListItem>(x => x.DeclarationUcrPartNumber), 75)
                  .DefaultPosition(30)
                  .CreateColumn();


            GridViewAdapter.AddColumn(Resources.JobReferenceColumnCaption, Utilities.GetMemberName<IOfflineImportListItem>(x => x.JobReference), 120)
                  .DefaultPosition(40)
                  .CreateColumn();


            // Here a three-placeholder pattern stands where the other columns pass a member name.
            // ListOfflineImportEntryDetailsGridDataConverter is attached as an unbound converter
            // to supply the cell value.
            GridViewAdapter.AddColumn(Resources.EntryNumberColumnCaption, "{0}-{1}-{2}", 150)
				  .UnboundConverter(new ListOfflineImportEntryDetailsGridDataConverter())
				  .DefaultPosition(50)
                  .CreateColumn();


            // "g" is the .NET general date and time pattern: a short date plus a short time, laid
            // out by the current culture, so seconds are not shown.
            GridViewAdapter.AddColumn(Resources.AcceptanceTimeColumnCaption, Utilities.GetMemberName<IOfflineImportListItem>(x => x.AcceptanceTime), 150)
                                .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.DateTime, "g")
                                .DefaultPosition(60)
                                .CreateColumn();

            // This column and the three after it call DefaultVisible(false), so the created and
            // modified audit details start hidden.
            GridViewAdapter.AddColumn(Resources.CreatedOnColumnCaption, Utilities.GetMemberName<IOfflineImportListItem>(x => x.CreatedOn), 150)
                                .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.DateTime, "g")
                                .DefaultVisible(false)
                                .DefaultPosition(70)
                                .CreateColumn();


			  GridViewAdapter.AddColumn(Resources.CreatedByColumnCaption, Utilities.GetMemberName<IOfflineImportListItem>(x => x.CreatedBy), 200)
				  .DefaultVisible(false)
				  .DefaultPosition(80)
				  .CreateColumn();


			  GridViewAdapter.AddColumn(Resources.ModifiedOnColumnCaption, Utilities.GetMemberName<IOfflineImportListItem>(x => x.ModifiedOn), 150)
										.Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.DateTime, "g")
										.DefaultVisible(false)
										.DefaultPosition(90)
										.CreateColumn();

		
			  GridViewAdapter.AddColumn(Resources.ModifiedByColumnCaption, Utilities.GetMemberName<IOfflineImportListItem>(x => x.ModifiedBy), 200)
				  .DefaultVisible(false)
				  .DefaultPosition(100)
				  .CreateColumn();
		}


		#region Protected Methods


		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
			// The menu is chosen by a URI string, so a mistyped name is not caught at compile
			// time.
			GridViewAdapter.ContextMenuUri = "contextMenu://offlineImportDeclarationListContextMenu";
		}

		#endregion
	}
}
