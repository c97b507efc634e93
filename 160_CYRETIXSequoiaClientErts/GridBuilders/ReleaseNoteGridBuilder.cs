/*
 * Sets up the release-note grid, with one ReleaseNoteDataRow per warehouse location. Location,
 * received, delivered and available piece counts are read-only. The ToRelease column is the only
 * editable one, masked to one to four digits. Summaries are turned off for the available and
 * to-release columns. The grid allows sorting, but blocks filtering, filter editing, grouping,
 * column customisation and multi-select.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Erts.ReleaseNote;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class ReleaseNoteGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(Resources.WarehouseLocationCaption, Utilities.GetMemberName<ReleaseNoteDataRow>(x => x.Location), 200)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();
            
            this.GridViewAdapter.AddColumn(Resources.PiecesReceivedCaption, Utilities.GetMemberName<ReleaseNoteDataRow>(x => x.Received), 50)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PiecesDeliveredCaption, Utilities.GetMemberName<ReleaseNoteDataRow>(x => x.Delivered), 50)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            // Summary(SummaryItemType.None) shows no footer total for this column; DevExpress.Data
            // provides SummaryItemType.
            this.GridViewAdapter.AddColumn(Resources.PiecesAvailableCaption, Utilities.GetMemberName<ReleaseNoteDataRow>(x => x.Available), 50)
                .DefaultPosition(30)
                .DefaultVisible(true)
                .Summary(SummaryItemType.None)
                .ReadOnly(true)
                .CreateColumn();

            // This column binds to ToRelease under the PiecesToReceive caption and is the single
            // editable cell in each row. Input such as "25" passes the mask, while "25.5" or
            // "10000" fails.
            this.GridViewAdapter.AddColumn(Resources.PiecesToReceiveCaption, Utilities.GetMemberName<ReleaseNoteDataRow>(x => x.ToRelease), 50)
                .DefaultPosition(40)
                .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.RegEx, @"^[0-9]{1,4}$")
                .DefaultVisible(true)
                .ReadOnly(false)
                .Summary(SummaryItemType.None)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            // The grid as a whole is editable, so the per-column ReadOnly flags above decide that
            // only ToRelease accepts input.
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowFilterEditing = false;
        }
    }
}
