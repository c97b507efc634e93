/*
 * Builds a read-only grid of validation results showing box id and description. An extra unbound
 * status column gets each row's severity icon from the severity data converter. The grid itself
 * supplies no value for that column: the converter produces it for each row from the row object.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GridBuilders.DataConverters;
    using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class SafetyAndSecurityDeclarationValidationGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(Resources.DeclarationValidationBoxIdGridCaption, Utilities.GetMemberName<SafetyAndSecurityDeclarationValidationViewObject>(x => x.BoxId), 233)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.SafetyAndSecurityDeclarationValidationDescriptionGridDescription, Utilities.GetMemberName<SafetyAndSecurityDeclarationValidationViewObject>(x => x.Description), 388)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            // The column has an empty caption and a fixed internal name. Its default position of
            // 50 sits below the other columns' 100 and 200, so it comes first. Locking it to the
            // left keeps the icon visible during horizontal scrolling.
            this.GridViewAdapter.AddColumn(string.Empty, "UnboundValidationStatusColumn", 25)
                .DefaultPosition(50)
                .LockColumn(FixedPosition.Left)
                .UnboundImageConverter(new SafetyAndSecurityDeclarationValidationRuleSeverityLevelDataConverter())
                .CreateColumn();
        }

        /// <summary>
        /// AllowColumnCustomisation and AllowCustomisationSaving are not set here, so whatever the
        /// base builder has for them stays in effect.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
