/*
 * Configures a read-only, single-select job list grid by overriding the two hooks of
 * GridBuilderBase: ConfigureColumns registers fourteen columns over JobListViewObject rows, and
 * ConfigureGridSettings sets the grid's options. Each column goes through GridViewAdapter's fluent
 * chain: AddColumn takes caption, field name and width, then position and an optional mask,
 * converter or visibility follow, and CreateColumn closes the chain. The base class decides when
 * the two hooks run.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Job.DataConverters;
using CYRETIX.Sequoia.Client.Job.JobMainPage;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    class ImportAirJobListGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Default positions rise in steps of 100, from 100 to 1400, in declaration order, so a new
        /// column can take a value between two others, e.g. 750 to sit between Packages (700) and
        /// Gross Weight (800). Bound columns take their field name from a lambda over a
        /// JobListViewObject property, so renaming that property without updating the lambda fails
        /// to compile.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The mask format "G" is the .NET standard pattern for general date with long time,
            // and its exact text depends on the culture.
            GridViewAdapter
                .AddColumn(Resources.JobListGridBuilderLocalCreationColumnCaption, Utilities.GetMemberName<JobListViewObject>(x => x.CreatedOn), 120)
                    .DefaultPosition(100)
                    .Mask(CYRETIXMaskType.DateTime, "G")
                    .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.JobListGridBuilderJobTypeColumnCaption, Utilities.GetMemberName<JobListViewObject>(x => x.JobTypeDescription), 80)
                    .DefaultPosition(200)
                    .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.JobListGridBuilderReferenceColumnCaption, Utilities.GetMemberName<JobListViewObject>(x => x.JobReference), 150)
                    .DefaultPosition(300)
                    .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.JobListGridBuilderCustomerNameColumnCaption, Utilities.GetMemberName<JobListViewObject>(x => x.CustomerName), 150)
                    .DefaultPosition(400)
                    .CreateColumn();

            // This column and the waybill, house and declaration columns below are unbound: their
            // second argument is a fixed string key rather than a view-object property, and each
            // gets its own new converter instance to supply cell values.
            GridViewAdapter
                .AddColumn(Resources.JobListGridBuilderOriginColumnCaption, "UnboundJobListGridOriginColumn", 65)
                    .DefaultPosition(500)
                    .UnboundConverter(new JobListOriginPortDataConverter())
                    .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.JobListGridBuilderDestinationColumnCaption, "UnboundJobListGridDestinationnColumn", 65)
                    .DefaultPosition(600)
                    .UnboundConverter(new JobListDestinationPortDataConverter())
                    .CreateColumn();

            // Packages and gross weight are the only columns here created hidden by default; the
            // others leave visibility to the builder's default.
            GridViewAdapter
                .AddColumn(Resources.JobListGridBuilderPackagesColumnCaption, Utilities.GetMemberName<JobListViewObject>(x => x.Packages), 60)
                    .DefaultPosition(700)
                    .DefaultVisible(false)
                    .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.JobListGridBuilderGrossWeightColumnCaption, Utilities.GetMemberName<JobListViewObject>(x => x.GrossWeight), 60)
                    .DefaultPosition(800)
                    .DefaultVisible(false)
                    .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.JobListGridBuilderConsignorColumnCaption, Utilities.GetMemberName<JobListViewObject>(x => x.ConsignorName), 150)
                    .DefaultPosition(900)
                    .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.JobListGridBuilderConsigneeColumnCaption, Utilities.GetMemberName<JobListViewObject>(x => x.ConsigneeName), 150)
                    .DefaultPosition(1000)
                    .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.MasterAirWaybillColumnCaption, "JobListGridUnboundMasterAirWaybillColumn", 100)
                    .DefaultPosition(1100)
                    .UnboundConverter(new JobListMasterAirWaybillDataConverter())
                    .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.HouseAirWaybillColumnCaption, "JobListGridUnboundHouseColumn", 80)
                    .DefaultPosition(1200)
                    .UnboundConverter(new JobListHouseDataConverter())
                    .CreateColumn();

            // At 45 this is the narrowest column in the list.
            GridViewAdapter
                .AddColumn(Resources.SplitAirWaybillColumnCaption, Utilities.GetMemberName<JobListViewObject>(x => x.AirWaybillSplitReference), 45)
                    .DefaultPosition(1300)
                    .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.DeclarationUcrColumnCaption, "JobListGridUnboundDucrColumn", 180)
                    .DefaultPosition(1400)                    
                    .UnboundConverter(new DeclarationUcrDataConverter())
                    .CreateColumn();
        }

        /// <summary>
        /// Selection is limited to one row and the grid is read-only, borderless and without
        /// best-fit options. The context menu is bound by a URI-style string rather than a typed
        /// reference, so nothing checks it at compile time.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://jobListContextMenu";
        }
    }
}
