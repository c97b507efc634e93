/*
 * Configures a read-only grid of ConsolidationJobListDataRow items. It has an unbound image column
 * filled by ConsolidationJobStateImageDataConverter, followed by shipment reference, house bill of
 * lading, job reference, declaration UCR, CT status and consignment status columns.
 * ConfigureColumns adds the columns, and ConfigureGridSettings turns off editing, multi-row
 * selection, the border, grouping and best-fit options.
 */
namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Export.DataConverters;
    using CYRETIX.Sequoia.Client.Export.FinaliseConsolidation;
    using CYRETIX.Sequoia.Client.Export.Properties;

    public class OceanConsolidationJobListGridBuilder : Infrastructure.DevForce.GridBuilder.GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(Resources.ConsolidationJobListShipmentReferenceColumnCaption, Utilities.GetMemberName<ConsolidationJobListDataRow>(x => x.ShipmentReference), 100).DefaultPosition(10).CreateColumn();

            // Although this column is added second, it gets DefaultPosition 5, lower than the 10
            // given to shipment reference; the bound columns then go up in steps of 10 to 60. Its
            // caption is empty and its field name is a literal because no row property backs it.
            // At width 16, each cell shows an image from the converter, and AllowFilter(false)
            // turns off filtering on this column.
            this.GridViewAdapter.AddColumn(string.Empty, "UnboundJobStateImageColumn", 16).DefaultPosition(5).UnboundImageConverter(new ConsolidationJobStateImageDataConverter()).AllowFilter(false).CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsolidationJobListHouseBillOfLadingColumnCaption, Utilities.GetMemberName<ConsolidationJobListDataRow>(x => x.House), 100).DefaultPosition(20).CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsolidationJobListJobReferenceColumnCaption, Utilities.GetMemberName<ConsolidationJobListDataRow>(x => x.JobReference), 100).DefaultPosition(30).CreateColumn();

            // Declaration UCR gets the widest column here, 200, while CT status gets the narrowest
            // bound width, 40.
            this.GridViewAdapter.AddColumn(Resources.ConsolidationJobListDeclarationUcrColumnCaption, Utilities.GetMemberName<ConsolidationJobListDataRow>(x => x.DeclarationUcr), 200).DefaultPosition(40).CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsolidationJobListCtStatusColumnCaption, Utilities.GetMemberName<ConsolidationJobListDataRow>(x => x.CtStatus), 40).DefaultPosition(50).CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsolidationJobListConsignmentStatusColumnCaption, Utilities.GetMemberName<ConsolidationJobListDataRow>(x => x.ConsignmentStatus), 150).DefaultPosition(60).CreateColumn();
        }

        /// <summary>
        /// These five switches are identical to those in the road job list builder.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
