/*
 * Sets up a read-only lookup grid that lists guarantee types by code and name from
 * INctsGuaranteeTypeLookup. It does this through the two SequoiaEntityGridBuilderBase overrides.
 */
namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Ncts.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class NctsGuaranteeTypeLookupDomainGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Neither column calls ReadOnly; only the grid-level setting below marks this grid
            // read-only.
            this.GridViewAdapter.AddColumn(Resources.NctsGuaranteeTypeLookupCodeColumnCaption, Utilities.GetMemberName<INctsGuaranteeTypeLookup>(x => x.NctsGuaranteeTypeCode), 60)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NctsGuaranteeTypeLookupDescriptionColumnCaption, Utilities.GetMemberName<INctsGuaranteeTypeLookup>(x => x.Name), 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Filtering and sorting are on, and users may customise columns. Because
        /// AllowCustomisationSaving is false, that layout is not saved.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
