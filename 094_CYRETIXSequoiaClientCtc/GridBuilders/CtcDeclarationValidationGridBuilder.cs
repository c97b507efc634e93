/*
 * Builds a read-only grid of validation results for a declaration. It has a wide Description
 * column named through CtcValidationViewObject and a status column whose image comes from a
 * severity-level data converter.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Ctc.Validation.Dialog;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class CtcDeclarationValidationGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(Resources.DeclarationValidationDescriptionGridDescription, Utilities.GetMemberName<CtcValidationViewObject>(x => x.Description), 500)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            // This column has default position 50, below the Description column's 100, and is
            // locked at FixedPosition.Left. Its picture is supplied through UnboundImageConverter,
            // not read from a named row field.
            this.GridViewAdapter.AddColumn(string.Empty, "UnboundValidationStatusColumn", 50)
                .DefaultPosition(50)
                .LockColumn(FixedPosition.Left)
                .UnboundImageConverter(new GridBuilders.DataConverters.CtcDeclarationValidationRuleSeverityLevelDataConverter())
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // AllowColumnCustomisation and AllowCustomisationSaving are not assigned here, so they
            // keep whatever value they already hold.
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
