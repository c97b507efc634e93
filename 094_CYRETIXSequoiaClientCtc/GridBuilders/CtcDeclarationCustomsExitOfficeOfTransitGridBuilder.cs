/*
 * Configures an editable single-column grid holding office-of-transit reference numbers. The
 * column binds through the CtcDeclarationOfficeOfTransitProperties constant rather than a literal
 * name. Its settings match the other editable declaration grids: single-row selection, and no
 * filtering, sorting, grouping or customisation.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.CtcDomain;


namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class CtcDeclarationCustomsExitOfficeOfTransitGridBuilder : SequoiaEntityGridBuilderBase
    {

        #region [ SequoiaEntityGridBuilderBase Overrides ]

        protected override void ConfigureColumns()
        {
            // The reference must be exactly eight upper-case letters or digits, as in "AB123456";
            // seven or nine characters fail.
            GridViewAdapter
                .AddColumn(Resources.CustomsOfficeOfTransitReferenceNumberColumnCaption,
                    CtcDeclarationOfficeOfTransitProperties.ReferenceNumber, 75)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9]{8}$")
                .CreateColumn();

        }


        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly false leaves the cell editable even though most grid operations are
            // switched off.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
