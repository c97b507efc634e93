/*
 * Configures a small editable grid that pairs a five-character code with a customer short code.
 * Each column is checked by a regular-expression mask and gets a repository handler.
 * ConfigureColumns sets up the columns, and ConfigureGridSettings sets grid-wide behaviour.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{

    using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class CrmCfspDefaultBranchReferenceGridBuilder : SequoiaEntityGridBuilderBase
    {

        protected override void ConfigureColumns()
        {
            // The mask accepts exactly five uppercase letters or digits. "AB12C" matches, while
            // "ab12c" and "AB12" do not.
            GridViewAdapter.AddColumn(Resources.CrmCfspDefaultBranchReferenceGridBuilderCodeColumnCaption, "Code", 60)
                .DefaultPosition(1 * 100)
                .Mask(CYRETIXMaskType.String, "^[A-Z0-9]{5}$")
                .DefaultVisible(true)
                .Repository(new CrmDefaultBranchReferenceAiStatementCodeRepositoryHandler())
                .CreateColumn();

            // The mask accepts 1 to 20 uppercase letters, digits or underscores, so an empty value
            // does not match.
            GridViewAdapter.AddColumn(Resources.CrmCfspDefaultBranchReferenceGridBuilderCustomerColumnCaption, "BranchReferenceCustomerShortCodeDisplay", 190)
                .DefaultPosition(2 * 100)
                .Mask(CYRETIXMaskType.String, "^[A-Z0-9_]{1,20}$")
                .DefaultVisible(true)
                .Repository(new CrmDefaultBranchReferenceCustomerRepositoryHandler())
                .CreateColumn();

        }

        /// <summary>
        /// Cells can be edited, and the down arrow may open a new row, while sorting, filtering,
        /// grouping and column customisation are all switched off.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
        }
    }
}
