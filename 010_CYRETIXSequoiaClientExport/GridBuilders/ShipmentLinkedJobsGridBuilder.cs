/*
 * Builds the grid that lists the jobs linked to a shipment, with a state icon, bound job fields,
 * two computed columns and footer totals. The constructor keeps an ISequoiaEntityLookupService so
 * that ConfigureColumns can pass it to JobStateDataConverter, which fills the textual state
 * column. Columns that have no matching entity property use an "Unbound…" field name, and their
 * values come from a converter. ConfigureGridSettings makes the grid read-only and single-select,
 * with no grouping or best-fit options.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Export.DataConverters;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    internal class ShipmentLinkedJobsGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// The lookup service is needed only by the job state column's converter. It is stored here
        /// because ConfigureColumns takes no parameters.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public ShipmentLinkedJobsGridBuilder(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        protected override void ConfigureColumns()
        {
            JobHeaderPropertyDescriptor jobHeaderDescriptor = EntityPropertyDescriptors.JobHeader;

            // This column has an empty caption and is 16 pixels wide, so it holds only the image
            // that JobStateImageDataConverter produces for each row. Filtering is off because the
            // column has no bound data to filter on.
            GridViewAdapter.AddColumn(string.Empty, "UnboundJobStateImageColumn", 16)
            .DefaultPosition(100)
            .UnboundImageConverter(new JobStateImageDataConverter())
            .AllowFilter(false)
            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentLinkedJobsGridBuilderReferenceColumnCaption, jobHeaderDescriptor.JobReference.Name, 120)
                .DefaultPosition(200)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentLinkedJobsGridBuilderConsignorColumnCaption, jobHeaderDescriptor.Consignor.ShortCode.Name, 80)
                .DefaultPosition(300)
                .CreateColumn();

            // The UCR cell is computed by ShipmentJobListUcrDataConverter and is not read from a
            // JobHeader property, so it uses an unbound field name.
            GridViewAdapter.AddColumn(Resources.ShipmentLinkedJobsGridBuilderDucrColumnCaption, "UnboundUcrColumn", 180)
                .DefaultPosition(400)
                .UnboundConverter(new ShipmentJobListUcrDataConverter())
                .CreateColumn();
            
            // SummaryItemType.Sum is the DevExpress footer total. Packages and gross weight below
            // each show the sum over all listed jobs.
            GridViewAdapter.AddColumn(Resources.ShipmentLinkedJobsGridBuilderPackagesColumnCaption, jobHeaderDescriptor.Packages.Name, 70)
                .Summary(SummaryItemType.Sum)
                .DefaultPosition(500)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentLinkedJobsGridBuilderGrossWeightColumnCaption, jobHeaderDescriptor.GrossWeight.Name, 120)
                .Summary(SummaryItemType.Sum)
                .DefaultPosition(600)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ShipmentLinkedJobsGridBuilderCtStatusColumnCaption, jobHeaderDescriptor.CommunityTransitStatus.Name, 120)
                .DefaultPosition(700)
                .CreateColumn();

            // The state text is produced by JobStateDataConverter using the lookup service held by
            // this builder. Like the icon column, it is unbound and cannot be filtered.
            GridViewAdapter.AddColumn(Resources.ConsolidationJobListConsignmentStatusColumnCaption, "UnboundJobStateColumn", 120)
               .DefaultPosition(800)
               .UnboundConverter(new JobStateDataConverter(m_SequoiaEntityLookupService))
               .AllowFilter(false)
               .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
