/*
 * Builds the editable grid of expected transport equipment for unloading remarks, with container
 * number, seal numbers and applicable item numbers at positions 100, 200 and 300.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using System.Linq.Expressions;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class CtcUnloadingRemarksExpectedTransportEquipmentGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // No mask or repository is attached to any column, so the input format is not
            // restricted at this level.
            this.GridViewAdapter.AddColumn(Resources.TransportEquipmentGridBuilderContainerNumberCaption, "ContainerIdentificationNumber", 115)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn("Seal Numbers", "SealNumbers", 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn("Applicable Item Numbers", "ApplicableItemNumbers", 200)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly is false, but sorting, filtering, grouping, best fit and column
            // customisation are all off, and only one row can be selected.
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
