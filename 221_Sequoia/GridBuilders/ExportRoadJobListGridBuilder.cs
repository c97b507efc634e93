/*
 * Defines the columns and settings for the Export Road job list. It repeats the fifteen Export Air
 * columns with the same captions, keys, widths, positions, masks and converters, then adds a
 * sixteenth column, Containers, at position 1600. ConfigureColumns builds each column with a
 * fluent GridViewAdapter chain closed by CreateColumn. ConfigureGridSettings makes the grid
 * read-only, single-select and borderless and sets the job list context menu URI. The builders
 * share no code, so a change to a common column has to be made in each file.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Job.JobMainPage;
using Resources = CYRETIX.Sequoia.Client.Job.Properties.Resources;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Job.DataConverters;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    /// <summary>
    /// Builds a grid which displays the Export Road jobs
    /// </summary>
    internal class ExportRoadJobListGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// <see cref="GridBuilderBase.ConfigureColumns"/>
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The key is resolved from the CreatedOn property through a lambda passed to
            // GetMemberName. It is shown with the DateTime mask and the format string "G".
            GridViewAdapter.AddColumn(Resources.JobListGridBuilderLocalCreationColumnCaption, CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.CreatedOn), 120)
                .DefaultPosition(100)
                .Mask(CYRETIXMaskType.DateTime, "G")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.JobListGridBuilderJobTypeColumnCaption, CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.JobTypeDescription), 80)
               .DefaultPosition(200)
               .CreateColumn();

            // Column order comes from DefaultPosition, in steps of 100, not from the order of the
            // calls. Any unused value, such as 1650, fits a new column between or after the
            // existing ones.
            GridViewAdapter.AddColumn(Resources.JobListGridBuilderReferenceColumnCaption, CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.JobReference), 150)
                .DefaultPosition(300)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.JobListGridBuilderCustomerNameColumnCaption, CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.CustomerName), 150)
                .DefaultPosition(400)
                .CreateColumn();

            // This column is unbound: it takes a literal name with no JobListViewObject property
            // behind it and gets a converter instance through UnboundConverter. The Destination
            // column that follows is built the same way.
            GridViewAdapter.AddColumn(Resources.JobListGridBuilderOriginColumnCaption, "UnboundJobListGridOriginColumn", 65)
               .DefaultPosition(500)
               .UnboundConverter(new JobListOriginPortDataConverter())
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.JobListGridBuilderDestinationColumnCaption, "UnboundJobListGridDestinationnColumn", 65)
               .DefaultPosition(600)
               .UnboundConverter(new JobListDestinationPortDataConverter())
               .CreateColumn();

            // Packages and Gross Weight start hidden through DefaultVisible(false), as does the
            // CAR column further down. Every other column here sets no visibility.
            GridViewAdapter.AddColumn(Resources.JobListGridBuilderPackagesColumnCaption, CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.Packages), 60)
                .DefaultPosition(700)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.JobListGridBuilderGrossWeightColumnCaption, CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.GrossWeight), 60)
                .DefaultPosition(800)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.JobListGridBuilderConsignorColumnCaption, CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.ConsignorName), 150)
                .DefaultPosition(900)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.JobListGridBuilderConsigneeColumnCaption, CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.ConsigneeName), 150)
               .DefaultPosition(1000)
               .CreateColumn();

            // The master and house air waybill columns also appear in this road grid. Both are
            // unbound and each has its own converter.
            GridViewAdapter.AddColumn(Resources.MasterAirWaybillColumnCaption, "JobListGridUnboundMasterAirWaybillColumn", 100)
                .DefaultPosition(1100)
                .UnboundConverter(new JobListMasterAirWaybillDataConverter())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.HouseAirWaybillColumnCaption, "JobListGridUnboundHouseColumn", 80)
                .DefaultPosition(1200)
                .UnboundConverter(new JobListHouseDataConverter())
                .CreateColumn();

            // This split reference column is bound to AirWaybillSplitReference. After it come UCR
            // (unbound, width 180), CAR (hidden, width 160) and last Containers (bound, width
            // 180). The Containers caption is the literal "Containers" rather than a Resources
            // entry.
            GridViewAdapter.AddColumn(Resources.SplitAirWaybillColumnCaption, CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.AirWaybillSplitReference) , 45)
                .DefaultPosition(1300)
                .CreateColumn();

            //SQ-5657 Added UCR to the Job List.
            GridViewAdapter.AddColumn(Resources.DeclarationUcrColumnCaption, "JobListGridUnboundDucrColumn", 180)
                .DefaultPosition(1400)
                .UnboundConverter(new DeclarationUcrDataConverter())
                .CreateColumn();

            //SQ-1456 - Export CAR column
            GridViewAdapter.AddColumn(Resources.CustomsAuthorisationReferenceColumnCaption, CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.CustomsAuthorisationReferenceDisplay), 160)
                .DefaultPosition(1500)
                .DefaultVisible(false)
                .CreateColumn();

            //Set extra columns for roads.
            GridViewAdapter.AddColumn("Containers", CYRETIX.Common.Utilities.GetMemberName<JobListViewObject>(x => x.Containers), 180)
                .DefaultPosition(1600)
                .CreateColumn();
        }

        /// <summary>
        /// <see cref="GridBuilderBase.ConfigureGridSettings"/>
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // The grid allows one selected row at a time, hides its border, keeps cells read-only
            // and turns off best-fit options.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // This is the same context menu URI as the Export Air builder, so both export grids
            // open the job list context menu.
            GridViewAdapter.ContextMenuUri = "contextMenu://jobListContextMenu";
        }
    }
}
